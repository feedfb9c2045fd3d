namespace XHelpers
{
    /// <summary>
    /// Method bound to XFatalErrorEmergencyEvents.FatalError event to show error report to the user.
    /// </summary>
    /// <param name="reportText">Full text of error report.</param>
    public delegate void
        XFatalErrorEmergencyHandler(string reportText);
}
