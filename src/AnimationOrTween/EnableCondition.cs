namespace AnimationOrTween
{
	/// <summary>
	/// List of conditions to check for before attempting to play an animation in the forward direction.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// This is checked before playing forward on an object that is disabled.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
		IgnoreDisabledState = 2,
	}
}
