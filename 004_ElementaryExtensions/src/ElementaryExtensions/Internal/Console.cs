using System;
using ElementaryExtensions.Auxiliary;
using Microsoft.VisualC;
using Microsoft.Win32.SafeHandles;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Permissions;

namespace ElementaryExtensions.Internal
{
    internal class Console
    {
        private Console()
        {
        }
        /// <summary>
        /// Runs once, before any member of this class is first used, so Library.Access always comes
        /// first.
        /// </summary>
        static Console()
        {
            ElementaryExtensions.Internal.Library.Access();
        }

        /// <summary>
        /// A terminal on both ends, with a non-zero width.
        /// </summary>
        public static bool IsInVisualMode
        {
            // Redirected input, redirected output or a zero buffer width each make this false.
            get { return !System.Console.IsInputRedirected && !System.Console.IsOutputRedirected && System.Console.BufferWidth > 0; }
        }

        /// <summary>
        /// The character is shown as itself: not a control character, and the console's output encoding holds it.
        /// </summary>
        public static bool IsCharDisplayable(char ch)
        {
            // A lone surrogate half cannot be encoded by itself, so it is rejected before the
            // round trip.
            if (char.IsControl(ch) || char.IsSurrogate(ch))
                return false;
            System.Text.Encoding encoding = System.Console.OutputEncoding;
            // Round trip through the output encoding. A character the encoding lacks comes back as
            // something else, so the comparison fails.
            return encoding.GetString(encoding.GetBytes(new char[] { ch })) == ch.ToString();
        }

        /// <summary>
        /// Translates a key character read from the console (in the console's input encoding) to Unicode.
        /// </summary>
        public static bool TryTranslateKeyCharToUnicode(char keyChar, out char chUnicode)
        {
            chUnicode = keyChar;
            // '\0' counts as no character. Any other character passes through unchanged.
            return keyChar != '\0';
        }
    }
}
