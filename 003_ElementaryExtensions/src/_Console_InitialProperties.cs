/*
 * Takes a snapshot of the Console's state the first time the InitialProperties class is touched:
 * colours, cursor, buffer and window sizes, key-lock states, streams, encodings and title. Later
 * code can then read the values the process started with, even after changing them. Each Console
 * property is read in its own try block, and a failed read stores its exception rather than
 * stopping the remaining reads. Each public getter rethrows that stored exception, if there is
 * one, or returns the captured value, so a property that could not be read fails only when it is
 * asked for.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;



namespace ElementaryExtensions
{
    public static partial class ЄConsole
    {
        /// <summary>
        /// Everything here is static and read-only: after the static constructor runs, neither the
        /// captured values nor the stored exceptions can change for the life of the process.
        /// </summary>
        public static class InitialProperties
        {
            /// <summary>
            /// Captured values. When a read fails, the field keeps its default (0, false, null, or
            /// the ConsoleColor whose value is 0), but the getter never returns it because it
            /// throws first.
            /// </summary>
            static readonly ConsoleColor sr_BackgroundColor;
            static readonly int sr_BufferHeight;
            static readonly int sr_BufferWidth;
            static readonly bool sr_CapsLock;
            static readonly int sr_CursorLeft;
            static readonly int sr_CursorSize;
            static readonly int sr_CursorTop;
            static readonly bool sr_CursorVisible;
            static readonly TextWriter sr_Error;
            static readonly ConsoleColor sr_ForegroundColor;
            static readonly TextReader sr_In;
            static readonly Encoding sr_InputEncoding;
            static readonly bool sr_KeyAvailable;
            static readonly int sr_LargestWindowHeight;
            static readonly int sr_LargestWindowWidth;
            static readonly bool sr_NumberLock;
            static readonly TextWriter sr_Out;
            static readonly Encoding sr_OutputEncoding;
            static readonly string sr_Title;
            static readonly bool sr_TreatControlCAsInput;
            static readonly int sr_WindowHeight;
            static readonly int sr_WindowLeft;
            static readonly int sr_WindowTop;
            static readonly int sr_WindowWidth;



            /// <summary>
            /// One exception slot per captured value; null means that read succeeded. These null
            /// initializers run before the static constructor body, which overwrites only the slots
            /// whose read failed.
            /// </summary>
            static readonly Exception sr_BackgroundColor_Exception = null,
                sr_BufferHeight_Exception = null,
                sr_BufferWidth_Exception = null,
                sr_CapsLock_Exception = null,
                sr_CursorLeft_Exception = null,
                sr_CursorSize_Exception = null,
                sr_CursorTop_Exception = null,
                sr_CursorVisible_Exception = null,
                sr_Error_Exception = null,
                sr_ForegroundColor_Exception = null,
                sr_In_Exception = null,
                sr_InputEncoding_Exception = null,
                sr_KeyAvailable_Exception = null,
                sr_LargestWindowHeight_Exception = null,
                sr_LargestWindowWidth_Exception = null,
                sr_NumberLock_Exception = null,
                sr_Out_Exception = null,
                sr_OutputEncoding_Exception = null,
                sr_Title_Exception = null,
                sr_TreatControlCAsInput_Exception = null,
                sr_WindowHeight_Exception = null,
                sr_WindowLeft_Exception = null,
                sr_WindowTop_Exception = null,
                sr_WindowWidth_Exception = null;



            /// <summary>
            /// As a static member of this class, calling it first triggers the static constructor,
            /// so the snapshot is taken at that moment rather than at some later first use; it then
            /// forwards to Internal.Library.Access.
            /// </summary>
            internal static void Access() { ElementaryExtensions.Internal.Library.Access(); }

            /// <summary>
            /// Runs once, before the first use of any member of this class, and reads the
            /// properties in the order written. Each read is isolated, so a Console member that
            /// throws on the current host, such as PlatformNotSupportedException or IOException,
            /// leaves every other capture intact.
            /// </summary>
            static InitialProperties()
            {
                try { sr_BackgroundColor = Console.BackgroundColor; }
                catch (Exception e) { sr_BackgroundColor_Exception = e; }
                try { sr_BufferHeight = Console.BufferHeight; }
                catch (Exception e) { sr_BufferHeight_Exception = e; }
                try { sr_BufferWidth = Console.BufferWidth; }
                catch (Exception e) { sr_BufferWidth_Exception = e; }
                try { sr_CapsLock = Console.CapsLock; }
                catch (Exception e) { sr_CapsLock_Exception = e; }
                try { sr_CursorLeft = Console.CursorLeft; }
                catch (Exception e) { sr_CursorLeft_Exception = e; }
                try { sr_CursorSize = Console.CursorSize; }
                catch (Exception e) { sr_CursorSize_Exception = e; }
                try { sr_CursorTop = Console.CursorTop; }
                catch (Exception e) { sr_CursorTop_Exception = e; }
                try { sr_CursorVisible = Console.CursorVisible; }
                catch (Exception e) { sr_CursorVisible_Exception = e; }
                // In, Out and Error store references to the reader and writers current at capture
                // time, so a later Console.SetIn, SetOut or SetError does not change what these
                // properties return.
                try { sr_Error = Console.Error; }
                catch (Exception e) { sr_Error_Exception = e; }
                try { sr_ForegroundColor = Console.ForegroundColor; }
                catch (Exception e) { sr_ForegroundColor_Exception = e; }
                try { sr_In = Console.In; }
                catch (Exception e) { sr_In_Exception = e; }
                try { sr_InputEncoding = Console.InputEncoding; }
                catch (Exception e) { sr_InputEncoding_Exception = e; }
                // Records only whether a key was waiting at capture time; this is not a live
                // check.
                try { sr_KeyAvailable = Console.KeyAvailable; }
                catch (Exception e) { sr_KeyAvailable_Exception = e; }
                try { sr_LargestWindowHeight = Console.LargestWindowHeight; }
                catch (Exception e) { sr_LargestWindowHeight_Exception = e; }
                try { sr_LargestWindowWidth = Console.LargestWindowWidth; }
                catch (Exception e) { sr_LargestWindowWidth_Exception = e; }
                try { sr_NumberLock = Console.NumberLock; }
                catch (Exception e) { sr_NumberLock_Exception = e; }
                try { sr_Out = Console.Out; }
                catch (Exception e) { sr_Out_Exception = e; }
                try { sr_OutputEncoding = Console.OutputEncoding; }
                catch (Exception e) { sr_OutputEncoding_Exception = e; }
                // Read once here, so changing Console.Title later leaves this value as it was.
                try { sr_Title = Console.Title; }
                catch (Exception e) { sr_Title_Exception = e; }
                try { sr_TreatControlCAsInput = Console.TreatControlCAsInput; }
                catch (Exception e) { sr_TreatControlCAsInput_Exception = e; }
                try { sr_WindowHeight = Console.WindowHeight; }
                catch (Exception e) { sr_WindowHeight_Exception = e; }
                try { sr_WindowLeft = Console.WindowLeft; }
                catch (Exception e) { sr_WindowLeft_Exception = e; }
                try { sr_WindowTop = Console.WindowTop; }
                catch (Exception e) { sr_WindowTop_Exception = e; }
                try { sr_WindowWidth = Console.WindowWidth; }
                catch (Exception e) { sr_WindowWidth_Exception = e; }
            }

            /// <summary>
            /// Every getter follows the same pattern: rethrow the stored exception if the read
            /// failed, otherwise return the snapshot value. Repeated calls for a failed property
            /// therefore throw the same exception object each time.
            /// </summary>
            public static ConsoleColor BackgroundColor
            { get { ThrowIfNotNull(sr_BackgroundColor_Exception); return sr_BackgroundColor; } }
            public static int BufferHeight
            { get { ThrowIfNotNull(sr_BufferHeight_Exception); return sr_BufferHeight; } }
            public static int BufferWidth
            { get { ThrowIfNotNull(sr_BufferWidth_Exception); return sr_BufferWidth; } }
            public static bool CapsLock
            { get { ThrowIfNotNull(sr_CapsLock_Exception); return sr_CapsLock; } }
            public static int CursorLeft
            { get { ThrowIfNotNull(sr_CursorLeft_Exception); return sr_CursorLeft; } }
            public static int CursorSize
            { get { ThrowIfNotNull(sr_CursorSize_Exception); return sr_CursorSize; } }
            public static int CursorTop
            { get { ThrowIfNotNull(sr_CursorTop_Exception); return sr_CursorTop; } }
            public static bool CursorVisible
            { get { ThrowIfNotNull(sr_CursorVisible_Exception); return sr_CursorVisible; } }
            public static TextWriter Error
            { get { ThrowIfNotNull(sr_Error_Exception); return sr_Error; } }
            public static ConsoleColor ForegroundColor
            { get { ThrowIfNotNull(sr_ForegroundColor_Exception); return sr_ForegroundColor; } }
            public static TextReader In
            { get { ThrowIfNotNull(sr_In_Exception); return sr_In; } }
            public static Encoding InputEncoding
            { get { ThrowIfNotNull(sr_InputEncoding_Exception); return sr_InputEncoding; } }
            public static bool KeyAvailable
            { get { ThrowIfNotNull(sr_KeyAvailable_Exception); return sr_KeyAvailable; } }
            public static int LargestWindowHeight
            { get { ThrowIfNotNull(sr_LargestWindowHeight_Exception); return sr_LargestWindowHeight; } }
            public static int LargestWindowWidth
            { get { ThrowIfNotNull(sr_LargestWindowWidth_Exception); return sr_LargestWindowWidth; } }
            public static bool NumberLock
            { get { ThrowIfNotNull(sr_NumberLock_Exception); return sr_NumberLock; } }
            public static TextWriter Out
            { get { ThrowIfNotNull(sr_Out_Exception); return sr_Out; } }
            public static Encoding OutputEncoding
            { get { ThrowIfNotNull(sr_OutputEncoding_Exception); return sr_OutputEncoding; } }
            public static string Title
            { get { ThrowIfNotNull(sr_Title_Exception); return sr_Title; } }
            public static bool TreatControlCAsInput
            { get { ThrowIfNotNull(sr_TreatControlCAsInput_Exception); return sr_TreatControlCAsInput; } }
            public static int WindowHeight
            { get { ThrowIfNotNull(sr_WindowHeight_Exception); return sr_WindowHeight; } }
            public static int WindowLeft
            { get { ThrowIfNotNull(sr_WindowLeft_Exception); return sr_WindowLeft; } }
            public static int WindowTop
            { get { ThrowIfNotNull(sr_WindowTop_Exception); return sr_WindowTop; } }
            public static int WindowWidth
            { get { ThrowIfNotNull(sr_WindowWidth_Exception); return sr_WindowWidth; } }



            /// <summary>
            /// Returns quietly for null. Otherwise it rethrows the stored instance with throw e,
            /// which replaces the exception's original stack trace with one starting in this
            /// method.
            /// </summary>
            static void ThrowIfNotNull(Exception e) { if (e != null) throw e; }
        }
    }
}
