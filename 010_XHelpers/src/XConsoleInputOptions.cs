/*
 * Bit flags that can be combined, e.g. RequireNonEmpty | Trim = 9.
 */
using System;

namespace XHelpers {
	[Flags]
	public enum XConsoleInputOptions {
		None = 0,
		RequireNonEmpty = 1,
		DisallowCancellation = 2,
		PasswordMasking = 4,
		Trim = 8
	}
}
