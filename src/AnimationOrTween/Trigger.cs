namespace AnimationOrTween
{
	/// <summary>
	/// Possible types of animation triggers.
	/// </summary>
	
	public enum Trigger
	{
		/// <summary>
		/// Pairs ending in True or False fire only on the matching state of the base event.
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
