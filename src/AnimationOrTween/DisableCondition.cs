namespace AnimationOrTween
{
	/// <summary>
	/// Whether the object should be disabled after the animation finishes playing.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Signs match Direction, so a condition compares with the play direction.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
