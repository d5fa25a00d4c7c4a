namespace AnimationOrTween
{
	/// <summary>
	/// Possible directions of activating a tween.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Each value is the sign of the play direction.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
