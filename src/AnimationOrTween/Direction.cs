namespace AnimationOrTween
{
	/// <summary>
	/// List of available directions for tweening a value.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// The values are signed so that the sign gives the play direction.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
