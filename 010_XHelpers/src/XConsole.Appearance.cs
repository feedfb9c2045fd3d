/*
 * Stores the shared appearance settings of the static XConsole class. These are nullable colors
 * for each kind of output element, width, height, dash and padding sizes, input polling intervals,
 * format strings and a key-to-text callback. Every property reads or writes a static backing field
 * while holding a lock on typeof(XConsole), so threads that read or change settings at the same
 * time are serialized on that one type object. Numeric and string setters check the value before
 * taking the lock, and when the check fails they throw without changing the field.
 * CustomizeForAsciiAppearance writes plain ASCII glyphs and format strings through these same
 * setters.
 */
#region Namespaces..

using System;

#endregion

namespace XHelpers
{
	public static partial class XConsole
	{
		// ------------------------------------------------------------------------------------------------------
		#region Appearance configuration..

		#region Colors..

		public static ConsoleColor? WarningColor
		{
			// The getter takes the same lock as the setter, so a read waits for a write already in
			// progress. Every property in this class follows this get/set locking pattern.
			get
			{
				lock ( typeof ( XConsole ) )
					return _WarningColor_;
			}
			// Color setters do no validation: null is stored as is. C# also allows an integer
			// outside the named members to be cast to ConsoleColor, and such a value would be
			// stored unchanged too.
			set
			{
				lock ( typeof ( XConsole ) )
					_WarningColor_ = value;
			}
		}

		public static ConsoleColor? ErrorColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _ErrorColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_ErrorColor_ = value;
			}
		}

		public static ConsoleColor? SuccessColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _SuccessColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_SuccessColor_ = value;
			}
		}

		public static ConsoleColor? OperationColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _OperationColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_OperationColor_ = value;
			}
		}

		public static ConsoleColor? InformationCaptionColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _InformationCaptionColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_InformationCaptionColor_ = value;
			}
		}

		public static ConsoleColor? ArrowedCaptionColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _ArrowedCaptionColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_ArrowedCaptionColor_ = value;
			}
		}

		public static ConsoleColor? ArrowedCaptionArrowColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _ArrowedCaptionArrowColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_ArrowedCaptionArrowColor_ = value;
			}
		}

		public static ConsoleColor? FeaturedInscriptionColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _FeaturedInscriptionColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_FeaturedInscriptionColor_ = value;
			}
		}

		public static ConsoleColor? HeaderFooterColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _HeaderFooterColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_HeaderFooterColor_ = value;
			}
		}
		/// <summary>
		/// The shallow and title variants each have their own backing field, so setting
		/// HeaderFooterColor does not change either of them.
		/// </summary>
		public static ConsoleColor? ShallowHeaderFooterColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _ShallowHeaderFooterColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_ShallowHeaderFooterColor_ = value;
			}
		}

		public static ConsoleColor? TitleHeaderFooterColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _TitleHeaderFooterColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_TitleHeaderFooterColor_ = value;
			}
		}

		public static ConsoleColor? SplitterColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _SplitterColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_SplitterColor_ = value;
			}
		}
		/// <summary>
		/// Separate from SplitterColor, so each splitter style keeps its own color when the other
		/// is changed.
		/// </summary>
		public static ConsoleColor? ShallowSplitterColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _ShallowSplitterColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_ShallowSplitterColor_ = value;
			}
		}

		public static ConsoleColor? ListItemCaptionColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _ListItemCaptionColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_ListItemCaptionColor_ = value;
			}
		}

		public static ConsoleColor? ListItemValueColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _ListItemValueColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_ListItemValueColor_ = value;
			}
		}
		/// <summary>
		/// Each part of a list item (caption, value, bullet, ligaments, dash, number, separator)
		/// has its own field, so they can be colored one by one.
		/// </summary>
		public static ConsoleColor? ListItemBulletColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _ListItemBulletColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_ListItemBulletColor_ = value;
			}
		}

		public static ConsoleColor? ListItemPairLigamentColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _ListItemPairLigamentColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_ListItemPairLigamentColor_ = value;
			}
		}
		public static ConsoleColor? ListItemDashColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _ListItemDashColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_ListItemDashColor_ = value;
			}
		}
		public static ConsoleColor? ListItemEquationLigamentColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _ListItemEquationLigamentColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_ListItemEquationLigamentColor_ = value;
			}
		}
		public static ConsoleColor? ListItemNumberColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _ListItemNumberColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_ListItemNumberColor_ = value;
			}
		}
		public static ConsoleColor? ListItemNumberedValueColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _ListItemNumberedValueColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_ListItemNumberedValueColor_ = value;
			}
		}
		public static ConsoleColor? ListItemNumberValueSeparatorColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _ListItemNumberValueSeparatorColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_ListItemNumberValueSeparatorColor_ = value;
			}
		}
		public static ConsoleColor? DialogCaptionColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _DialogCaptionColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_DialogCaptionColor_ = value;
			}
		}

		/// <summary>
		/// The key color and the disabling color are separate fields, so one can change without
		/// touching the other.
		/// </summary>
		public static ConsoleColor? DialogKeyColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _DialogKeyColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_DialogKeyColor_ = value;
			}
		}

		public static ConsoleColor? DialogKeyDisablingColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _DialogKeyDisablingColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_DialogKeyDisablingColor_ = value;
			}
		}

		public static ConsoleColor? DialogDashColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _DialogDashColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_DialogDashColor_ = value;
			}
		}

		public static ConsoleColor? DialogActionColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _DialogActionColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_DialogActionColor_ = value;
			}
		}

		public static ConsoleColor? DialogCancelActionColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _DialogCancelActionColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_DialogCancelActionColor_ = value;
			}
		}

		public static ConsoleColor? DialogPromptColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _DialogPromptColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_DialogPromptColor_ = value;
			}
		}

		public static ConsoleColor? InputCaptionColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _InputCaptionColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_InputCaptionColor_ = value;
			}
		}

		/// <summary>
		/// Foreground and background of input are stored independently, and either may be null on
		/// its own.
		/// </summary>
		public static ConsoleColor? InputForegroundColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _InputForegroundColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_InputForegroundColor_ = value;
			}
		}

		public static ConsoleColor? InputBackgroundColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _InputBackgroundColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_InputBackgroundColor_ = value;
			}
		}

		public static ConsoleColor? InputArrowColor
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _InputArrowColor_;
			}
			set
			{
				lock ( typeof ( XConsole ) )
					_InputArrowColor_ = value;
			}
		}

		#endregion
		// ------------------------------------------------------------------------------------------------------
		#region Glyph-level configuration..

		private static void CustomizeForAsciiAppearance()
		{
			// Each assignment goes through its property setter. The string values below therefore
			// pass the not-null check, and each assignment takes the lock by itself rather than
			// once for the whole group.
			BulletChar = '*';
			DashChar = '-';
			NonDisplayableSubstChar = '?';

			InformationCaptionChar = '=';

			ArrowedCaptionDashChar = '-';
			ArrowedCaptionPointerChar = '>';

			DialogCaptionChar = '=';

			ListItemBulletChar = '*';
			ListItemDashChar = '-';

			HeaderFooterChar = '*';
			ShallowHeaderFooterChar = '*';
			TitleHeaderFooterChar = '*';
			SplitterChar = '-';
			DoubleSplitterChar = '=';
			ShallowSplitterChar = '-';
			ShallowDoubleSplitterChar = '=';

			InputArrowDashChar = '=';
			InputArrowPointerChar = '>';
			InputPasswordChar = '*';

			// {0} is a composite-format placeholder. Passed to string.Format with "Copying", this
			// string gives "* Copying ...".
			OperationFormatString = "* {0} ...";
			// The plain prompt has no placeholder, while the format variant on the next line puts
			// the argument between the arrow and the dots. For example, "Name" gives "> Name . . .
			// ".
			DialogPromptString = "> . . . ";
			DialogPromptFormatString = "> {0} . . . ";
			// Formatting "Done" with this string gives "*** Done ***".
			FeaturedInscriptionFormatString = "*** {0} ***";
			// Both ligaments include their surrounding spaces, so the separator text is stored
			// with its padding and needs no extra spacing.
			ListItemPairLigament = " : ";
			ListItemEquationLigament = " = ";
			ListItemNumberValueSeparator = ") ";
		}

		#endregion
		// ------------------------------------------------------------------------------------------------------
		#region Output sizing configuration..

		public static int NormalWidth
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _NormalWidth_;
			}
			set
			{
				// The range check runs before the lock, so a rejected value never reaches the
				// field. Setting 0 or -5 throws ArgumentOutOfRangeException and the previous width
				// stays in place; 1 is the smallest value accepted.
				if ( value < 1 ) throw new ArgumentOutOfRangeException();

				lock ( typeof ( XConsole ) )
					_NormalWidth_ = value;
			}
		}

		public static int NormalHeight
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _NormalHeight_;
			}
			set
			{
				// Same lower bound as the width: zero and negative heights throw before the field
				// is touched.
				if ( value < 1 ) throw new ArgumentOutOfRangeException();

				lock ( typeof ( XConsole ) )
					_NormalHeight_ = value;
			}
		}

		public static int LongDashLength
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _LongDashLength_;
			}
			set
			{
				// A long dash must be at least one character; 0 is rejected.
				if ( value < 1 ) throw new ArgumentOutOfRangeException();

				lock ( typeof ( XConsole ) )
					_LongDashLength_ = value;
			}
		}

		public static int ArrowedCaptionDashMinLength
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _ArrowedCaptionDashMinLength_;
			}
			set
			{
				// Unlike the other sizes, zero is allowed here; only negative lengths throw.
				if ( value < 0 ) throw new ArgumentOutOfRangeException();

				lock ( typeof ( XConsole ) )
					_ArrowedCaptionDashMinLength_ = value;
			}
		}

		public static int HeaderFooterPaddingWidth
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _HeaderFooterPaddingWidth_;
			}
			set
			{
				// Padding must be at least 1, so 0 throws here even though a zero dash length is
				// allowed just above.
				if ( value < 1 ) throw new ArgumentOutOfRangeException();

				lock ( typeof ( XConsole ) )
					_HeaderFooterPaddingWidth_ = value;
			}
		}
		#endregion
		// ------------------------------------------------------------------------------------------------------
		#region Input sizing & timing configuration..

		public static int InputArrowDashMinLength
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _InputArrowDashMinLength_;
			}
			set
			{
				// Zero is allowed as the minimum arrow dash length, matching
				// ArrowedCaptionDashMinLength; -1 throws.
				if ( value < 0 ) throw new ArgumentOutOfRangeException();

				lock ( typeof ( XConsole ) )
					_InputArrowDashMinLength_ = value;
			}
		}

		public static int WaitInputPollingPause
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _WaitInputPollingPause_;
			}
			set
			{
				// !(value > 0) rejects zero and all negatives, which for an int is the same bound
				// as value < 1. For example, 0 throws and 1 is stored.
				if ( ! ( value > 0 ) ) throw new ArgumentOutOfRangeException();

				lock ( typeof ( XConsole ) )
					_WaitInputPollingPause_ = value;
			}
		}

		public static int InputIdlePollingDefaultInterval
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _InputIdlePollingDefaultInterval_;
			}
			set
			{
				// Same strictly positive rule as the polling pause, so 0 throws
				// ArgumentOutOfRangeException.
				if ( ! ( value > 0 ) ) throw new ArgumentOutOfRangeException();

				lock ( typeof ( XConsole ) )
					_InputIdlePollingDefaultInterval_ = value;
			}
		}

		#endregion
		// ------------------------------------------------------------------------------------------------------
		#region Custom conversion configuration..

		public static string OperationFormatString
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _OperationFormatString_;
			}
			set
			{
				// XArgCheck.VerifyNotNull runs before the lock is taken, so a value it rejects is
				// never stored. The value is not checked for a placeholder, so a string without
				// {0} is accepted.
				XArgCheck.VerifyNotNull( value );

				lock ( typeof ( XConsole ) )
					_OperationFormatString_ = value;
			}
		}

		public static string DialogPromptString
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _DialogPromptString_;
			}
			set
			{
				// Same not-null check as the other string settings, applied outside the lock.
				XArgCheck.VerifyNotNull( value );

				lock ( typeof ( XConsole ) )
					_DialogPromptString_ = value;
			}
		}

		public static string DialogPromptFormatString
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _DialogPromptFormatString_;
			}
			set
			{
				// Checked the same way as DialogPromptString, although this one is the variant
				// that takes a placeholder.
				XArgCheck.VerifyNotNull( value );

				lock ( typeof ( XConsole ) )
					_DialogPromptFormatString_ = value;
			}
		}

		public static string FeaturedInscriptionFormatString
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _FeaturedInscriptionFormatString_;
			}
			set
			{
				// Stored as given once the not-null check passes; the text between the markers is
				// not examined.
				XArgCheck.VerifyNotNull( value );

				lock ( typeof ( XConsole ) )
					_FeaturedInscriptionFormatString_ = value;
			}
		}

		public static XConsoleKeyToStringCallback KeyToStringCallback
		{
			get
			{
				lock ( typeof ( XConsole ) )
					return _KeyToStringCallback_;
			}
			// This setter has no null check, unlike the string settings above, so a null callback
			// is stored as is.
			set
			{
				lock ( typeof ( XConsole ) )
					_KeyToStringCallback_ = value;
			}
		}

		#endregion
		// ------------------------------------------------------------------------------------------------------
		#endregion
		// ------------------------------------------------------------------------------------------------------
	}
}
