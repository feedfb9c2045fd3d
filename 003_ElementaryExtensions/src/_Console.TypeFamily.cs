/*
 * Gives each tone (faint, expressive, important, exclamation, information, warning, error,
 * success) three overloads that pass that tone's colour member, together with the content, to the
 * matching Type overload. The object, string and format-plus-arguments forms mirror one another,
 * so callers choose a tone by method name instead of passing a colour. All writing, formatting and
 * colour handling happens inside Type.
 */
using System;
using ElementaryExtensions.Properties;



namespace ElementaryExtensions
{
    public static partial class ЄConsole
    {
        #region // КомфТипизация по типу

        /// <summary>
        /// A string argument binds to the string overload rather than this object one, and a string
        /// followed by extra arguments binds to the format overload, so which Type overload runs
        /// depends on the argument types the compiler sees.
        /// </summary>
        public static void TypeFaint(object obj) { Type(FaintColor, obj); }
        public static void TypeFaint(string str) { Type(FaintColor, str); }
        /// <summary>
        /// The params array lets callers write TypeFaint("{0} of {1}", 3, 10); the format string
        /// and arguments go through unchanged, so any formatting rules are whatever Type applies.
        /// </summary>
        public static void TypeFaint(string strFormat, params object[] aobParams) { Type(FaintColor, strFormat, aobParams); }

        public static void TypeExpressive(object obj) { Type(ExpressiveColor, obj); }
        public static void TypeExpressive(string str) { Type(ExpressiveColor, str); }
        public static void TypeExpressive(string strFormat, params object[] aobParams) { Type(ExpressiveColor, strFormat, aobParams); }

        public static void TypeImportant(object obj) { Type(ImportantColor, obj); }
        public static void TypeImportant(string str) { Type(ImportantColor, str); }
        public static void TypeImportant(string strFormat, params object[] aobParams) { Type(ImportantColor, strFormat, aobParams); }

        public static void TypeExclamation(object obj) { Type(ExclamationColor, obj); }
        public static void TypeExclamation(string str) { Type(ExclamationColor, str); }
        public static void TypeExclamation(string strFormat, params object[] aobParams) { Type(ExclamationColor, strFormat, aobParams); }

        public static void TypeInformation(object obj) { Type(InformationColor, obj); }
        public static void TypeInformation(string str) { Type(InformationColor, str); }
        public static void TypeInformation(string strFormat, params object[] aobParams) { Type(InformationColor, strFormat, aobParams); }

        public static void TypeWarning(object obj) { Type(WarningColor, obj); }
        public static void TypeWarning(string str) { Type(WarningColor, str); }
        public static void TypeWarning(string strFormat, params object[] aobParams) { Type(WarningColor, strFormat, aobParams); }

        public static void TypeError(object obj) { Type(ErrorColor, obj); }
        public static void TypeError(string str) { Type(ErrorColor, str); }
        public static void TypeError(string strFormat, params object[] aobParams) { Type(ErrorColor, strFormat, aobParams); }

        public static void TypeSuccess(object obj) { Type(SuccessColor, obj); }
        public static void TypeSuccess(string str) { Type(SuccessColor, str); }
        public static void TypeSuccess(string strFormat, params object[] aobParams) { Type(SuccessColor, strFormat, aobParams); }

        #endregion
    }
}
