namespace XHelpers
{
    /// <summary>
    /// Represents multi-argument DirectMethodCall/AsyncMethodCall callback.
    /// </summary>
    /// <param name="args">Method parameters.</param>
    public delegate void
        XMultiargDelegate(object[] args);

    /// <summary>
    /// Represents multi-argument DirectMethodCall/AsyncMethodCall callback, that returns a result.
    /// </summary>
    /// <param name="args">Method parameters.</param>
    public delegate object
        XMultiargDelegateWithResult(object[] args);
}
