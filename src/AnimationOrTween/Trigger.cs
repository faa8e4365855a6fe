namespace AnimationOrTween
{
	/// <summary>
	/// Way to activate the modifier.
	/// </summary>

	public enum Trigger
	{
		/// <summary>
		/// Order sets the numeric values, so new triggers should be added at the end.
		/// </summary>
		OnClick,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
