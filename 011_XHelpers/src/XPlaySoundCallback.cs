namespace XHelpers
{
    /// <summary>
    /// Callback method, bound to a Sound class, for optionally suppressing Play() call.
    /// </summary>
    /// <param name="sound">Sound to be played.</param>
    /// <param name="synchronously">If TRUE, Play() call will be synchronous (i.e. will wait for completion).</param>
    /// <returns>
    /// VBR(continue)
    /// TRUE if Sound.Play() should continue;
    /// FALSE if the method should stop and return FALSE.
    /// </returns>
    public delegate bool
        XPlaySoundCallback(XSound sound, bool synchronously);
}
