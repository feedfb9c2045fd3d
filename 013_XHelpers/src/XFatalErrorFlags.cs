using System;

namespace XHelpers
{
    /// <summary>
    /// Defines auxiliary actions to be performed with error report on
    /// fatal error.
    /// </summary>
    /// 
    /// <seealso cref="XSilverlightEntryPoint.XMain(XMainFlags,XMainCallback,object,XMainFatalErrorFlags)"/>
    /// <seealso cref="XApplication.Run"/>
    [Flags]
    public enum XFatalErrorFlags
    {
        /// <summary>
        /// No auxiliary action.
        /// </summary>
        None = 0,

        /// <summary>
        /// The error report is shown as a <see cref="MessageBox"/>.
        /// </summary>
        ShowReport = 0x00000002,

        /// <summary>
        /// <b>ShowReport</b>.
        /// </summary>
        Default = ShowReport,
    }
}
