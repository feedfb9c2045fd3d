/*
 * Console test program that sets up the XHelpers runtime, prints a title, then in visual mode
 * offers dialog-driven array extraction and input tests before the main test. Run queries the
 * current directory and the temp path through P/Invoke. A failure in either query is printed and
 * recorded in a shared flag. Main turns that flag into the process exit code. Both path helpers
 * size a buffer with one Win32 call, then fill it with a second call inside a retry loop.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.ComponentModel;

using XHelpers;

namespace ConsoleApp
{
    internal static class Program
    {
        /// <summary>
        /// Set by Run when a Win32 query throws; read only at exit to choose exit code 1 over 0.
        /// </summary>
        private static bool _HasErrors_;

        private static int Main(string[] args)
        {
            XProgram.SpecifyMainThread();
            XProgram.SpecifyInteractsWithDesktop(true);
            XHelpersLibrary.Initialize();

            XFatalError.Flags = XFatalErrorFlags.All;
            // Makes the UI culture match the current culture.
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

            XConsole.HandlesCancelEvent = true;
            XSound.Initialize();

            Console.Title = String.Format("ConsoleApp {0} Test Program (based on XHelpers Library)", '—');

            XConsole.PrintTitleHeader("\"ConsoleApp\" {0} Test Program (based on XHelpers Library):", XConsole.LongDash);
            if (XProgram.HasEntryPointArguments) XConsole.PrintNumberedList(true, "Entry Point Arguments:", XProgram.GetEntryPointArguments());
            XConsole.PrintAlignedBulletedList(insertBlankLine: true, caption: XProgram.HasEntryPointArguments ? "SQL Connection Properties:" : null, captions: new string[] { "Server Name", "Database Name" }, values: new string[] { "Luna", "Emerald" });

            #region Array2D Extraction Test:

            if (XConsole.IsInVisualMode)
            {
                int[,] testMatrix = { { 1, 2, 3, 4, 5 }, { 10, 20, 30, 40, 50 }, { 100, 200, 300, 400, 500 } };
                int[] testVector = null;

                // The dialog returns the index of the chosen action; any other result, such as the
                // cancel action, leaves testVector null, so the print block below is skipped.
                switch (XConsole.PerformNumberedDialog(insertBlankLine: true, caption: "Array2D Extraction Test:", actions: new[] { "Horizontal extraction", "Vertical extraction" }, cancelAction: "Ignore this test"))
                {
                    case 0:
                        testVector = XArray2D.BackwardExtract<int>(testMatrix, 0, 2, startIdx: 3);
                        break;

                    case 1:
                        testVector = XArray2D.Extract<int>(testMatrix, 1, 3, 0);
                        break;
                }

                if (testVector != null)
                {
                    XConsole.Print();
                    XConsole.OutputExclamation("Vector: ");
                    XConsole.PrintExpressive(XString.SeparatedString<int>(testVector));
                }
            }

            #endregion

            #region XConsole Input Test:

            if (XConsole.IsInVisualMode && XConsole.PerformConfirmationDialog(true, "Input Test:"))
            {
                XConsole.Print();
                string input = XConsole.InputString("Input string");

                if (!String.IsNullOrEmpty(input)) XConsole.PrintFeaturedInscription(true, input);
            }

            #endregion

            // Outside visual mode the main test runs without asking; in visual mode it runs only
            // after confirmation.
            if (!XConsole.IsInVisualMode || XConsole.PerformConfirmationDialog(true, "Perform Main Test (RUN):"))
            {
                XConsole.PrintDoubleSplitter();
                Run();
            }

            XConsole.PrintTitleFooter(true, "End of \"ConsoleApp\".");

            if (XConsole.IsInVisualMode)
            {
                XConsole.PerformExitionDialog(false);
                XConsole.PrintOperation(true, "Exiting from the program (finalization)");
            }

            // Exit code 1 if any Win32 query in Run failed, otherwise 0.
            return XProgram.PrepareToExit(_HasErrors_ ? 1 : 0);
        }

        private static void Run()
        {
            XConsole.PrintOperation(true, "Accessing Win32: \"GetCurrentDirectory\"");
            // Each query has its own try block, so a failure in the first still lets the second
            // run.
            try { XConsole.PrintExpressive("Currect directory is: \"{0}\".", GetCurrentDirectory()); }
            catch (Win32Exception Win32Error) { XConsole.PrintError(Win32Error.Message); _HasErrors_ = true; }

            XConsole.PrintOperation(true, "Accessing Win32: \"GetTempPath\"");
            try { XConsole.PrintExpressive("Temp path is: \"{0}\".", GetTempPath()); }
            catch (Win32Exception Win32Error) { XConsole.PrintError(Win32Error.Message); _HasErrors_ = true; }
        }

        /// <summary>
        /// A zero-length call returns the needed size including the terminator. The filling call
        /// returns the characters copied, excluding it. For "C:\Work" the first call gives 8 and
        /// the second 7; since 7 &lt; 8 the string is returned. A result not below the buffer size
        /// means the path grew between calls, so the loop retries.
        /// </summary>
        private static string GetCurrentDirectory()
        {
            for (;;)
            {
                uint ccBufferLength = Win32.GetCurrentDirectory(0, null);
                char[] achBuffer = new char[ccBufferLength];

                uint ccCurrentDirectoryLength = Win32.GetCurrentDirectory(ccBufferLength, achBuffer);
                // Zero signals failure; if the sizing call also failed, the buffer was empty and
                // this call fails too.
                if (ccCurrentDirectoryLength == 0) throw XWin32Error.CreateExceptionFromLastError();
                if (ccCurrentDirectoryLength < ccBufferLength) return new String(achBuffer, 0, (int)ccCurrentDirectoryLength);
            }
        }

        /// <summary>
        /// Same size-then-fill loop with a disposable buffer; the using block disposes it on every
        /// pass, including the one that returns.
        /// </summary>
        private static unsafe string GetTempPath()
        {
            for (;;)
            {
                uint ccBufferLength = Win32.GetTempPath(0, null);
                using (XDisposableSZ achBuffer = new XDisposableSZ((int)ccBufferLength))
                {
                    uint ccTempPathLength = Win32.GetTempPath(ccBufferLength, (char*)achBuffer);
                    if (ccTempPathLength == 0) throw XWin32Error.CreateExceptionFromLastError();
                    if (ccTempPathLength < ccBufferLength) return achBuffer.ToString();
                }
            }
        }
    }

    /// <summary>
    /// P/Invoke declarations for two Kernel32 functions, marshalled as Unicode.
    /// </summary>
    internal static class Win32
    {
        public const uint ERROR_BUFFER_OVERFLOW = 111;

        /// <summary>
        /// SetLastError = true preserves the Win32 error code of a failed call for later retrieval.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "GetCurrentDirectory", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern uint GetCurrentDirectory(uint uBufferLength, [Out] char[] achBuffer);

        [DllImport("Kernel32.dll", EntryPoint = "GetTempPath", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern unsafe uint GetTempPath(uint uBufferLength, char* pchBuffer);
    }
}
