namespace AnimationOrTween
{
    /// <summary>
    /// Condition used to disable the game object at the end of the tween animation.
    /// </summary>

    public enum DisableCondition
    {
        /// <summary>
        /// Negative and positive follow the Direction values.
        /// </summary>
        DisableAfterReverse = -1,   // Only for when playing in the reverse direction
        DoNotDisable = 0,
        DisableAfterForward = 1,    // Only for when playing in the forward direction
    }
}
