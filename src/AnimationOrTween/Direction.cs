namespace AnimationOrTween
{
	/// <summary>
	/// Direction to play the animation in.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Numeric values are the play sign: -1 reverse, 1 forward.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
