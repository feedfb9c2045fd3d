using System;

namespace XHelpers
{
    /// <summary>
    /// Flags specifying behavior of RaiseFatalError() method of XFatalErrorSupport class.
    /// </summary>
    [
        Flags
    ]
    public enum XFatalErrorFlags
    {
        /// <summary>
        /// Basic error generation mode is disabled.
        /// </summary>
        None = 0,

        /// <summary>
        /// Raised error's content should be shown to user; otherwise, only log entry will be generated.
        /// Not available to client code.
        /// </summary>
        ShowReport = 0x02,

        /// <summary>
        /// Client code emulation: default settings; no flags are specified.
        /// </summary>
        Default = None,

        /// <summary>
        /// Client code emulation: entire process should be terminated after an unhandled exception was raised.
        /// </summary>
        TerminateEntireProcess = 0x04,

        /// <summary>
        /// Client code emulation: log entry should be created if an unhandled error was raised.
        /// </summary>
        RaiseOnUnhandledException = 0x08,

        /// <summary>
        /// Client code emulation: when process termination is required, use XFatalErrorException instead of
        /// Environment.FailFast().
        /// </summary>
        UseFatalErrorException = 0x10,

        /// <summary>
        /// Client code emulation: the most common settings used for a process owner library.
        /// </summary>
        ProcessOwnerDefaults = ShowReport | TerminateEntireProcess | RaiseOnUnhandledException,
    }
}
