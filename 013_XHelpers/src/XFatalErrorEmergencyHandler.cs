using System;

namespace XHelpers
{
    /// <summary>
    /// Represents the method that is utilized by <see cref="XLog.FatalError(string,XFatalErrorFlags,XFatalErrorEmergencyHandler,bool)"/>
    /// and <see cref="XLog.FatalError(Exception,string,string,XFatalErrorFlags,XFatalErrorEmergencyHandler,bool)"/>
    /// methods to perform task-specific emergency handling in case of fatal
    /// error while usual handling may be damaged.
    /// </summary>
    /// 
    /// <param name="reportText">
    /// Text of the report about the fatal error.
    /// </param>
    /// 
    /// <seealso cref="XFatalErrorEmergencyExit"/>
    /// <seealso cref="MessageBox"/>
    public delegate void XFatalErrorEmergencyHandler(string reportText);
}
