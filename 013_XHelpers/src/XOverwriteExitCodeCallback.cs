namespace XHelpers
{
    /// <summary>
    /// Handle specific procedure of overwriting process exit code.
    /// </summary>
    /// 
    /// <param name="oldValue">
    /// Value of existing process exit code.
    /// </param>
    /// 
    /// <param name="newValue">
    /// Suggested new value of process exit code.
    /// </param>
    /// 
    /// <returns>
    /// <b>True</b> if the new value should be assigned to process exit code;
    /// <b>false</b> otherwise.
    /// </returns>
    /// 
    /// <remarks>
    /// <para>
    /// Actual use is task specific.
    /// </para>
    /// </remarks>
    public delegate bool XOverwriteExitCodeCallback(int oldValue, int newValue);
}
