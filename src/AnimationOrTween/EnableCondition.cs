namespace AnimationOrTween
{
    /// <summary>
    /// Condition used to enable the game object before running play animation.
    /// </summary>

    public enum EnableCondition
    {
        /// <summary>
        /// Zero leaves the object's active state as is.
        /// </summary>
        DoNothing = 0,
        EnableThenPlay = 1,
    }
}
