namespace XHelpers
{
    /// <summary>
    /// Callback method, bound to an XOverwriteExitCodeEvent event, that may change return value of
    /// AppApplication.Run() method.
    /// </summary>
    /// <param name="oldValue">Old value of AppApplication.Run() result.</param>
    /// <param name="newValue">New value of AppApplication.Run() result.</param>
    /// <returns>
    /// VBR(continue)
    /// TRUE if the method should continue using newValue for the result;
    /// FALSE if the method should stop and use oldValue to determine the result.
    /// </returns>
    public delegate bool
        XOverwriteExitCodeCallback(int oldValue, int newValue);
}
