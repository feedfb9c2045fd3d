/*
 * Process-wide program state kept in static volatile fields: exit codes, the main module name, the
 * main thread, a desktop-interaction flag and the entry-point arguments. ExitCode and
 * OverwriteExitCode share _ExitSyncObject_, so the stored code and Environment.ExitCode change
 * together, and an optional callback decides whether an overwrite is accepted. The Specify methods
 * let a host record values up front. When nothing is specified, the getters fall back to the entry
 * assembly, the process or the command line, except MainThread and InteractsWithDesktop, which
 * throw. PrepareToExit runs pending finalizers and then sets the exit code.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Xml.XPath;

namespace XHelpers
{
    public static class XProgram
    {
        public const Int32 SuccessfulExitCodeDefault = 0;
        public const Int32 FailureExitCodeDefault    = 1;

        private static volatile Int32 _SuccessfulExitCode_ = SuccessfulExitCodeDefault;
        private static volatile Int32 _FailureExitCode_    = FailureExitCodeDefault;
        /// <summary>
        /// Starts at 0, matching SuccessfulExitCodeDefault, so a program that never sets ExitCode
        /// reports success.
        /// </summary>
        private static volatile Int32 _ExitCode_           = SuccessfulExitCodeDefault;

        /// <summary>
        /// When set, this callback gets the current and the proposed code and returns whether
        /// OverwriteExitCode may apply the new one.
        /// </summary>
        private static volatile XOverwriteExitCodeCallback _OverwriteExitCodeCallback_;
        /// <summary>
        /// Guards _ExitCode_ and Environment.ExitCode together. Because Monitor locks are
        /// re-entrant, OverwriteExitCode can call the ExitCode setter while it already holds this
        /// lock.
        /// </summary>
        private static readonly object _ExitSyncObject_ = new object();

        //----------------------------------------------------------------------

        private static volatile String _MainModuleName_;
        //------------------------------

        private static volatile Thread _MainThread_;
        //------------------------------------------

        private static volatile Int32 _InteractsWithDesktop_ = -1;  // 0/false, 1/true, -1/not_specified
        //-------------------------------------------------------

        public static Boolean IsInteractsWithDesktopSpecified
        { get { return _InteractsWithDesktop_ >= 0; } }

        public static Boolean InteractsWithDesktop
        { get {
            var flag = _InteractsWithDesktop_;

            if (flag == -1)
                throw new InvalidOperationException("Desktop interaction flag was not specified.");

            return flag == 1;
        }}

        //------------------------------------------------------------------------

        private static volatile String[] _EntryPointArguments_;
        //-----------------------------------------------------

        static XProgram()
        { Library.Access(); }

        //-----------------------------

        [DefaultValue(SuccessfulExitCodeDefault)]
        public static Int32 SuccessfulExitCode
        { get { return _SuccessfulExitCode_; }
          // Only stores the value. Setting it changes neither ExitCode nor Environment.ExitCode.
          set { lock (typeof(XProgram)) { _SuccessfulExitCode_ = value; }}}

        //-------------------------

        [DefaultValue(FailureExitCodeDefault)]
        public static Int32 FailureExitCode
        { get { return _FailureExitCode_; }
          set { lock (typeof(XProgram)) { _FailureExitCode_ = value; }}}

        //------------------------------

        public static XOverwriteExitCodeCallback OverwriteExitCodeCallback
        { get { return _OverwriteExitCodeCallback_; }
          set { lock (typeof(XProgram)) { _OverwriteExitCodeCallback_ = value; }}}

        //----------------------

        public static Int32 ExitCode
        {
            get
            { return _ExitCode_; }

            set
            {
                // Updates of _ExitCode_ and Environment.ExitCode are synchronized with OverwriteExitCode(),
                //   so it will be consistent.

                lock (_ExitSyncObject_)
                {
                    // An equal value returns early, so Environment.ExitCode is not written. If
                    // that was changed directly elsewhere, it keeps the other value.
                    if (value == _ExitCode_)
                        return;

                    _ExitCode_ = value;

                    // Outside the default AppDomain, only the stored code changes and
                    // Environment.ExitCode is left alone.
                    if (!XAppDomain.IsDefault())
                        return;

                    Environment.ExitCode = _ExitCode_;
                }
            }
        }

        public static Boolean OverwriteExitCode(Int32 value)
        {
            lock (_ExitSyncObject_)
            {
                var overwriteExitCodeCallback = _OverwriteExitCodeCallback_;

                // With a callback, its answer alone decides, even for an unchanged value. Without
                // one, only a different value is applied. With current 0 and no callback,
                // OverwriteExitCode(1) sets 1 and returns true, while OverwriteExitCode(0) returns
                // false.
                if (overwriteExitCodeCallback != null && overwriteExitCodeCallback(_ExitCode_, value) ||
                    overwriteExitCodeCallback == null && value != _ExitCode_)
                { ExitCode = value; return true; }

                else
                    return false;
            }
        }

        /// <summary>
        /// Passes the current code, which the setter treats as unchanged, so this overload runs the
        /// collection and finalizer pass but writes no exit code.
        /// </summary>
        public static Int32 PrepareToExit()
        { return PrepareToExit(_ExitCode_); }

        public static Int32 PrepareToExit(Int32 exitCode)
        {
            // SuppressFinalize() in Dispose-methods is not called in case of exit by call of Environment.Exit methods!
            //  -> Call GC.Collect() and GC.WaitForPendingFinalizers() ("Auto-deleting" by using GC).
            GC.Collect();
            // Blocks until the finalizers queued by the collection above have run, before the exit
            // code is stored.
            GC.WaitForPendingFinalizers();

            var exitCode_ = exitCode;
            ExitCode = exitCode_;

            return exitCode_;
        }

        //-----------------------

        public static String SimpleName
        { get { return Path.GetFileNameWithoutExtension(MainModuleName); }}

        public static Boolean IsMainModuleNameSpecified
        { get { return _MainModuleName_ != null; }}

        /// <summary>
        /// Lookup order is the specified name, then the entry assembly's manifest module name, then
        /// the main process module name. GetEntryAssembly returns null when no managed entry point
        /// started the process.
        /// </summary>
        public static String MainModuleName
        { get {
            var mainModuleName = _MainModuleName_; // Implicit "safe point"...

            if (mainModuleName != null)
                return mainModuleName;

            var assembly = Assembly.GetEntryAssembly();

            return assembly != null
                   ? assembly.ManifestModule.Name
                   : ProcessModuleName;
        }}

        //------------------------------------------------------------
        #region Where can be used "XAssembly.EntryAssemblyName.Name"

        public static String EntryModuleFullName
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get {
            var assembly = Assembly.GetEntryAssembly();

            // Without an entry assembly, falls back to the file path of the process's main module.
            return assembly != null
                      ? assembly.ManifestModule.FullyQualifiedName
                      : Process.GetCurrentProcess().MainModule.FileName; // "full name"...
        }}

        public static String EntryModuleDirectoryName
        { get { return Path.GetDirectoryName(EntryModuleFullName); }}

        //-------------

        private static String ProcessModuleName
        { [MethodImpl(MethodImplOptions.NoInlining)] get { return Process.GetCurrentProcess().MainModule.ModuleName; }}

        #endregion

        //----------------

        public static Version Version
        { get { return Assembly.GetEntryAssembly().GetName().Version; }}

        //---------------------------

        public static Boolean IsMainThreadSpecified
        { get { return _MainThread_ != null; }}

        public static Thread MainThread
        { get {
            var mainThread = _MainThread_; // Implicit "safe point"...

            return mainThread != null
                      ? mainThread
                      : throw new InvalidOperationException("Main program thread was not specified.");
        }}

        //--------------------------------------------

        public static Boolean AreEntryPointArgumentsSpecified
        { get { return _EntryPointArguments_ != null; }}

        //--------------------------------

        public static Boolean HasEntryPointArguments
        { get { return EntryPointArgumentsCount > 0; }}

        /// <summary>
        /// A specified array wins, even an empty one. Otherwise the count comes from the command
        /// line.
        /// </summary>
        public static Int32 EntryPointArgumentsCount
        { get { return _EntryPointArguments_?.Length ?? GetEntryPointArgsCountFromCommandLine(); }}

        //------------------------

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Int32 GetEntryPointArgsCountFromCommandLine()
        { return checked (unchecked(Environment.GetCommandLineArgs().Length) - 1); }

        /// <summary>
        /// Environment.GetCommandLineArgs puts the program name first, so for app.exe a b it
        /// returns 3 items, and the count above gives 2. With only the program name, a new empty
        /// array is returned here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static String[] GetEntryPointArgsFromCommandLine()
        {
            var commandLineArgs = Environment.GetCommandLineArgs();
            return commandLineArgs.Length > 1 ? XArray.Extract<String>(commandLineArgs, 1) : new String[0];
        }

        //---------------

        public static void SpecifyMainModuleName(String value)
        { _MainModuleName_ = value; }

        public static String GetMainModuleNameSpecification()
        { return _MainModuleName_; }

        //-------------------------

        public static Boolean IsInMainThread()
        { return MainThread == Thread.CurrentThread; }

        /// <summary>
        /// Records the calling thread. Until a thread is recorded, IsInMainThread, IsMainThread and
        /// VerifyIsInMainThread throw InvalidOperationException through MainThread.
        /// </summary>
        public static void SpecifyMainThread()
        { SpecifyMainThread(Thread.CurrentThread); }

        public static void SpecifyMainThread(Thread value)
        { _MainThread_ = value; }

        public static Thread GetMainThreadSpecification()
        { return _MainThread_; }

        public static void VerifyIsInMainThread()
        {
            if (!IsInMainThread())
                throw new InvalidOperationException("Current thread is not main program thread.");
        }

        public static Boolean IsMainThread(Thread thread)
        { return thread == MainThread; }

        /// <summary>
        /// Keeps the three states in an Int32, which, unlike Boolean?, can be volatile. -1 is the
        /// initial not-specified state, and GetInteractsWithDesktopSpecification below maps it back
        /// to null.
        /// </summary>
        public static void SpecifyInteractsWithDesktop(Boolean value)
        { lock (typeof(XProgram)) { _InteractsWithDesktop_ = value ? 1 : 0; }}

        public static Boolean? GetInteractsWithDesktopSpecification()
        { switch (_InteractsWithDesktop_) { case 0: return false; case 1: return true; default: return null; }}

        //-----------------------------

        public static String[] GetEntryPointArguments()
        { return _EntryPointArguments_ ?? GetEntryPointArgsFromCommandLine(); }

        public static String[] GetEntryPointArgumentsSpecification()
        { return _EntryPointArguments_; }

        public static void SpecifyEntryPointArguments(String[] arguments)
        {
            // Through array covariance, the string array itself becomes VerifyNotNulls' params
            // array, so a null array throws and its elements go to XOps.CheckNotNulls.
            XArgCheck.VerifyNotNulls(arguments);
            // The reference is stored as is, and GetEntryPointArguments returns this same array,
            // so later changes to its elements show through.
            _EntryPointArguments_ = arguments;
        }

        //------------------------------------------------------------------------

        internal static void Access() // Just for access, so that the class will be loaded.
        {}
    }
}
