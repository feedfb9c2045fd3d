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

        /// <summary>
        /// Unhandled exceptions of the application domain (AppDomain.UnhandledException) raise the fatal error.
        /// </summary>
        UnhandledExceptionEvent = RaiseOnUnhandledException,

        /// <summary>
        /// The fatal error can not be caught: after the report the process ends (Environment.FailFast).
        /// </summary>
        NonCatchableException = TerminateEntireProcess,

        /// <summary>
        /// An unhandled AccessViolationException raises the fatal error too; without this flag it is left to the runtime.
        /// </summary>
        AccessViolationException = 0x20,

        /// <summary>
        /// A stack overflow should raise the fatal error. .NET can not do this: it ends the process at a stack
        /// overflow before any handler runs, so the flag has no effect.
        /// </summary>
        StackOverflowException = 0x40,

        /// <summary>
        /// The report is written to the debug output (System.Diagnostics.Debug).
        /// </summary>
        WriteToDebugLog = 0x80,

        /// <summary>
        /// The report is appended to the log file XFatalError.LogFilePath.
        /// </summary>
        WriteToFileLog = 0x100,

        /// <summary>
        /// The report is shown in the system message box (on the console where there is none).
        /// </summary>
        ShowSystemMessageBox = 0x200,

        /// <summary>
        /// A notice of the error (cause, thread and message) is shown to the user.
        /// </summary>
        ShowNotice = 0x400,

        /// <summary>
        /// The report shown to the user holds the details with stack traces.
        /// </summary>
        ShowStackTrace = 0x800,

        /// <summary>
        /// The report is written to the trace output (System.Diagnostics.Trace).
        /// </summary>
        WriteTraceLog = 0x1000,

        /// <summary>
        /// All of the flags.
        /// </summary>
        All = ShowReport | TerminateEntireProcess | RaiseOnUnhandledException | UseFatalErrorException | AccessViolationException
            | StackOverflowException | WriteToDebugLog | WriteToFileLog | ShowSystemMessageBox | ShowNotice | ShowStackTrace | WriteTraceLog,
    }
}
