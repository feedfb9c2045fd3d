using System.Runtime.InteropServices;

namespace XHelpers
{
    /// <summary>
    /// Represents the method that performs actual reporting of occurance of
    /// an error related to user experience.
    /// </summary>
    public delegate void XReportAppWaitingErrorCallback(
        string errorMessage, string actionTitle, [Optional] object data);
}
