/*
 * Declares a callback that takes a pressed key's ConsoleKeyInfo and returns any object.
 */
using System;



namespace ElementaryExtensions
{
    public static partial class ЄConsole
    {
        delegate object KeyAnalyzationCallback(ConsoleKeyInfo keyInfo);
    }
}
