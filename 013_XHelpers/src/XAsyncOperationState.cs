namespace XHelpers
{
    /// <summary>
    /// Defines state of a background operation.
    /// </summary>
    public enum XAsyncOperationState
    {
        /// <summary>
        /// The background operation has not been started.
        /// </summary>
        NotStarted,

        /// <summary>
        /// The background operation has been started.
        /// </summary>
        Started,

        /// <summary>
        /// The background operation has been requested to stop.
        /// </summary>
        CancellationPending,

        /// <summary>
        /// The background operation has finished execution normally.
        /// </summary>
        Succeeded,

        /// <summary>
        /// The background operation has terminated with an error.
        /// </summary>
        Failed,

        /// <summary>
        /// The background operation has been cancelled by the user.
        /// </summary>
        Cancelled,
    }
}
