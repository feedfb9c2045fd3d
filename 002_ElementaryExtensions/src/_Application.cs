/*
 * Keeps process-wide application identity and settings. The static constructor captures the entry
 * module name. In full functional mode it also captures the module's full path, its directory and
 * the startup working directory, and these never change afterwards. Mutable settings live in a
 * RuntimeParameters container. Getters read its Current instance under
 * ЄRuntimeParametersAltering.SyncObject, and setters hand SetterWrapper a lambda that writes the
 * Altering instance.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Security.Permissions;
using ElementaryExtensions.Properties;

#endregion



namespace ElementaryExtensions
{
public static partial class ЄApplication
	{
	public const int DefaultExitCode_Success = 0;
	public const int DefaultExitCode_Failure = 1;



	internal static readonly String
		EntryModuleName_Initial;
	private static readonly ЄRuntimeParametersContainer<RuntimeParameters>
		sr_Settings;
	private static readonly String
		sr_strEntryModuleFullName,
		sr_strEntryModuleDirectory,
		sr_strStartupDirectory;



static ЄApplication() {
	ЄLibrary.Access();
	sr_Settings = new ЄRuntimeParametersContainer<RuntimeParameters>();
	Assembly obEntryAssembly = Assembly.GetEntryAssembly();
	// GetEntryAssembly returns null when the process has no managed entry assembly. In that case
	// the name comes from the process main module, but only in full functional mode; otherwise it
	// stays null and IsNameAvailable is false.
	if(obEntryAssembly != null) {
		Module obEntryModule = obEntryAssembly.ManifestModule;
		EntryModuleName_Initial = obEntryModule.Name;
		if(ЄLibrary.IsInFullFunctionalMode) {
			sr_strEntryModuleFullName = obEntryModule.FullyQualifiedName;
			}
		}
	else if(ЄLibrary.IsInFullFunctionalMode) {
		EntryModuleName_Initial = ProcessHelpers.MainModuleName;
		sr_strEntryModuleFullName = ProcessHelpers.MainModuleFullName;
		}
	// Writes the computed name into the current parameters explicitly, so they hold it whether or
	// not the container built them before EntryModuleName_Initial was assigned.
	lock(ЄRuntimeParametersAltering.SyncObject) sr_Settings.Current.EntryModuleName = EntryModuleName_Initial;
	if(ЄLibrary.IsInFullFunctionalMode) {
		// Outside full functional mode these paths stay null, and their getters demand that mode
		// before returning them.
		sr_strEntryModuleDirectory = Path.GetDirectoryName(sr_strEntryModuleFullName);
		sr_strStartupDirectory = Directory.GetCurrentDirectory();
		}
	}



/// <summary>
/// Strips the extension from EntryModuleName, so "Tool.exe" gives "Tool", and throws rather than
/// returning null when no name is set.
/// </summary>
public static String Name
	{
	get { // PROP
		if(!IsNameAvailable) {
			throw new System.InvalidOperationException(RApplication.msg_AppNameNotAvailable);
			}
		return Path.GetFileNameWithoutExtension(EntryModuleName);
		} // PROP
	}

public static bool IsNameAvailable
	{
	get { // PROP
		lock(ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.EntryModuleName != null;
		} // PROP
	}

public static int EntryPointArgumentsCount
	{
	get { // PROP
		lock(ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.EntryPointArguments.Length;
		} // PROP
	}



/// <summary>
/// Returns ЄArray.Clone of the stored array, not the array itself, and throws
/// InvalidOperationException when no arguments were captured or set.
/// </summary>
public static String[] GetEntryPointArguments() {
	lock(ЄRuntimeParametersAltering.SyncObject) return ЄArray.Clone(EntryPointArgumentsArray);
	}

/// <summary>
/// Throws InvalidOperationException when no arguments are set, and the array's own index exception
/// when nIdx is below 0 or not below the count.
/// </summary>
public static String GetEntryPointArgument(int nIdx) {
	lock(ЄRuntimeParametersAltering.SyncObject) return EntryPointArgumentsArray[nIdx];
	}



public static String EntryModuleFullName
	{ [SecurityPermission(SecurityAction.Demand, Unrestricted = true)] get { ЄLibrary.DemandFullFunctionalMode(); return sr_strEntryModuleFullName; } }

public static String EntryModuleDirectory
	{ [SecurityPermission(SecurityAction.Demand, Unrestricted = true)] get { ЄLibrary.DemandFullFunctionalMode(); return sr_strEntryModuleDirectory; } }

public static String StartupDirectory
	{ [SecurityPermission(SecurityAction.Demand, Unrestricted = true)] get { ЄLibrary.DemandFullFunctionalMode(); return sr_strStartupDirectory; } }



/// <summary>
/// Unlike EntryModuleName it never throws, falling back to RApplication.str_ProcessUnmanagedModule
/// when no name is set.
/// </summary>
internal static String ExeName
	{
	get { // PROP
		lock(ЄRuntimeParametersAltering.SyncObject)
			return sr_Settings.Current.EntryModuleName ?? RApplication.str_ProcessUnmanagedModule;
		} // PROP
	}

public static String IdentityCaption
	{
	get { // PROP
		return !ЄLibrary.IsInFullFunctionalMode || !IsNameAvailable
			? ExeName
			: String.Format(RApplication.fmt_ExeNameAndProcessId, EntryModuleName, ProcessHelpers.Id)
		; } // PROP
	}



public static bool IsGUIApplication { get { return ApplicationType == ЄApplicationType.GUI; } }
public static bool IsConsoleApplication { get { return ApplicationType == ЄApplicationType.Console; } }
public static bool IsService { get { return ApplicationType == ЄApplicationType.Service; } }

[DefaultValue(ЄApplicationType.Unspecified)]
public static ЄApplicationType
	ApplicationType
	{
	get { lock(ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.ApplicationType; }
	set { sr_Settings.SetterWrapper(() => { sr_Settings.Altering.ApplicationType = value; }); }
	}



public static String EntryModuleName
	{
	get { // PROP
		lock(ЄRuntimeParametersAltering.SyncObject) {
			String strResult = sr_Settings.Current.EntryModuleName;
			if(strResult == null) {
				throw new System.InvalidOperationException(RApplication.msg_EntryModuleNameNotAvailable);
				}
			return strResult;
			}
		} // PROP
	set { sr_Settings.SetterWrapper(() => { sr_Settings.Altering.EntryModuleName = value; }); }
	}

public static String[]
	EntryPointArguments
	{ set { sr_Settings.SetterWrapper(() => { sr_Settings.Altering.EntryPointArguments = ЄArray.Clone(value); }); } }

/// <summary>
/// Takes no lock itself; its callers already hold ЄRuntimeParametersAltering.SyncObject. Null means
/// the arguments were neither set nor captured at startup, and capture happens only in the default
/// app domain in full functional mode.
/// </summary>
private static String[] EntryPointArgumentsArray
	{
	get { // PROP
		String[] aobResult = sr_Settings.Current.EntryPointArguments;
		if(aobResult == null) {
			throw new System.InvalidOperationException(RApplication.msg_EntryPointArgsNotAvailable);
			}
		return aobResult;
		} // PROP
	}



[DefaultValue(DefaultExitCode_Success)]
public static int
	SuccessExitCode
	{
	get { lock(ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.SuccessExitCode; }
	set { sr_Settings.SetterWrapper(() => { sr_Settings.Altering.SuccessExitCode = value; }); }
	}

[DefaultValue(DefaultExitCode_Failure)]
public static int
	FailureExitCode
	{
	get { lock(ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.FailureExitCode; }
	set { sr_Settings.SetterWrapper(() => { sr_Settings.Altering.FailureExitCode = value; }); }
	}

/// <summary>
/// OverwriteExitCode consults this to decide whether a new exit code may replace the current one;
/// when it is null, any different value is accepted.
/// </summary>
public static ЄAppExitCodeOverwritingCallback
	ExitCodeOverwritingCallback
	{
	get { lock(ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.ExitCodeOverwritingCallback; }
	set { sr_Settings.SetterWrapper(() => { sr_Settings.Altering.ExitCodeOverwritingCallback = value; }); }
	}

}
}
