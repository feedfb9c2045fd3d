using System.Globalization;

namespace XHelpers
{
    /// <summary>
    /// Culture helpers.
    /// </summary>
    public static class XCultureInfo
    {
        static XCultureInfo() { Library.Access(); }

        /// <summary>
        /// Gets the neutral culture (the language without a region) of the current UI culture.
        /// </summary>
        public static CultureInfo CurrentUINeutralCulture
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                while (!culture.IsNeutralCulture && !culture.Equals(CultureInfo.InvariantCulture))
                    culture = culture.Parent;
                return culture;
            }
        }
    }

    /// <summary>
    /// Character helpers.
    /// </summary>
    public static class XChar
    {
        static XChar() { Library.Access(); }

        /// <summary>
        /// Checks whether the character is a letter of the native (Russian) alphabet.
        /// </summary>
        public static bool IsNativeLetter(char ch)
        {
            return XOps.IsBetween(ch, 'А', 'я') || ch == 'Ё' || ch == 'ё';
        }
    }

    /// <summary>
    /// Stack trace helpers.
    /// </summary>
    public static class XStackTrace
    {
        static XStackTrace() { Library.Access(); }

        /// <summary>
        /// Gets the text of a stack trace (an empty string for null).
        /// </summary>
        public static string GetText(System.Diagnostics.StackTrace stackTrace)
        {
            return stackTrace != null ? stackTrace.ToString().TrimEnd() : "";
        }
    }
}
