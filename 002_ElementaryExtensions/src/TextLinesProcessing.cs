/*
 * Declares the line callbacks, the switch values and the option flags for processing text line by
 * line, as ЄText.PrefixLines does.
 */
using System;

namespace ElementaryExtensions
{
	public delegate void ЄTextLineProcessingCallback( string strLine );

	public enum ЄTextLineProcessingSwitch
	{
		EmptyText	   = 0,
		LineString	 = 1,
		LineBreak	  = 2,
		EndingBreakLine = 3,
	}

	public delegate bool ЄTextLineProcessingExCallback(
		string strLine, ЄTextLineProcessingSwitch lps, object[] aobParams );

	[Flags]
	public enum ЄTextLinesProcessingOptions
	{
		None = 0x00,
		/// <summary>
		/// Without it PrefixLines leaves "" unchanged; with it "" becomes the prefix alone.
		/// </summary>
		ProcessEmptyText = 0x01,
		/// <summary>
		/// PrefixLines on "a\n" with "!! " gives "!! a" and a line break without this flag, and "!!
		/// a", a break and "!! " with it.
		/// </summary>
		ProcessEndingBreakAsEmptyLine = 0x02,
		TrimLineStart = 0x04,
		TrimLineEnd = 0x08,
		Trim = TrimLineStart | TrimLineEnd,
	};
}
