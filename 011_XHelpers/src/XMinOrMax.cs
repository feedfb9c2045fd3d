namespace XHelpers
{
    /// <summary>
    /// Specifies whether Minimal or Maximal value should be processed.
    /// </summary>
    public enum XMinOrMax
    {
        /// <summary>
        /// Minimal value.
        /// </summary>
        Min,

        /// <summary>
        /// Maximal value.
        /// </summary>
        Max,
    }
}
