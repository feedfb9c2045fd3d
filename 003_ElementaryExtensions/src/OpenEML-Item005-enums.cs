/*
 * Declares combinable console-input flags, each a separate bit, and two callback shapes: one
 * judging an input string, one turning a key with its modifiers into text.
 */
using System;
namespace ElementaryExtensions {

    /// <preliminary>X</preliminary>
    [Flags]
    public enum ЄConsoleInputOptions {
        None = 0,
        IgnoreGlobals = 1 << 0,
        RequireNonEmpty = 1 << 1,
        DisallowCancellation = 1 << 2,
        PasswordMasking = 1 << 3,
        UseParentForegroundColor = 1 << 4,
        UseParentBackgroungColor = 1 << 5,
        UseParentColors = UseParentForegroundColor | UseParentBackgroungColor,
        BeepOnInapplicable = 1 << 6,
        ResetInputAfterBeep = 1 << 7,
        /// <summary>
        /// Default is 64 | 128 = 192, so no other flag is set by default.
        /// </summary>
        Default = BeepOnInapplicable | ResetInputAfterBeep,
    }

    /// <preliminary>X</preliminary>
    public delegate Boolean ЄConsoleInputValidationCallback(String strInput);

    /// <preliminary>X</preliminary>
    public delegate String ЄConsoleKeyToStringCallback(ConsoleKey key, ConsoleModifiers modifiers);

}
