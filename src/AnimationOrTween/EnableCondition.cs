namespace AnimationOrTween
{
	/// <summary>
	/// Whether the tweening function should do something when the target game object was disabled.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Value 0 means a disabled target is left alone.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}
