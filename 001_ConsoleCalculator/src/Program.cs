/*
 * An interactive console calculator that chains decimal operations on a running result and keeps a
 * history that can be stepped back. Main configures the process (culture, Ctrl+C handling, sound,
 * mute setting) and calls Program.Run, which shows the logo and key legend and then repeats
 * PerformCalculation until the user chooses to exit. PerformCalculation reads a primary operand,
 * then loops: it reads an operation key through AcceptOperationKey, reads an operand through
 * InputOperand when the operation needs one, and applies it. Each result is appended to a list so
 * the undo key can restore the previous one. Sounds registers a callback on the shared XSound
 * playback hook that maps its three sound objects to beep sequences.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Configuration;
using System.Runtime.InteropServices;
using XHelpers;

namespace ConsoleCalculator
{
	/// <summary>
	/// The member order matters: each value's integer is its index into _OperationCaptions_ and the
	/// key arrays, and the member count (6) is the tag of the repeat entry, with undo at count + 1.
	/// </summary>
	enum CalculationOperation
	{
		Negate,
		Add,
		Subtract,
		Multiply,
		Divide,
		Power,
	}

	internal static class Sounds
	{
		public static readonly XSound
			Startup = new XSound(),
			Exit = new XSound(),
			Back = new XSound();

		private static void Play(bool synchronously, params double[] beeps)
			=> XBeeper.Play(synchronously, beeps);

		static Sounds()
		{
			// The callback returns true only for the three sounds defined here and false for any
			// other sound.
			XSound.PlaySoundCallback = (XSound sound, bool synch) =>
			{
				if (sound == Startup)
				{
					Play(synch, 0.5d, 1d, 1d, 1d, 2d, 1d, 4d, 1d);
				}
				else if (sound == Exit)
				{
					Play(synch, 4d, 1d, 2d, 1d, 1d, 1d, 0.5d, 1d);
				}
				else if (sound == Back)
				{
					Play(synch, 2d, 1d, 1d, 1d);
				}
				else return false;
				return true;
			};
		}
	}

	internal static class Program
	{
		#region Consts:
		private const string _InputPrimaryOperand_Message_ = "Input primary operand";
		private const string _InputOperand_Message_ = "Input operand";
		private const string _PressOperationKey_Message_ = "Press operation key";
		#endregion
		#region Static:
		/// <summary>
		/// Indices 0–5 follow CalculationOperation; index 6 is repeat and index 7 is undo, matching
		/// the tags computed in PerformCalculation.
		/// </summary>
		private static readonly string[] _OperationCaptions_ = new string[]
		{
			"- (invert sign)",
			"+ (plus)",
			"- (minus)",
			"* (multiply by)",
			"/ (divide by)",
			"Power (raise to)",
			"<< Repeat last operation >>",
			"<< One operation back >>",
		};

		/// <summary>
		/// Both key arrays are parallel to _OperationCaptions_. Negate and Subtract share a key and
		/// Multiply and Power share a key; they are told apart only by the Control modifier. The
		/// combined array has 16 entries: main keys at 0–7 and their alternatives at 8–15.
		/// </summary>
		private static readonly ConsoleKey[]
			_MainOperationKeysArray_ = new ConsoleKey[] { ConsoleKey.Subtract, ConsoleKey.Add, ConsoleKey.Subtract, ConsoleKey.Multiply, ConsoleKey.Divide, ConsoleKey.Multiply, ConsoleKey.Enter, ConsoleKey.Backspace },
			_AltOperationKeysArray_ = new ConsoleKey[] { ConsoleKey.OemMinus, ConsoleKey.OemPlus, ConsoleKey.OemMinus, ConsoleKey.D8, ConsoleKey.Oem2, ConsoleKey.D8, ConsoleKey.Enter, ConsoleKey.Backspace },
			_OperationKeysArray_ = _MainOperationKeysArray_.Concatenate(_AltOperationKeysArray_);

		/// <summary>
		/// The main modifiers are concatenated with themselves, so each alternative key needs the
		/// same modifier as its main key, e.g. Control+D8 means Power.
		/// </summary>
		private static readonly ConsoleModifiers[]
			_MainOperationModifiersArray_ = { ConsoleModifiers.Control, 0, 0, 0, 0, ConsoleModifiers.Control, 0, 0 },
			_OperationModifiersArray_ = _MainOperationModifiersArray_.Concatenate(_MainOperationModifiersArray_);

		/// <summary>
		/// The common width used to align every input and result caption.
		/// </summary>
		private static readonly int _MaxInputCaptionLength_ = XString.MaxLength(_InputPrimaryOperand_Message_, _InputOperand_Message_, _PressOperationKey_Message_);
		#endregion

		private static void PrintLogoInformation()
		{
			Console.Clear();
			XConsole.PrintTitleHeader(false, true, "Simple Console Calculator (XHelpers Library) {0} coded by Jordan Sample", XConsole.LongDash);
		}

		private static void PrintHotKeysInfo()
		{
			XConsole.PrintDialogKeysLegend("Keys for operand input:",
				new string[] { "Accept input", "Clear input field" },
				new ConsoleKey[] { ConsoleKey.Enter, ConsoleKey.Backspace },
				new ConsoleModifiers[] { 0, ConsoleModifiers.Control });
			XConsole.PrintDialogKeysLegend(true, "Operation keys (on numeric keyboard, or their alternatives):",
				_OperationCaptions_, _MainOperationKeysArray_, _MainOperationModifiersArray_);
			XConsole.PrintDialogKeysLegend(true, "Everywhere in calculation routine:",
				new string[] { "Abandon (cancel currently active procedure)" },
				new ConsoleKey[] { ConsoleKey.Escape });
		}

		private static void PrintRedefineLastOperation()
			=> XConsole.PrintFaint(true, "<< Redefine the operation: >>");

		private static void ReportErrorRedefineOperand(string message)
		{
			XConsole.ReportError(message);
			XConsole.PrintFaint("<< Redefine the operand: >>");
		}

		private static void ReportErrorRedefineOperand(Exception e)
			=> ReportErrorRedefineOperand(XException.GetErrorMessage(e));

		private static void ReportErrorRedefineOperation(string message)
		{
			XConsole.ReportError(message);
			PrintRedefineLastOperation();
		}

		private static void ReportErrorRedefineOperation(Exception e)
			=> ReportErrorRedefineOperation(XException.GetErrorMessage(e));

		public static void Run()
		{
			PrintLogoInformation();
			// Run throws rather than returning here; Main catches the exception, reports it and
			// sets the exit code.
			if (XProgram.HasEntryPointArguments)
				throw new XAppFailedException("No command line arguments were expected.");
			PrintHotKeysInfo();
			XSound.Play(Sounds.Startup);

			while (true)
			{
				XConsole.PrintDoubleSplitter(true, true);
				PerformCalculation();
				XConsole.PrintDoubleSplitter(true, true);
				XConsole.PrintFeaturedInscription(XConsole.FaintColor, "Calculation has been reset.");
				// The dialog returns the index of the chosen option, so 1 means "Exit from the
				// application".
				if (XConsole.PerformDialog(true, "Confirm proceeding another calculation:",
					new string[] { "New calculation", "Exit from the application" },
					new ConsoleKey[] { ConsoleKey.Enter, ConsoleKey.X },
					new ConsoleModifiers[] { 0, ConsoleModifiers.Alt }) == 1)
				{
					break;
				}
				else
				{
					Console.Clear();
					PrintLogoInformation();
					PrintHotKeysInfo();
				}
			}

			XConsole.Print();
			XConsole.OutputExclamation("Bye! ");
			XConsole.PrintFaint("Good luck!");
			XConsole.PrintTitleFooter(true, "{0} {1} {2}", Assembly.GetExecutingAssembly().GetName().Name, XConsole.LongDash, "OUT");
			XSound.SyncPlay(Sounds.Exit);
		}

		private static void PerformCalculation()
		{
			// -1 means there is no operation that can be repeated; it is reset after a failed
			// operation and after an undo.
			var operationIdx = -1;
			decimal result;
			var operand = 0m;
			string strOperand = null;
			var isAfterUndo = false;
			// results[0] holds the primary operand and each later entry holds the value after one
			// successful operation, so "Result #n" is results.Count - 1.
			var results = new List<decimal>();

			if (!InputOperand(_InputPrimaryOperand_Message_, ConsoleColor.Green, ref strOperand, out result))
				return;
			results.Add(result);

			XConsole.PrintSplitter(true, true);
			while (true)
			{
				// Cleared so each new operation starts with an empty operand field. Within one
				// operation, the text is kept across re-asks so the user can edit it.
				strOperand = null;
				XConsole.OutputArrowAlignedInputPrompt(_PressOperationKey_Message_, _MaxInputCaptionLength_,
					dashChar: XConsole.ArrowedCaptionDashChar);

				int operationTag;
				bool isRepeatOperation = false, isUndoOperation = false;

				while (true)
				{
					operationTag = AcceptOperationKey();
					if (operationTag < 0)
					{
						XConsole.Print();
						if (XConsole.PerformDialog(true, "Confirm calculation termination:", new string[] { "Reset calculation" },
							new ConsoleKey[] { ConsoleKey.Enter }, "Continue calculation") == 0)
						{
							return;
						}

						XConsole.Print();
						break;
					}
					var operationCount = Enum.GetValues(typeof(CalculationOperation)).Length;
					isRepeatOperation = operationTag == operationCount;
					isUndoOperation = operationTag == (operationCount + 1);

					// && binds tighter than ||. Repeat is rejected when no operation has been set
					// yet, and undo is rejected when only the primary operand is left; both play
					// the disabled sound and wait for another key.
					if (isRepeatOperation && operationIdx < 0 || isUndoOperation && results.Count <= 1)
						XSound.PlayDisabled();
					else
						break;
				}
				// Reached when termination was declined, so the operation prompt is shown again.
				if (operationTag < 0) continue;

				if (isUndoOperation)
				{
					XConsole.PrintExpressive(_OperationCaptions_[operationTag]);
				}
				else
				{
					if (!isRepeatOperation) operationIdx = operationTag;

					XConsole.PrintExpressive(_OperationCaptions_[operationIdx]);
					var isAskOperand = operationIdx != (int)CalculationOperation.Negate;
					var isOperationFailed = false;
					if (isAskOperand && isRepeatOperation)
					{
						XConsole.OutputArrowAlignedInputPrompt(_InputOperand_Message_, _MaxInputCaptionLength_, dashChar: '-');
						XConsole.Print(operand.ToString("G", NumberFormatInfo.InvariantInfo));
					}

					while (true)
					{
						// When operand input is abandoned, the operation is discarded and
						// operationIdx is set to -1, which makes repeat unavailable.
						if (isAskOperand && !isRepeatOperation && !InputOperand(_InputOperand_Message_, ref strOperand, out operand))
						{
							PrintRedefineLastOperation();
							operationIdx = -1;
							isOperationFailed = true;
							break;
						}

						try
						{
							switch ((CalculationOperation)operationIdx)
							{
								case CalculationOperation.Negate:
									result = -result;
									break;
								case CalculationOperation.Add:
									result += operand;
									break;
								case CalculationOperation.Subtract:
									result -= operand;
									break;
								case CalculationOperation.Multiply:
									result *= operand;
									break;
								case CalculationOperation.Divide:
									result /= operand;
									break;
								case CalculationOperation.Power:
									// The power is computed in double. Casting a NaN, infinite or
									// out-of-range double back to decimal throws
									// OverflowException, which the catch below handles.
									result = (decimal)Math.Pow((double)result, (double)operand);
									break;
								default:
									throw new XDeadCodeBranchException();
							}
							break;
						}
						catch (ArithmeticException e)
						{
							var message = string.Format("Can't perform the operation: {0}", e.Message);
							if (isAskOperand && !isRepeatOperation)
							{
								ReportErrorRedefineOperand(message);
								continue;
							}
							else
							{
								ReportErrorRedefineOperation(message);
								operationIdx = -1;
								isOperationFailed = true;
								break;
							}
						}
					}
					if (isOperationFailed) continue;
				}

				if (isUndoOperation)
				{
					// Undo is only allowed when at least two entries exist, so after removing one
					// entry the list still holds an entry to restore.
					results.RemoveAt(results.Count - 1);
					result = results[results.Count - 1];
					if (operationIdx != -1) XConsole.PrintShallowSplitter(true, true);
					operationIdx = -1;
					isAfterUndo = true;
					XSound.Play(Sounds.Back);
				}
				else
				{
					if (isAfterUndo) XConsole.PrintShallowSplitter(true, true);
					results.Add(result);
					isAfterUndo = false;
					XSound.PlaySuccess();
				}

				XConsole.OutputArrowAlignedCaption(string.Format("Result #{0}", results.Count - 1), ConsoleColor.DarkGray, _MaxInputCaptionLength_, '-', null, XConsole.SuccessColor);
				XConsole.PrintExclamation(result);
				// Undoing back to the primary operand closes the section with a splitter.
				if (isUndoOperation && results.Count == 1) XConsole.PrintSplitter(true);
				XConsole.Print();
			}
		}

		private static bool InputOperand(string caption, [Optional] ref string strOperand, out decimal operand)
			=> InputOperand(caption, XConsole.InputCaptionColor, ref strOperand, out operand);
		private static bool InputOperand(string caption, ConsoleColor? captionColor, [Optional] ref string operandString, out decimal operand)
		{
			// The loop keeps asking while the input call reports accepted text. Text that passes
			// ValidateInput but fails to parse, such as an overflowing value, is reported and
			// offered again. When the input call returns false, the operand is zeroed and false is
			// returned.
			while (XConsole.InputStringModify(caption, captionColor, _MaxInputCaptionLength_, ref operandString,
					options: XConsoleInputOptions.Trim, validationCallback: ValidateInput))
			{
				if (XDecimal.TryParseInvariant(operandString, out operand, out var overflowException)) return true;
				ReportErrorRedefineOperand(overflowException);
			}
			operand = 0m;
			return false;
		}

		/// <summary>
		/// Only digits and '.' pass, so a sign cannot be typed; negative values come from the
		/// negate operation. An empty string passes because the loop does not run.
		/// </summary>
		private static bool ValidateInput(string inputStr)
		{
			char ch;
			for (int i = 0; i < inputStr.Length; ++i)
				if (!(XOps.IsBetween(ch = inputStr[i], '0', '9') || ch == '.'))
					return false;
			return true;
		}

		private static int AcceptOperationKey()
		{
			// Escape is appended at index 16 with no modifier. Because
			// _OperationModifiersArray_.Length is 16, that index maps to -1 (abandon). Any other
			// index is taken modulo 8, so an alternative key such as Oem2 at 12 becomes 4, Divide.
			var operationIndex = XConsole.AcceptInputKey(_OperationKeysArray_.Append(ConsoleKey.Escape), _OperationModifiersArray_.Append(default(ConsoleModifiers)));
			return ((operationIndex == _OperationModifiersArray_.Length) ? -1 : operationIndex % _MainOperationKeysArray_.Length);
		}
	}

	public static class Startup
	{
		public static int Main(string[] args)
		{
			XHelpersLibrary.Initialize();
			XProgram.SpecifyMainThread();
			XProgram.SpecifyInteractsWithDesktop(true);
			XFatalError.Flags = XFatalErrorFlags.UnhandledExceptionEvent | XFatalErrorFlags.NonCatchableException | XFatalErrorFlags.AccessViolationException | XFatalErrorFlags.StackOverflowException;
			// The invariant culture matches the invariant formatting and parsing used for
			// operands, where '.' is the decimal separator.
			Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
			// Ctrl+C is delivered as key input rather than as a process signal.
			XConsole.HandlesCancelEvent = Console.TreatControlCAsInput = true;

			XSound.Initialize();
			if (XAssembly.IsEntryAssembly())
				Console.Title = string.Format("{0} {1} {2}", XProgram.SimpleName, '—', "based on XHelpers Library (Freeware)");

			// Sound is muted only when the "Mute" app setting is exactly "1"; any other value or a
			// missing key leaves it enabled.
			XSound.IsMute = ConfigurationManager.AppSettings["Mute"] == "1";

			try
			{
				Program.Run();
			}
			catch (XAppFailedException fai)
			{
				if (fai != null) XConsole.ReportError(fai);
				else XConsole.PrintExpressive(fai.Message);
				XConsole.PerformExitionDialog(true);
				// The exception's exit code becomes the process exit code, which is returned
				// through PrepareToExit below.
				XProgram.ExitCode = fai.ExitCode;
			}

			XConsole.PrintOperation(true, "Exiting from the program");

			return XProgram.PrepareToExit();
		}
	}
}
