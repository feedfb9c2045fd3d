namespace XHelpers
{
    /// <summary>
    /// Specifies the state of asynchronous operation
    /// </summary>
    public enum XAsyncOperationState
    {
        /// <summary>
        /// Used to indicate that operation start has not happened yet.
        /// </summary>
        NotStarted,

        /// <summary>
        /// Asynchronous operation is pending since the result was not known yet; the operation is not cancelled.
        /// </summary>
        Started,

        /// <summary>
        /// Asynchronous operation is pending since the result was not known yet and cancellation was requested; the operation is not cancelled yet.
        /// </summary>
        CancellationPending,

        /// <summary>
        /// Asynchronous operation has succeeded; the operation was not cancelled.
        /// </summary>
        Succeeded,

        /// <summary>
        /// Asynchronous operation has failed; the operation was not cancelled.
        /// </summary>
        Failed,

        /// <summary>
        /// Asynchronous operation was cancelled.
        /// </summary>
        Cancelled
    }
}
