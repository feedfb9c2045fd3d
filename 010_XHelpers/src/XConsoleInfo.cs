using System;

namespace XHelpers
{
	/// <summary>
	/// Default settings of <see cref="XConsole"/>: characters, colors, sizes, intervals and format strings
	/// (the same settings that ElementaryExtensions' console holds in its runtime parameters).
	/// </summary>
	public static class XConsoleInfo
	{
		#region Characters

		public const Char BulletChar = '•';
		public const Char DashChar = '─';
		public const Char NonDisplayableSubstChar = '?';

		public const Char DefaultInformationCaptionChar = '▬';
		public const Char DefaultArrowedCaptionDashChar = '─';
		public const Char DefaultArrowedCaptionPointerChar = '►';
		public const Char DefaultDialogCaptionChar = '▀';
		public const Char DefaultListItemBulletChar = '♦';
		public const Char DefaultListItemDashChar = '─';
		public const Char DefaultHeaderFooterChar = '▒';
		public const Char DefaultShallowHeaderFooterChar = '═';
		public const Char DefaultTitleHeaderFooterChar = '▒';
		public const Char DefaultSplitterChar = '─';
		public const Char DefaultDoubleSplitterChar = '═';
		public const Char DefaultShallowSplitterChar = '-';
		public const Char DefaultShallowDoubleSplitterChar = '=';
		public const Char DefaultInputArrowDashChar = '═';
		public const Char DefaultInputArrowPointerChar = '►';
		public const Char DefaultInputPasswordChar = '■';

		#endregion
		#region Colors

		public static readonly ConsoleColor? NormalColor = ConsoleColor.Gray;
		public static readonly ConsoleColor? FaintColor = ConsoleColor.DarkGray;
		public static readonly ConsoleColor? IntensiveColor = ConsoleColor.White;
		public static readonly ConsoleColor? ImportantColor = ConsoleColor.Yellow;
		public static readonly ConsoleColor? ExpressiveColor = ConsoleColor.Cyan;
		public static readonly ConsoleColor? ExclamationColor = ConsoleColor.Yellow;
		public static readonly ConsoleColor? InformationColor = ConsoleColor.White;
		public static readonly ConsoleColor? WarningColor = ConsoleColor.DarkYellow;
		public static readonly ConsoleColor? ErrorColor = ConsoleColor.Red;
		public static readonly ConsoleColor? SuccessColor = ConsoleColor.Green;
		public static readonly ConsoleColor? OperationColor = ConsoleColor.DarkCyan;
		public static readonly ConsoleColor? CancellationColor = ConsoleColor.Magenta;

		public static readonly ConsoleColor? DefaultInformationCaptionColor = ConsoleColor.White;
		public static readonly ConsoleColor? DefaultArrowedCaptionColor = ConsoleColor.Gray;
		public static readonly ConsoleColor? DefaultArrowedCaptionArrowColor = ConsoleColor.DarkGray;
		public static readonly ConsoleColor? DefaultFeaturedInscriptionColor = ConsoleColor.White;
		public static readonly ConsoleColor? DefaultHeaderFooterColor = ConsoleColor.DarkCyan;
		public static readonly ConsoleColor? DefaultShallowHeaderFooterColor = ConsoleColor.DarkGray;
		public static readonly ConsoleColor? DefaultTitleHeaderFooterColor = ConsoleColor.Cyan;
		public static readonly ConsoleColor? DefaultSplitterColor = ConsoleColor.DarkCyan;
		public static readonly ConsoleColor? DefaultShallowSplitterColor = ConsoleColor.DarkGray;
		public static readonly ConsoleColor? DefaultListItemCaptionColor = ConsoleColor.Gray;
		public static readonly ConsoleColor? DefaultListItemValueColor = ConsoleColor.White;
		public static readonly ConsoleColor? DefaultListItemBulletColor = ConsoleColor.DarkGray;
		public static readonly ConsoleColor? DefaultListItemPairLigamentColor = ConsoleColor.DarkGray;
		public static readonly ConsoleColor? DefaultListItemDashColor = ConsoleColor.DarkGray;
		public static readonly ConsoleColor? DefaultListItemEquationLigamentColor = ConsoleColor.DarkGray;
		public static readonly ConsoleColor? DefaultListItemNumberColor = ConsoleColor.Yellow;
		public static readonly ConsoleColor? DefaultListItemNumberedValueColor = ConsoleColor.Gray;
		public static readonly ConsoleColor? DefaultListItemNumberValueSeparatorColor = null;
		public static readonly ConsoleColor? DefaultDialogCaptionColor = ConsoleColor.White;
		public static readonly ConsoleColor? DefaultDialogKeyColor = ConsoleColor.Yellow;
		public static readonly ConsoleColor? DefaultDialogKeyDisablingColor = ConsoleColor.DarkGray;
		public static readonly ConsoleColor? DefaultDialogDashColor = ConsoleColor.DarkGray;
		public static readonly ConsoleColor? DefaultDialogActionColor = ConsoleColor.Gray;
		public static readonly ConsoleColor? DefaultDialogCancelActionColor = ConsoleColor.DarkGray;
		public static readonly ConsoleColor? DefaultDialogPromptColor = ConsoleColor.DarkYellow;
		public static readonly ConsoleColor? DefaultInputCaptionColor = ConsoleColor.Gray;
		public static readonly ConsoleColor? DefaultInputForegroundColor = ConsoleColor.White;
		public static readonly ConsoleColor? DefaultInputBackgroundColor = null;
		public static readonly ConsoleColor? DefaultInputArrowColor = ConsoleColor.DarkGray;

		#endregion
		#region Sizes, sounds and intervals

		public const Int32 NormalWidth = 80;
		public const Int32 NormalHeight = 25;
		public const Int32 LongDashLength = 2;
		public const Int32 DefaultHeaderFooterPaddingWidth = 3;
		public const Int32 DefaultInputArrowDashMinLength = 2;
		public const Int32 CancellationBeepFrequency = 880;
		public const Int32 CancellationBeepDuration = 200;
		public const Int32 DefaultWaitInputPollingPause = 20;
		public const Int32 DefaultInputIdlePollingDefaultInterval = 100;

		#endregion
		#region Format strings

		public const String CancellationFormatString = "*** {0} ***";
		public const String OperationFormatString = "* {0} ...";
		public const String DefaultDialogPromptString = "► . . . ";
		public const String DefaultDialogPromptFormatString = "► {0} . . . ";
		public const String FeaturedInscriptionFormatString = "■■■ {0} ■■■";
		public const String DefaultListItemPairLigament = ": ";
		public const String DefaultListItemEquationLigament = " = ";
		public const String DefaultListItemNumberValueSeparator = ") ";

		#endregion
	}
}
