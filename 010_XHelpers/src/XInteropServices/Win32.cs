/*
 * Platform-invoke declarations for Windows console calls. They get the standard output handle,
 * read the screen buffer's size, cursor and window rectangle, and get the console window handle.
 * They also convert between Unicode chars and OEM code-page bytes. SetLastError is set on every
 * import, so callers can read Marshal.GetLastWin32Error after a failure.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace XHelpers.XInteropServices {
	internal static class Win32 {

		#region Constants

		public const uint STD_OUTPUT_HANDLE = 0xfffffff5;
		/// <summary>
		/// GetStdHandle returns this value when it fails.
		/// </summary>
		public static readonly IntPtr INVALID_HANDLE_VALUE = (IntPtr)(-1);

		public const uint ERROR_INVALID_HANDLE = 0x6;

		#endregion

		#region Structures

		/// <summary>
		/// Sequential layout keeps the native field order, so the marshaller can fill the struct
		/// through the out parameter. The 16-bit fields match the native sizes.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct CONSOLE_SCREEN_BUFFER_INFO {
			public COORD dwSize;
			public COORD dwCursorPosition;
			public short wAttributes;
			public SMALL_RECT srWindow;
			public COORD dwMaximumWindowSize;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct COORD {
			public short X;
			public short Y;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct SMALL_RECT {
			public short Left;
			public short Top;
			public short Right;
			public short Bottom;
		}

		#endregion

		#region API

		[DllImport("Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern IntPtr GetStdHandle(uint uStdHandle);

		/// <summary>
		/// A false return means the call failed, and the out struct holds nothing useful.
		/// </summary>
		[DllImport("Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool GetConsoleScreenBufferInfo(IntPtr hConsoleOutput, out CONSOLE_SCREEN_BUFFER_INFO consoleScreenBufferInfo);

		[DllImport("Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern IntPtr GetConsoleWindow();

		/// <summary>
		/// uDstLength is the number of characters to convert, so the destination array needs at
		/// least that many bytes.
		/// </summary>
		[DllImport("User32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool CharToOemBuff(char[] achSrc, [Out] byte[] abyDst, uint uDstLength);

		[DllImport("User32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
		public static extern bool OemToCharBuff(byte[] abySrc, [Out] char[] achDst, uint uDstLength);

		#endregion

	}
}
