/*
 * Provides the console class's blocking key input, key-filtered acceptance, keyed dialogs and
 * decorated output such as splitters and captions. Every reader and writer takes SyncObject. A C#
 * lock can be re-entered by the same thread, so nested calls such as AcceptKeyCycle to ReadKey to
 * WaitInput do not deadlock. Key acceptance runs through AcceptKeyCycle: a key is read, optionally
 * remapped from the numeric pad, then handed to a matcher delegate until the delegate returns a
 * non-null result. Dialogs print the key-to-item list, then show an arrow or prompt, then accept a
 * key, then echo the chosen key notation.
 */
using System;
using System.Threading;

namespace ElementaryExtensions {

	using Properties;

	public static partial class ЄConsole {

		#region Input Idle Polling

		/// <summary>
		/// The value is read and written under SyncObject, so WaitInput always sees a whole value
		/// set by another thread.
		/// </summary>
		public static int InputIdlePollingInterval {
			get {
				int nValue;
				lock (SyncObject)
					nValue = s_InputIdlePollingInterval;
				return nValue;
			}
			set {
				// Validation runs before the lock is taken, so an out-of-range value throws and
				// the stored interval stays as it was.
				VerifyInputIdlePollingInterval(value);
				lock (SyncObject)
					s_InputIdlePollingInterval = value;
			}
		}

		/// <summary>
		/// With the callback cleared, ReadKey goes straight to Console.ReadKey and WaitInput falls
		/// back to plain sleeping, and the interval returns to InputIdlePollingDefaultInterval.
		/// </summary>
		public static void ResetInputIdlePolling() {
			lock (SyncObject) {
				s_InputIdlePollingCallback = null;
				s_InputIdlePollingInterval = InputIdlePollingDefaultInterval;
			}
		}

		#endregion
		#region Keys Reading

		/// <summary>
		/// Blocks until a key arrives and returns it without echoing it, because intercept is true.
		/// </summary>
		public static ConsoleKeyInfo ReadKey() {
			ConsoleKeyInfo oKeyInfo;
			lock (SyncObject) {
				// The idle callback can run only while no key is buffered, so it is driven by
				// WaitInput before the blocking read.
				if (s_InputIdlePollingCallback != null)
					WaitInput();
				// The lock stays held during the blocking read, so other threads that use
				// SyncObject for output wait until a key is pressed.
				oKeyInfo = Console.ReadKey(true);
			}
			return oKeyInfo;

		}

		/// <summary>
		/// Never blocks and never runs the idle callback; when no key is buffered it returns false
		/// and leaves keyInfo untouched.
		/// </summary>
		public static bool ReadKeyIfAvailable(ref ConsoleKeyInfo keyInfo) {
			lock (SyncObject) {
				if (!Console.KeyAvailable)
					return false;
				keyInfo = Console.ReadKey(true);
				return true;
			}
		}

		/// <summary>
		/// Returns as soon as a key is buffered without consuming it, so the following ReadKey gets
		/// that key.
		/// </summary>
		public static void WaitInput() {
			lock (SyncObject) {
				if (s_InputIdlePollingCallback != null) {
					// Null makes the first pass call the callback at once; later passes call it
					// only after InputIdlePollingInterval milliseconds have elapsed since the
					// previous call.
					DateTime? lastPollingTime = null;
					while (!Console.KeyAvailable) {
						DateTime now = DateTime.Now;
						// With an interval of 500 and a pause of 50, the callback runs at about 0,
						// 500 and 1000 ms, and the loop checks for keys every pause in between.
						if (!lastPollingTime.HasValue ||
							ЄDateTime.ElapsedMilliseconds(lastPollingTime.Value, now) >= InputIdlePollingInterval) 
						{
							s_InputIdlePollingCallback();
							lastPollingTime = now;
						}
						// The pause sets the polling granularity, so the callback can run up to
						// one pause later than the interval asks.
						Thread.Sleep(RConsole.Int32_WaitInputPause);
					}
				} else {
					while (!Console.KeyAvailable)
						Thread.Sleep(RConsole.Int32_WaitInputPause);
				}
			}
		}

		/// <summary>
		/// Discards every key already in the buffer, so keys typed ahead cannot answer a later
		/// prompt.
		/// </summary>
		public static void ResetInput() {
			lock (SyncObject)
				while (Console.KeyAvailable)
					Console.ReadKey(true);
		}

		#endregion
		#region Keys Acceptance

		public static ConsoleKeyInfo AcceptKey(ConsoleKey key) {
			return AcceptKey(key, (ConsoleModifiers) 0);
		}

		public static ConsoleKeyInfo AcceptKey(ConsoleKey key, ConsoleModifiers modifiers/* = 0*/) {
			return AcceptKey(key, modifiers, ЄConsoleKeyAcceptanceOptions.None);
		}

		public static int AcceptKey(ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/) {
			return AcceptKey(keysArray, modifiersArray, ЄConsoleKeyAcceptanceOptions.None);
		}

		public static ConsoleKeyInfo AcceptKey(ConsoleKey key, ЄConsoleKeyAcceptanceOptions options) {
			return AcceptKey(key, 0, options);
		}

		/// <summary>
		/// Matches only the exact key and modifier combination: with modifiers 0, Shift+key is
		/// rejected. Unlike AcceptKeyX, this overload does not merge the global
		/// KeyAcceptanceOptions.
		/// </summary>
		public static ConsoleKeyInfo AcceptKey(ConsoleKey key, ConsoleModifiers modifiers/* = 0*/,
			ЄConsoleKeyAcceptanceOptions options) {
			
			ЄArgCheck.VerifyEnumValue(key);
			ЄArgCheck.VerifyEnumValue(modifiers);
			ЄArgCheck.VerifyEnumValue(options);

			// The delegate returns the boxed key info on a match and null otherwise, and null
			// makes AcceptKeyCycle keep reading; the cast unboxes the result.
			return (ConsoleKeyInfo) AcceptKeyCycle(delegate (ConsoleKeyInfo keyInfo) {
				if (keyInfo.Key != key || keyInfo.Modifiers != modifiers) {
					return null;
				}
				return keyInfo;
			}, options);

		}

		public static int AcceptKey(ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/,
			ЄConsoleKeyAcceptanceOptions options) {

			return AcceptKeyX(keysArray, modifiersArray, options, null);
		}

		/// <summary>
		/// Returns the index of the first entry whose key and modifiers equal the pressed
		/// combination. A null modifiersArray means every entry requires no modifiers. A null
		/// abEnablingArray means every entry is enabled.
		/// </summary>
		public static int AcceptKeyX(ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/,
			ЄConsoleKeyAcceptanceOptions options, bool[] abEnablingArray/* = null*/) {

			ЄArgCheck.VerifyNotNull(keysArray);
			ЄArgCheck.VerifyEnumValue(options);

			// The global options are added unless the caller sets IgnoreGlobals; for example None
			// becomes whatever KeyAcceptanceOptions holds.
			if ((options & ЄConsoleKeyAcceptanceOptions.IgnoreGlobals) == 0) {
				options |= KeyAcceptanceOptions;
			}

			int nCount = keysArray.Length;
			// Keys must be non-empty, and any given modifier or enabling array must have the same
			// length, because all three are indexed together.
			if (
				nCount == 0 ||
				(modifiersArray != null && nCount != modifiersArray.Length) ||
				(abEnablingArray != null && abEnablingArray.Length != nCount)
			) {
				throw ЄArgCheck.ArgumentException();
			}
			foreach (ConsoleKey key in keysArray)
				ЄArgCheck.VerifyEnumValue(key);
			if (modifiersArray != null)
				foreach (ConsoleModifiers modifiers in modifiersArray)
					ЄArgCheck.VerifyEnumValue(modifiers);

			// The search stops at the first matching index. If that entry is disabled the key is
			// rejected, even when a later duplicate entry is enabled.
			object oRes = AcceptKeyCycle(delegate (ConsoleKeyInfo keyInfo) {
				for (int ndx = 0; ndx < keysArray.Length; ndx++) {
					if (keyInfo.Key == ЄArray.GetElement(keysArray, ndx)
						&& (modifiersArray == null && keyInfo.Modifiers == 0 ||
						modifiersArray != null && keyInfo.Modifiers == ЄArray.GetElement(modifiersArray, ndx))
					) {
						if (abEnablingArray != null && !ЄArray.GetElement(abEnablingArray, ndx)) {
							return null;
						}
						return ndx;
					}
				}
				return null;
			}, options);

			return oRes == null ? -1 : (int) oRes;
		}

		#region Customization Aux

		/// <summary>
		/// Range check used by the InputIdlePollingInterval setter through
		/// VerifyInputIdlePollingInterval; the bounds are
		/// RConsole.Int32_InputIdlePollingMinInterval and
		/// RConsole.Int32_InputIdlePollingMaxInterval.
		/// </summary>
		public static bool CheckInputIdlePollingInterval(int nValue) {
			return (ЄOps.Between(nValue,
				RConsole.Int32_InputIdlePollingMinInterval,
				RConsole.Int32_InputIdlePollingMaxInterval
			));
		}

		public static void VerifyInputIdlePollingInterval(int nValue) {
			if ( ! CheckInputIdlePollingInterval(nValue) )
				throw new ArgumentOutOfRangeException(string.Format(RConsole.msg_IncorrectInputIdlePollingInterval, nValue));

		}

		#endregion
		#region Core

		/// <summary>
		/// Loops until the analyzer returns non-null and returns that object unchanged, so each
		/// caller decides what its result type is. SyncObject is held for the whole wait.
		/// </summary>
		private static object AcceptKeyCycle(KeyAnalyzationCallback keyAnalyzationCallback,
			ЄConsoleKeyAcceptanceOptions options) {

			ЄArgCheck.VerifyEnumValue(options);

			lock (SyncObject) {
				// Flushing before the first read keeps keys pressed before the prompt appeared
				// from being accepted.
				if ((options & ЄConsoleKeyAcceptanceOptions.ResetInput) != 0)
					ResetInput();
				for (/**/; ; ) {
					ConsoleKeyInfo keyInfo = ReadKeyForAcceptance(options);
					object oRes = keyAnalyzationCallback(keyInfo);
					if (oRes != null)
						return oRes;
					// ResetInputAfterBeep only takes effect together with BeepOnInapplicable,
					// because the flush happens only after a beep.
					if ((options & ЄConsoleKeyAcceptanceOptions.BeepOnInapplicable) != 0) {
						Beep();
						if ((options & ЄConsoleKeyAcceptanceOptions.ResetInputAfterBeep) != 0) {
							ResetInput();
						}
					}
				}
			}
		}

		/// <summary>
		/// Reads one key through ReadKey, so the idle callback still runs while waiting.
		/// </summary>
		private static ConsoleKeyInfo ReadKeyForAcceptance(ЄConsoleKeyAcceptanceOptions options) {
			ConsoleKeyInfo keyInfo = ReadKey();
			ConsoleModifiers modifiers = keyInfo.Modifiers;
			// Remapping applies only to unmodified keys; a numeric-pad key found at index i of
			// sr_NumPadKeys becomes sr_DigitalKeys[i], and KeyChar is kept.
			if (keyInfo.Modifiers == 0 && (options & ЄConsoleKeyAcceptanceOptions.TreatSoleNumPadAsDigital) != 0) {
				int nIndex = Array.IndexOf(sr_NumPadKeys, keyInfo.Key);
				// Modifiers is 0 on this path, so the Shift, Alt and Control flags passed here are
				// all false.
				if (nIndex >= 0)
					return new ConsoleKeyInfo(keyInfo.KeyChar, sr_DigitalKeys[nIndex],
						(modifiers & ConsoleModifiers.Shift) != 0,
						(modifiers & ConsoleModifiers.Alt) != 0,
						(modifiers & ConsoleModifiers.Control) != 0);
			}
			return keyInfo;

		}

		#endregion
		#endregion
		#region Multi-Color Output

		#region Caption (e.g. for Executor)

		public static void TypeArrowAlignedCaption(string strCaption, int nMaxCaptionLength/* = 0*/) {
			TypeArrowAlignedCaptionEx(strCaption, null, nMaxCaptionLength, null, null, null);
		}

		public static void TypeArrowAlignedCaption(string strCaption, ConsoleColor? captionColor, int nMaxCaptionLength/* = 0*/) {
			TypeArrowAlignedCaptionEx(strCaption, captionColor, nMaxCaptionLength, null, null, null);
		}

		public static void TypeArrowAlignedCaption(string strCaption, int nMaxCaptionLength/* = 0*/, char dashChar) {
			TypeArrowAlignedCaptionEx(strCaption, null, nMaxCaptionLength, dashChar, null, null);
		}

		public static void TypeArrowAlignedCaption(string strCaption, ConsoleColor? captionColor, int nMaxCaptionLength/* = 0*/, char dashChar) {
			TypeArrowAlignedCaptionEx(strCaption, captionColor, nMaxCaptionLength, dashChar, null, null);
		}

		/// <summary>
		/// A null colour or character falls back to the matching ArrowedCaption property, and
		/// strCaption must not be null.
		/// </summary>
		public static void TypeArrowAlignedCaptionEx(string strCaption, 
			ConsoleColor? captionColor, int nMaxCaptionLength/* = 0*/, char? dashChar, char? pointerChar, ConsoleColor? arrowColor) {

			ЄArgCheck.VerifyNotNull(strCaption);

			lock (SyncObject) {
				Type(captionColor ?? ArrowedCaptionColor, strCaption);
				// The dash count is 2 plus how far the caption falls short of nMaxCaptionLength.
				// With caption length 5 and maximum 12 that gives 9 dashes, so the pointers of
				// captions up to 12 chars line up. A longer caption still gets 2 dashes.
				Type(arrowColor ?? ArrowedCaptionArrowColor, " {0}{1} ", new string(dashChar ?? ArrowedCaptionDashChar, 2 + Math.Max(nMaxCaptionLength - strCaption.Length, 0)), pointerChar ?? ArrowedCaptionPointerChar);
			}
		}

		#endregion
		#region Dialog Shortcuts (Strings of Keys Notation)

		public static int Dialog(ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/) {
			return DialogX(keysArray, modifiersArray, null);
		}

		public static int Dialog(ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/,
			ConsoleKey cancelKey, ConsoleModifiers cancelKeyModifiers/* = 0*/) {

			return DialogX(keysArray, modifiersArray, cancelKey, cancelKeyModifiers, null);
		}

		public static int Dialog(ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/,
			bool bEscapeCancellation) {

			return DialogX(keysArray, modifiersArray, bEscapeCancellation, null);
		}

		public static int Dialog(string strCaption/* = null*/, ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/) {
			return DialogX(strCaption, keysArray, modifiersArray, null);
		}

		public static int Dialog(string strCaption/* = null*/, ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/,
			ConsoleKey cancelKey, ConsoleModifiers cancelKeyModifiers/* = 0*/) {

			return DialogX(strCaption, keysArray, modifiersArray, cancelKey, cancelKeyModifiers, null);
		}

		public static int Dialog(string strCaption/* = null*/, ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/,
			bool bEscapeCancellation) {

			return DialogX(strCaption, keysArray, modifiersArray, bEscapeCancellation, null);
		}

		#endregion
		#region Dialog Shortcuts

		public static int Dialog(string strCaption/* = null*/,
			string[] astrItems/* = null*/, ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/) {
			
			return DialogX(strCaption, astrItems, keysArray, modifiersArray, null);
		}

		public static int Dialog(string strCaption/* = null*/,
			string[] astrItems/* = null*/, bool bHasCancelItem, ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/) {

			return DialogX(strCaption, astrItems, bHasCancelItem, keysArray, modifiersArray, null);
		}

		public static int Dialog(string strCaption/* = null*/, string[] astrItems, 
			ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/,
			string strCancelItem, ConsoleKey cancelKey, ConsoleModifiers cancelKeyModifiers/* = 0*/) {

			return DialogX(strCaption, astrItems,
				keysArray, modifiersArray,
				strCancelItem, cancelKey, cancelKeyModifiers, null
			);
		}

		public static int Dialog(string strCaption/* = null*/, string[] astrItems,
			ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/,
			string strEscapeCancellationItem) {

			return DialogX(strCaption, astrItems,
				keysArray, modifiersArray,
				strEscapeCancellationItem, null
			);
		}

		#endregion
		#region Dialog Extended Interface

		/// <summary>
		/// Returns the index of the accepted key. When astrItems is given, the items are listed
		/// under an underlined caption and the chosen key notation is echoed. Without items the
		/// caption only serves as an arrowed prompt and nothing is echoed.
		/// </summary>
		public static int DialogEx(string strCaption/* = null*/,
			string[] astrItems/* = null*/, bool bHasCancelItem, 
			ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/,
			bool[] abEnablingArray/* = null*/
		) {

			ЄArgCheck.VerifyNotNulls(keysArray);

			lock (SyncObject) {
				// An underlined caption is printed only above an item list; without items the
				// caption is typed as the prompt further down instead.
				if (strCaption != null && astrItems != null) {
					PrintDialogCaption(strCaption);
				}
				// Runs even without items, because it also checks the array lengths and builds the
				// key notation strings used for the echo.
				string[] astrKeysPrintItems = PrepareDialogKeysPrintItems(
					keysArray, modifiersArray, astrItems, bHasCancelItem, abEnablingArray
				);
				// With items, only an arrow is typed after the list. Without items, the caption
				// becomes the arrowed prompt on the same line as the cursor.
				if (strCaption != null) {
					if (astrItems != null)
						TypeDialogArrow();
					else
						TypeArrowedDialogPrompt(strCaption);
				}
				int nRes;
				// The dialog always uses DialogKeyAcceptanceOptions, merged with the globals
				// inside AcceptKeyX.
				try {
					nRes = AcceptKeyX(keysArray, modifiersArray,
						DialogKeyAcceptanceOptions, abEnablingArray
					);
				} catch (ЄConsoleInputPollingEscapeException) {
					// A polling escape leaves the cursor after the arrow, so the line is ended
					// before the exception is rethrown, and only when items were listed.
					if (astrItems != null)
						Print();
					throw;
				}
				// The accepted index is also an index into astrKeysPrintItems, since both have one
				// entry per key.
				if (astrItems != null) {
					Print(DialogInputColor, astrKeysPrintItems[nRes]);
				}
				return nRes;

			}
		}

		/// <summary>
		/// Adds a cancel key as an extra last entry and reports it as -1; for example, 3 keys plus
		/// cancel make 4 entries, and pressing cancel yields index 3, returned as -1.
		/// </summary>
		public static int DialogEx(string strCaption/* = null*/,
			string[] astrItems/* = null*/, bool bHasCancelItem,
			ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/,
			string strCancelItem/* = null*/, ConsoleKey cancelKey/* = 0*/, ConsoleModifiers cancelKeyModifiers/* = 0*/,
			bool[] abEnablingArray/* = null*/) {

			// A cancel item text must be given exactly when items are given, so the item list
			// stays as long as the key list after appending.
			if (astrItems == null && strCancelItem != null || astrItems != null && strCancelItem == null) {
				throw ЄArgCheck.ArgumentException();
			}

			// A zero-filled modifier array is needed so the cancel modifiers can be appended at
			// the cancel key's index.
			if (modifiersArray == null) {
				modifiersArray = new ConsoleModifiers[keysArray.Length];
			}

			// The cancel entry goes last in every array so its index is keysArray.Length - 1. Its
			// enabling flag is true, so cancel can never be disabled.
			if (astrItems != null)
				ЄArray.Append(ref astrItems, strCancelItem);
			ЄArray.Append(ref keysArray, cancelKey);
			ЄArray.Append(ref modifiersArray, cancelKeyModifiers);
			if (abEnablingArray != null)
				ЄArray.Append(ref abEnablingArray, true);

			int nRes = DialogEx(strCaption, astrItems, bHasCancelItem, keysArray, modifiersArray, abEnablingArray);
			return nRes != keysArray.Length - 1 ? nRes : -1;

		}

		#region Aux

		// Return value
		//		the key-notation strings, one per key

		private static string[] PrepareDialogKeysPrintItems(ConsoleKey[] keysArray,
			ConsoleModifiers[] modifiersArray/* = null*/, string[] astrItems/* = null*/, bool bHasCancelItem, bool[] abEnablingArray/* = null*/) {

			// Prints nothing when astrItems is null; the strings are still built for the caller's
			// echo.
			ЄArgCheck.VerifyNotNull(keysArray);

			int nCount = keysArray.Length;
			if (
				nCount == 0 ||
				(modifiersArray != null && nCount != modifiersArray.Length) ||
				(astrItems != null && nCount != astrItems.Length) ||
				(abEnablingArray != null && abEnablingArray.Length != nCount)
			) {
				throw ЄArgCheck.ArgumentException();
			}

			string[] astrKeys = new string[nCount];
			for (int ec = 0; ec < nCount; ec++)
				astrKeys[ec] = KeyToString(
					ЄArray.GetElement(keysArray, ec),
					(modifiersArray != null) ? ЄArray.GetElement(modifiersArray, ec) : 0
				);

			// Pads each key notation to the longest one: with notation lengths 1 and 6, the first
			// gets 7 dashes and the second 2, so the item texts start in one column.
			if (astrItems != null) {
				int nMaxLength = ЄString.MaxLength(astrKeys);
				lock (SyncObject) {
					for (int ec = 0; ec < nCount; ec++) {
						ConsoleColor? keyColor = DialogKeyColor;
						// A disabled entry still gets printed, only its key is drawn in
						// DialogKeyDisabledColor.
						if (abEnablingArray != null && !ЄArray.GetElement(abEnablingArray, ec)) {
							keyColor = DialogKeyDisabledColor;
						}
						Type(keyColor, astrKeys[ec]);
						Type(DialogDashColor, " ");
						Type(DialogDashColor, new string(DashChar, 2 + nMaxLength - astrKeys[ec].Length));
						Type(DialogDashColor, " ");
						// With bHasCancelItem the last item is drawn in DialogCancelItemColor, so
						// the cancel entry must already be last in astrItems.
						Print(bHasCancelItem && ec == nCount - 1 ? DialogCancelItemColor : DialogItemColor, ЄArray.GetElement(astrItems, ec));

					}
				}
			}
			return astrKeys;

		}

		// Output
		//		keysArray, modifiersArray and astrItems (with the cancel item appended)
		// Return value
		//		the total number of keys
		
		private static int PrepareToNumberedListDialog(ref string[] astrItems, ЄConsoleDialogListNumeration numeration, 
			string strCancelItem/* = null*/, ConsoleKey cancelKey/* = 0*/, ConsoleModifiers cancelKeyModifiers/* = 0*/,
			out ConsoleKey[] keysArray, out ConsoleModifiers[] modifiersArray) {

			// Numbers the items with digit keys and, when strCancelItem is given, adds the cancel
			// key at the end. astrItems is passed by ref, so the caller receives the list with the
			// cancel item appended.
			ЄArgCheck.VerifyNotNull(astrItems);
			ЄArgCheck.VerifyEnumValue(numeration);
			// Without a cancel item the cancel key and modifiers must both be 0, so a stray cancel
			// key cannot be ignored silently.
			if (strCancelItem != null) {
				ЄArgCheck.VerifyEnumValue(cancelKey);
				ЄArgCheck.VerifyEnumValue(cancelKeyModifiers);
			} else if (cancelKey != 0 || cancelKeyModifiers != 0) {
				throw ЄArgCheck.ArgumentException();
			}

			bool bNormalNumeration = numeration == ЄConsoleDialogListNumeration.Normal;
			bool bHasCancelItem = strCancelItem != null;
			int nItems = astrItems.Length;
			int nKeysTot = bHasCancelItem ? (nItems + 1) : nItems;

			if (nItems == 0)
				throw ЄArgCheck.ArgumentException();

			// Normal numbering reads sr_DigitalKeys at index item+1, so its 9 items reach the same
			// highest index, 9, as 10 items in the other modes.
			if (bNormalNumeration && nItems > 9 || !bNormalNumeration && nItems > 10) {
				throw new ArgumentException(RConsole.msg_TooManyItemsForNumberedListDialog);
			}

			// Number keys are given no modifiers, because new arrays start zeroed.
			keysArray = new ConsoleKey[nKeysTot];
			modifiersArray = new ConsoleModifiers[nKeysTot];

			if (bHasCancelItem) {
				ЄArray.Append(ref astrItems, strCancelItem);
				keysArray[nKeysTot - 1] = cancelKey;
				modifiersArray[nKeysTot - 1] = cancelKeyModifiers;
			}

			for (int ec = 0; ec < nItems; ec++)
				keysArray[ec] = NumListDlgItemIndexToKey(ec, numeration, nItems);

			return nKeysTot;
		}

		/// <summary>
		/// Maps a zero-based item index to a key in sr_DigitalKeys; for 4 items Normal gives
		/// indices 1,2,3,4, StartFromZero 0,1,2,3 and EndWithZero 1,2,3,0.
		/// </summary>
		private static ConsoleKey NumListDlgItemIndexToKey(int nZeroBasedIdx, ЄConsoleDialogListNumeration numeration, int nItems) {
			switch (numeration) {
				case ЄConsoleDialogListNumeration.Normal:
					return sr_DigitalKeys[nZeroBasedIdx + 1];
				case ЄConsoleDialogListNumeration.StartFromZero:
					return sr_DigitalKeys[nZeroBasedIdx];
				case ЄConsoleDialogListNumeration.EndWithZero:
					// Only the last item wraps to index 0; the earlier items shift up by one as in
					// Normal.
					return sr_DigitalKeys[nZeroBasedIdx < (nItems - 1) ? nZeroBasedIdx + 1 : 0];
				default:
					throw new ЄDeadCodeBranchException();
			}
		}

		#endregion
		#endregion
		#endregion
		#region Single-Color Output

		#region Splitters (Horizontal Lines)

		public static void PrintSplitter() {
			PrintSplitterEx(false, false, false, false);
		}

		public static void PrintSplitter(bool bInsertPrecedingBlankLine) {
			PrintSplitterEx(false, false, bInsertPrecedingBlankLine, false);
		}

		public static void PrintSplitter(bool bInsertPrecedingBlankLine, bool bInsertPosteriorBlankLine) {
			PrintSplitterEx(false, false, bInsertPrecedingBlankLine, bInsertPosteriorBlankLine);
		}

		public static void PrintDoubleSplitter() {
			PrintSplitterEx(false, true, false, false);
		}

		public static void PrintDoubleSplitter(bool bInsertPrecedingBlankLine) {
			PrintSplitterEx(false, true, bInsertPrecedingBlankLine, false);
		}

		public static void PrintDoubleSplitter(bool bInsertPrecedingBlankLine, bool bInsertPosteriorBlankLine) {
			PrintSplitterEx(false, true, bInsertPrecedingBlankLine, bInsertPosteriorBlankLine);
		}

		// Shallow

		public static void PrintShallowSplitter() {
			PrintSplitterEx(true, false, false, false);
		}

		public static void PrintShallowSplitter(bool bInsertPrecedingBlankLine) {
			PrintSplitterEx(true, false, bInsertPrecedingBlankLine, false);
		}

		public static void PrintShallowSplitter(bool bInsertPrecedingBlankLine, bool bInsertPosteriorBlankLine) {
			PrintSplitterEx(true, false, bInsertPrecedingBlankLine, bInsertPosteriorBlankLine);
		}

		public static void PrintShallowDoubleSplitter() {
			PrintSplitterEx(true, true, false, false);
		}

		public static void PrintShallowDoubleSplitter(bool bInsertPrecedingBlankLine) {
			PrintSplitterEx(true, true, bInsertPrecedingBlankLine, false);
		}

		public static void PrintShallowDoubleSplitter(bool bInsertPrecedingBlankLine, bool bInsertPosteriorBlankLine) {
			PrintSplitterEx(true, true, bInsertPrecedingBlankLine, bInsertPosteriorBlankLine);
		}

		// Aux

		private static void PrintSplitterEx(bool bShallow, bool bDouble, bool bInsertPrecedingBlankLine,
			bool bInsertPosteriorBlankLine) {

			// Shallow selects the shallow character and colour; double selects the double variant
			// of either character.
			char ch;
			if (bShallow) {
				if (bDouble)
					ch = ShallowDoubleSplitterChar;
				else
					ch = ShallowSplitterChar;
			} else {
				if (bDouble)
					ch = DoubleSplitterChar;
				else
					ch = SplitterChar;
			}

			lock (SyncObject) {
				if (bInsertPrecedingBlankLine)
					Print();
				// Every splitter is WideDecoratorWidthLimit characters wide, whatever the console
				// width.
				Print(bShallow ? ShallowSplitterColor : SplitterColor, new string(ch, WideDecoratorWidthLimit));
				if (bInsertPosteriorBlankLine)
					Print();
			}
		}

		#endregion
		#region Captions (e.g. for messages)

		#region Info Captions

		public static void PrintInfoCaption(string strCaption) {
			PrintInfoCaption(false, strCaption);
		}

		public static void PrintInfoCaption(string strCaptionFmt, params string[] aobParams) {
			PrintInfoCaption(false, strCaptionFmt, aobParams);
		}

		/// <summary>
		/// The underline is as long as the caption but no longer than WideDecoratorWidthLimit; with
		/// a limit of 60, a 75-char caption gets a 60-char underline.
		/// </summary>
		public static void PrintInfoCaption(bool bInsertBlankLine, string strCaption) {
			ЄArgCheck.VerifyNotNull(strCaption);

			lock (SyncObject) {
				Print(bInsertBlankLine, InfoCaptionColor, strCaption);
				Print(InfoCaptionColor, new string(InfoCaptionUnderlineChar, Math.Min(strCaption.Length, WideDecoratorWidthLimit)));
			}
		}

		/// <summary>
		/// Formats with string.Format first, so an invalid format string throws before anything is
		/// printed.
		/// </summary>
		public static void PrintInfoCaption(bool bInsertBlankLine, string strCaptionFmt, params string[] aobParams) {
			PrintInfoCaption(bInsertBlankLine, string.Format(strCaptionFmt, aobParams));
		}

		#endregion
		#region Dialog Captions

		public static void PrintDialogCaption(string strCaption) {
			PrintDialogCaption(false, strCaption);
		}

		public static void PrintDialogCaption(string strCaptionFmt, params string[] aobParams) {
			PrintDialogCaption(false, strCaptionFmt, aobParams);
		}

		/// <summary>
		/// Same layout as the info caption, but drawn in the dialog caption colour and with the
		/// dialog underline character.
		/// </summary>
		public static void PrintDialogCaption(bool bInsertBlankLine, string strCaption) {
			ЄArgCheck.VerifyNotNull(strCaption);

			lock (SyncObject) {
				Print(bInsertBlankLine, DialogCaptionColor, strCaption);
				Print(DialogCaptionColor, new string(DialogCaptionUnderlineChar, Math.Min(strCaption.Length, WideDecoratorWidthLimit)));
			}
		}

		public static void PrintDialogCaption(bool bInsertBlankLine, string strCaptionFmt, params string[] aobParams) {
			PrintDialogCaption(bInsertBlankLine, string.Format(strCaptionFmt, aobParams));
		}

		#endregion
		#endregion
		#region List Dialog

		public static void PrintDialogItems(string[] astrItems, ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/) {
			PrintDialogItemsX(astrItems, keysArray, modifiersArray, null);
		}

		public static void PrintDialogItems(string[] astrItems, bool bHasCancelItem, ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray/* = null*/) {
			PrintDialogItemsX(astrItems, bHasCancelItem, keysArray, modifiersArray, null);
		}

		public static void PrintNumberedListDialogItems(string[] astrItems, ЄConsoleDialogListNumeration numeration, 
			string strCancelItem/* = null*/, ConsoleKey cancelKey/* = 0*/, ConsoleModifiers cancelKeyModifiers/* = 0*/) {

			PrintNumberedListDialogItemsX(astrItems, numeration,
				strCancelItem, cancelKey, cancelKeyModifiers, null
			);
		}

		public static void PrintDialogItemsX(string[] astrItems, ConsoleKey[] keysArray,
			ConsoleModifiers[] modifiersArray/* = null*/, bool[] abEnablingArray/* = null*/) {

			PrintDialogItemsX(astrItems, false, keysArray, modifiersArray, abEnablingArray);
		}

		/// <summary>
		/// Only prints the list; the returned key notation strings are discarded and no key is
		/// read.
		/// </summary>
		public static void PrintDialogItemsX(string[] astrItems, bool bHasCancelItem, ConsoleKey[] keysArray,
			ConsoleModifiers[] modifiersArray/* = null*/, bool[] abEnablingArray/* = null*/) {

			PrepareDialogKeysPrintItems(
				keysArray, modifiersArray, astrItems, bHasCancelItem, abEnablingArray
			);
		}

		/// <summary>
		/// Any abEnablingArray must have one flag per key including the cancel entry, because the
		/// length check counts the appended cancel key.
		/// </summary>
		public static void PrintNumberedListDialogItemsX(string[] astrItems, ЄConsoleDialogListNumeration numeration, 
			string strCancelItem/* = null*/, ConsoleKey cancelKey/* = 0*/, ConsoleModifiers cancelKeyModifiers/* = 0*/,
			bool[] abEnablingArray/* = null*/) {

			// A given cancel item needs a non-zero cancel key; without one, the next step requires
			// the key to be 0.
			if (strCancelItem != null)
				ЄArgCheck.VerifyNotZero(cancelKey);

			ConsoleKey[] keysArray;
			ConsoleModifiers[] modifiersArray;
			// astrItems is replaced here by the list with the cancel item appended, which keeps it
			// aligned with keysArray for printing.
			PrepareToNumberedListDialog(ref astrItems, numeration,
				strCancelItem, cancelKey, cancelKeyModifiers, out keysArray, out modifiersArray
			);
			// The cancel flag is derived from strCancelItem, so the appended last item gets the
			// cancel colour.
			PrintDialogItemsX(astrItems, strCancelItem != null, keysArray, modifiersArray, abEnablingArray);
		}

		#endregion
		#endregion
	}

}
