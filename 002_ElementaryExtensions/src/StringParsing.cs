/*
 * Declares the min/max choice and the option flags for splitting strings and parsing hex numbers.
 */
using System;
using System.Security.Permissions;

using Microsoft.Win32;

namespace ElementaryExtensions
{
	public enum ЄMinOrMax
	{
		Min = 0,
		Max = 1,
	};

	/// <summary>
	/// The flags combine; the trim values can be set separately or together.
	/// </summary>
	[Flags]
	public enum ЄStringSplitOptions
	{
		None = 0x00,
		RemoveEmptyEntries = 0x01,
		TreatEmptyInputAsElement = 0x02,
		AlwaysReturnNonEmptyArray = 0x04,
		TrimElementStart = 0x08,
		TrimElementEnd = 0x10,
		/// <summary>
		/// Both trim flags: 0x08 | 0x10 = 0x18.
		/// </summary>
		TrimElement = TrimElementStart | TrimElementEnd,
		/// <summary>
		/// With a white-space separator, repeated separators would give empty entries, so these are
		/// dropped.
		/// </summary>
		DefaultForWhiteSpaceSeparator = RemoveEmptyEntries,
		/// <summary>
		/// With another separator, elements are trimmed, e.g. "a, b" split at ',' gives "a" and
		/// "b".
		/// </summary>
		DefaultForNonWhiteSpaceSeparator = TrimElement,
	}

	// ------------------------------------------------------------------------

	[Flags]
	public enum ЄHexParsingOptions
	{
		None = 0x01,
		AllowPrefix = 0x02,
		RequirePrefix = 0x04,
		RequireRegularLength = 0x08,
		RequireFullLength = 0x10,
	}
}
