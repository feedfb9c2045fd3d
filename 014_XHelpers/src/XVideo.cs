using System;
using System.Windows;
using System.Security.Permissions;

namespace XHelpers
{
	[SecurityPermission(SecurityAction.LinkDemand, Unrestricted=true)]
	public static class XVideo
	{
		/*
		 * Gets the number of physical pixels per logical inch of the output
		 * device (display's DPI).
		 */

		public static double DpiX
		{
			get
			{
				// A zero result is treated as failure. The ratio of the reported pixel count to
				// the WPF unit width, times 96, gives the DPI. For example, 1920 / 1536 × 96 =
				// 120.
				int iDpiX = Win32.GetSystemMetrics(16);
				if (iDpiX == 0)
					throw new XOperationFailedException(
						"Can not obtain horizontal screen resolution.");

				return ((double)iDpiX / SystemParameters.FullPrimaryScreenWidth) * 96.0;
			}
		}

		public static double DpiY
		{
			get
			{
				int iDpiY = Win32.GetSystemMetrics(17);
				if (iDpiY == 0)
					throw new XOperationFailedException(
						"Can not obtain vertical screen resolution.");

				return ((double)iDpiY / SystemParameters.FullPrimaryScreenHeight) * 96.0;
			}
		}


		/*
		 * Converts device independed units (1/96 of inch) to pixels. This
		 * method uses the current monitor's DPI information.
		 */

		public static int UnitsToPixelsX(double unitsX)
		{
			// Each call re-reads the DPI. For example, 100 units at 120 DPI gives 125 pixels.
			// Math.Round rounds halves to even, so 2.5 gives 2. A result outside int range throws
			// OverflowException.
			return checked((int)Math.Round(unitsX * DpiX / 96.0));
		}

		public static int UnitsToPixelsY(double unitsY)
		{
			return checked((int)Math.Round(unitsY * DpiY / 96.0));
		}

		/*
		 * Converts pixels (based on the display resolution) into device
		 * independed units (1/96 of inch). This method uses the current
		 * monitor's DPI information.
		 */

		public static double PixelsToUnitsX(int pixelsX)
		{
			// This is the inverse of UnitsToPixelsX. For example, 125 pixels at 120 DPI gives 100
			// units.
			return (double)pixelsX / DpiX * 96.0;
		}

		public static double PixelsToUnitsY(int pixelsY)
		{
			return (double)pixelsY / DpiY * 96.0;
		}

		static XVideo()
		{
			Library.Access();
		}
	}
}
