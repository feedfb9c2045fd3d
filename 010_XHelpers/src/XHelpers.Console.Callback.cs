/*
 * Delegate signatures for console input hooks. Three return bool; one maps a key, with optional
 * modifiers, to a string.
 */
namespace XHelpers {
	#region Delegates

	public delegate bool XAcceptConsoleInputKeyCallback(System.ConsoleKeyInfo keyInfo);
	public delegate bool XConsoleInputIdlePollingCallback();
	public delegate string XConsoleKeyToStringCallback(System.ConsoleKey key, [System.Runtime.InteropServices.Optional] System.ConsoleModifiers modifiers);
	public delegate bool XValidateConsoleInputCallback(string str);

	#endregion
}
