// Parts of the lost C++/CLI internal assembly of ElementaryExtensions that its decompiled files call:
// the library's access point and the native helpers, written in C# over .NET.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

[assembly: InternalsVisibleTo("ElementaryExtensions")]

namespace ElementaryExtensions.Internal
{
    internal static class Library
    {
        public static void Access()
        {
        }
    }

    /// <summary>
    /// The fatal error report of the library's GUI. There is no GUI here: the report goes to the console's error output.
    /// </summary>
    internal static class FatalError
    {
        public static void SimpleErrorBox(string strText, string strCaption)
        {
            System.Console.Error.WriteLine("{0}{1}{0}{2}", Environment.NewLine, strCaption, strText);
        }

        public static void SetWaitCursor()
        {
        }

        /// <returns>true when the report was shown in a window; false (always, here) to let the caller report it otherwise.</returns>
        public static bool ShowGUIReport(string strErrorText, string strBriefErrorText, string strCaption, bool bAllowDetails)
        {
            return false;
        }
    }

    internal static class Beeper
    {
        /// <summary>
        /// Plays the tone and waits for its duration (Console.Beep does not wait under Mono).
        /// </summary>
        public static void PerformSoundSignal(int nFrequency, int nDuration)
        {
            var watch = Stopwatch.StartNew();
            try { System.Console.Beep(nFrequency, nDuration); }
            catch (PlatformNotSupportedException) { }
            int nRest = nDuration - (int)watch.ElapsedMilliseconds;
            if (nRest > 0)
                System.Threading.Thread.Sleep(nRest);
        }
    }
}

namespace ElementaryExtensions
{
    internal static class PathHelpers
    {
        public static char[] WildcardChars
        {
            get { return new char[] { '*', '?' }; }
        }

        /// <summary>
        /// Prefixes a Windows path with "\\?\" (or "\\?\UNC\" for a network path) for long path support;
        /// paths of other systems are returned as they are.
        /// </summary>
        public static string AppendUNCPrefix(string strPathOrPattern)
        {
            if (System.IO.Path.DirectorySeparatorChar != '\\' || strPathOrPattern.StartsWith(@"\\?\"))
                return strPathOrPattern;
            return strPathOrPattern.StartsWith(@"\\") ? @"\\?\UNC\" + strPathOrPattern.Substring(2) : @"\\?\" + strPathOrPattern;
        }
    }

    /// <summary>
    /// The current process; its main module is the entry assembly (under Mono the process's main module is the runtime).
    /// </summary>
    internal static class ProcessHelpers
    {
        public static int Id
        {
            get { return Process.GetCurrentProcess().Id; }
        }

        public static string MainModuleName
        {
            get { return System.IO.Path.GetFileName(MainModuleFullName); }
        }

        public static string MainModuleFullName
        {
            get
            {
                Assembly entryAssembly = Assembly.GetEntryAssembly();
                return entryAssembly != null ? entryAssembly.Location : Process.GetCurrentProcess().MainModule.FileName;
            }
        }
    }

    internal static class EnvironmentHelpers
    {
        /// <summary>
        /// The program's command line arguments, without the program's own path.
        /// </summary>
        public static string[] CommandLineArguments
        {
            get
            {
                string[] astrArgs = Environment.GetCommandLineArgs();
                string[] astrResult = new string[Math.Max(astrArgs.Length - 1, 0)];
                Array.Copy(astrArgs, 1, astrResult, 0, astrResult.Length);
                return astrResult;
            }
        }
    }
}

namespace ElementaryExtensions.Auxiliary
{
    internal static class ЄWin32Error
    {
        public static string ErrorCodeToMessage(uint dwErrorCode, bool bNullIfNotFound)
        {
            string strMessage = new Win32Exception((int)dwErrorCode).Message;
            return bNullIfNotFound && strMessage.StartsWith("Unknown error") ? null : strMessage;
        }
    }
}

/// <summary>
/// The native functions of the internal assembly's module.
/// </summary>
internal static class Module1
{
    [ThreadStatic]
    private static uint s_dwLastError;

    public static uint GetLastError()
    {
        return s_dwLastError;
    }

    public static void SetLastError(uint dwErrorCode)
    {
        s_dwLastError = dwErrorCode;
    }

    public static void Sleep(uint dwMilliseconds)
    {
        System.Threading.Thread.Sleep(dwMilliseconds == uint.MaxValue ? Timeout.Infinite : (int)dwMilliseconds);
    }
}
