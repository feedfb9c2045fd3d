namespace XHelpers
{
    /// <summary>
    /// Categories of XTraceMessage messages.
    /// </summary>
    public enum XTraceMessageCategory
    {
        /// <summary>
        /// No category, type is undefined.
        /// </summary>
        Neutral = 0,

        /// <summary>
        /// Informational message (no action is required).
        /// </summary>
        Information = 1,

        /// <summary>
        /// Warning (low-level error, probably recoverable).
        /// </summary>
        Warning = 2,

        /// <summary>
        /// Error (high-level error, probably not recoverable).
        /// </summary>
        Error = 3
    }
}
