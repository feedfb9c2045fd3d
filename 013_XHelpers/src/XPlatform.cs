/*
 * Derives pointer width from IntPtr.Size: 4 bytes gives 32 bits and 8 gives 64, while other sizes
 * satisfy neither flag.
 */
using System;

namespace XHelpers
{
	public static class XPlatform
	{
		static XPlatform()
		{
			Library.Access();
		}

		public static int Bitness
		{
			get{ return checked(IntPtr.Size * 8); }
		}
		public static bool Is32BitPlatform
		{
			get{ return Bitness == 32; }
		}
		public static bool Is64BitPlatform
		{
			get{ return Bitness == 64; }
		}
	}
}
