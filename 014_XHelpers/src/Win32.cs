using System;
using System.Runtime.InteropServices;

namespace XHelpers
{
	// -----------------------------------------------------------------
	/// <summary>
	/// Windows API functions of XHelpers.Windows (User32.dll, DwmApi.dll); they run on Windows only.
	/// </summary>
	internal static class Win32
	{
		public const Int32 WM_SYSCOMMAND = 0x0112;
		public const Int32 WM_DWMCOMPOSITIONCHANGED = 0x031E;
		public const UInt32 SC_CLOSE = 0xF060;
		public const UInt32 MF_ENABLED = 0x0000;
		public const UInt32 MF_GRAYED = 0x0001;
		public const UInt32 SWP_NOZORDER = 0x0004;

		public enum ShowWindowCommands
		{
			Restore = 9,
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			public Int32 Left, Top, Right, Bottom;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct MARGINS
		{
			public Int32 cxLeftWidth, cxRightWidth, cyTopHeight, cyBottomHeight;
		}

		[DllImport("User32.dll")]
		public static extern Int32 GetSystemMetrics(Int32 nIndex);

		[DllImport("User32.dll")]
		public static extern Boolean ShowWindow(IntPtr hWnd, Int32 nCmdShow);

		[DllImport("User32.dll")]
		public static extern IntPtr GetSystemMenu(IntPtr hWnd, Boolean bRevert);

		[DllImport("User32.dll")]
		public static extern UInt32 EnableMenuItem(IntPtr hMenu, UInt32 uIDEnableItem, UInt32 uEnable);

		[DllImport("User32.dll", SetLastError = true)]
		public static extern Boolean GetWindowRect(IntPtr hWnd, out RECT lpRect);

		[DllImport("User32.dll", SetLastError = true)]
		public static extern Boolean SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, Int32 X, Int32 Y, Int32 cx, Int32 cy, UInt32 uFlags);

		[DllImport("DwmApi.dll")]
		public static extern Int32 DwmIsCompositionEnabled(out Int32 pfEnabled);

		[DllImport("DwmApi.dll")]
		public static extern Int32 DwmExtendFrameIntoClientArea(IntPtr hWnd, ref MARGINS pMarInset);
	}
	// -----------------------------------------------------------------
}
