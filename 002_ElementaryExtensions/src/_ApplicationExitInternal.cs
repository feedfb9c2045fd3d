/*
 * Tracks the exit code under its own lock. OverwriteExitCode lets ExitCodeOverwritingCallback
 * decide whether a value replaces the current one. SetExitCode stores it, copying it to
 * Environment.ExitCode only in the default app domain.
 */
#region Using Directives

using System;
using System.Security.Permissions;

#endregion



namespace ElementaryExtensions
{
partial class ЄApplication
	{

	internal static void Access() {
		}



	private static readonly Object sr_obExitSyncObject = new Object();
	private static int s_nExitCode = DefaultExitCode_Success;

	public static int ExitCode { get { lock(sr_obExitSyncObject) return s_nExitCode; } }

	public static bool OverwriteExitCode(int nValue) {
		lock(sr_obExitSyncObject) {
			var obCallback = ExitCodeOverwritingCallback;
			// Returns true whenever the callback accepts, even for an equal value that SetExitCode
			// leaves unchanged.
			if( (obCallback != null && obCallback(s_nExitCode, nValue))
			 || (obCallback == null && nValue != s_nExitCode)
			  ) {
				SetExitCode(nValue);
				return true;
				}
			return false;
			}
		}

	public static bool OverwriteExitCode(int nValue, bool bIgnoreOverwritingRule) {
		if(!bIgnoreOverwritingRule)
				return OverwriteExitCode(nValue);
			else
				return SetExitCode(nValue);
		}

	/// <summary>
	/// Collects garbage and waits for finalizers first, so exit-code changes made by finalizers
	/// running now show in the returned value.
	/// </summary>
	public static int PrepareForExit() {
		GC.Collect();
		GC.WaitForPendingFinalizers();
		return ExitCode;
		}

	private static bool SetExitCode(int nValue) {
		lock(sr_obExitSyncObject) {
			if(nValue == s_nExitCode) return false;
			s_nExitCode = nValue;
			if(ЄAppDomain.IsDefaultAppDomain)
					System.Environment.ExitCode = s_nExitCode;
			return true;
			}
		}



	public class RuntimeParameters: ЄIRuntimeParameters, ICloneable
		{

		public ЄApplicationType
			ApplicationType;
		public String
			EntryModuleName;
		public String[]
			EntryPointArguments;
		public int
			SuccessExitCode,
			FailureExitCode;
		public ЄAppExitCodeOverwritingCallback
			ExitCodeOverwritingCallback;

		public RuntimeParameters() {
			EntryModuleName = EntryModuleName_Initial;
			if(ЄAppDomain.IsDefaultAppDomain && ЄLibrary.IsInFullFunctionalMode) {
				EntryPointArguments = EnvironmentHelpers.CommandLineArguments;
				}
			SuccessExitCode = DefaultExitCode_Success;
			FailureExitCode = DefaultExitCode_Failure;
			// Default rule: from a non-negative code, accept a larger one or any negative one;
			// from a negative code, accept only a more negative one. For example, 0 to 1 yes, 1 to
			// 0 no, 1 to -2 yes, -2 to -1 no.
			ExitCodeOverwritingCallback = 
				(nOldValue, nNewValue) =>
					nOldValue >= 0 ? ( nNewValue > nOldValue || nNewValue < 0 ) : ( nNewValue < nOldValue )
				;
			}

		/// <summary>
		/// Shallow copy: clones share the same EntryPointArguments array and callback delegate.
		/// </summary>
		public Object Clone() { return MemberwiseClone(); }

		public void Verify() { }

		}



	public static RuntimeParameters GetExpectedParameters()
		{ return ЄRuntimeParametersAltering.GetExpectedParameters<RuntimeParameters>(sr_Settings); }
	}
}
