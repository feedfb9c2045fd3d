namespace XHelpers
{
    /// <summary>
    /// Callback method, bound to a Sound class, for optionally suppressing Abort() call.
    /// </summary>
    /// <returns>
    /// VBR(continue)
    /// TRUE if Sound.Abort()/Dispose() should continue;
    /// FALSE if the method should stop and leave still playing.
    /// </returns>
    public delegate bool
        XAbortSoundCallback();
}
