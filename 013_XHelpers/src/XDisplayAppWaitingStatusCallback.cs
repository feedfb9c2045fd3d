using System.Runtime.InteropServices;

namespace XHelpers
{
    /// <summary>
    /// Represents the method that handles <see cref="XAppWaiting.DisplayStatus"/>
    /// event. Supplementary user interface may use the method as an event
    /// handler.
    /// </summary>
    /// 
    /// <param name="isActive">
    /// <b>True</b> if application waiting is active; <b>false</b> otherwise.
    /// </param>
    /// 
    /// <param name="caption">
    /// Short one-line caption of the operation.
    /// </param>
    /// 
    /// <param name="data">
    /// Arbitrary data associated with the operation or <b>null</b>.
    /// </param>
    public delegate void XDisplayAppWaitingStatusHandler(
        bool isActive, [Optional] string caption, [Optional] object data);
}
