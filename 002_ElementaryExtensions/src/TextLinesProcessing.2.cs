using System;
using System.Text;

namespace ElementaryExtensions
{
	/// <summary>Text made of lines.</summary>
	public static class ЄText
	{
		/// <summary>The prefix of the lines of an error report.</summary>
		public const string ErrorDecorationPrefix = "!! ";

		static ЄText() { ЄLibrary.Access(); }

		/// <summary>Starts a new line (an empty one when nothing follows).</summary>
		public static void Append( StringBuilder strb )
		{
			strb.AppendLine();
		}

		/// <summary>Appends a line: a line break first when the text is not empty.</summary>
		public static void Append( StringBuilder strb, string strLine )
		{
			Append( strb, false, strLine );
		}

		public static void Append( StringBuilder strb, string strLineFmt, params object[] aobParams )
		{
			Append( strb, false, string.Format( strLineFmt, aobParams ) );
		}

		/// <summary>Appends a line, after an empty line when <paramref name="bInsertBlankLine"/> is true.</summary>
		public static void Append( StringBuilder strb, bool bInsertBlankLine, string strLine )
		{
			// The break goes before the line, so the text never ends with one. On empty text no
			// break or blank line is added. "a" followed by (true, "b") gives "a", a blank line,
			// then "b".
			if( strb.Length != 0 ) strb.AppendLine();
			if( bInsertBlankLine && strb.Length != 0 ) strb.AppendLine();
			strb.Append( strLine );
		}

		public static void Append( StringBuilder strb, bool bInsertBlankLine, string strLineFmt, params object[] aobParams )
		{
			Append( strb, bInsertBlankLine, string.Format( strLineFmt, aobParams ) );
		}

		public static string Append( string str, bool bInsertBlankLine, string strLine )
		{
			StringBuilder strb = new StringBuilder( str );
			Append( strb, bInsertBlankLine, strLine );
			return strb.ToString();
		}

		/// <summary>Appends lines (each after an empty line when <paramref name="bInsertBlankLine"/> is true).</summary>
		public static StringBuilder AppendLines( this StringBuilder strb, bool bInsertBlankLine, params string[] astrLines )
		{
			foreach( string strLine in astrLines ) Append( strb, bInsertBlankLine, strLine );
			return strb;
		}

		public static string AppendLines( string str, bool bInsertBlankLine, params string[] astrLines )
		{
			return new StringBuilder( str ).AppendLines( bInsertBlankLine, astrLines ).ToString();
		}

		public static void AppendLines( ref string str, bool bInsertBlankLine, params string[] astrLines )
		{
			str = AppendLines( str, bInsertBlankLine, astrLines );
		}

		/// <summary>Puts the prefix before each line of the text.</summary>
		public static void PrefixLines( ref string strText, string strPrefix, ЄTextLinesProcessingOptions options )
		{
			// Empty text stays empty unless ProcessEmptyText is set; then it becomes the prefix
			// alone.
			if( strText == "" && ( options & ЄTextLinesProcessingOptions.ProcessEmptyText ) == 0 ) return;

			// CRLF becomes LF so one split covers both endings, while a lone CR stays in the line.
			// The output uses Environment.NewLine.
			string[] astrLines = strText.Replace( "\r\n", "\n" ).Split( '\n' );
			int nCount = astrLines.Length;
			// "a\nb\n" splits into three pieces. The empty last piece is dropped and a break is
			// put back after the loop, unless the option prefixes it as a line.
			if( nCount > 1 && astrLines[nCount - 1] == "" && ( options & ЄTextLinesProcessingOptions.ProcessEndingBreakAsEmptyLine ) == 0 )
				nCount--;

			StringBuilder strb = new StringBuilder();
			for( int i = 0; i < nCount; i++ )
			{
				string strLine = astrLines[i];
				if( ( options & ЄTextLinesProcessingOptions.TrimLineStart ) != 0 ) strLine = strLine.TrimStart();
				if( ( options & ЄTextLinesProcessingOptions.TrimLineEnd ) != 0 ) strLine = strLine.TrimEnd();
				if( i > 0 ) strb.AppendLine();
				strb.Append( strPrefix ).Append( strLine );
			}
			if( nCount < astrLines.Length ) strb.AppendLine();
			strText = strb.ToString();
		}

		/// <summary>Marks each line of an error text with <see cref="ErrorDecorationPrefix"/>.</summary>
		public static string DecorateErrorLines( string strText )
		{
			PrefixLines( ref strText, ErrorDecorationPrefix,
				ЄTextLinesProcessingOptions.ProcessEmptyText | ЄTextLinesProcessingOptions.ProcessEndingBreakAsEmptyLine | ЄTextLinesProcessingOptions.TrimLineEnd );
			return strText;
		}
	}
}
