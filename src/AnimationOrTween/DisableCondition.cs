namespace AnimationOrTween
{
	/// <summary>
	/// List of conditions under which a tweened object will be disabled after the specified animation finishes.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The sign matches Direction, so the enum says which finishing direction disables the
		/// object.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
