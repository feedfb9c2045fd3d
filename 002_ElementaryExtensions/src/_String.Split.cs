/*
 * Splits strings on a set of separator characters, compares strings ordinally or with the
 * invariant culture, finds a string in an array, and converts between strings and char arrays.
 * Every Split overload ends in the one taking a char array and options; a null separator array
 * means splitting on whitespace, and overloads without options use TrimElement. Equal, IsOneOf and
 * IndexOf all build on CompareOrdinal, and IndexOf_Strict turns a miss into an exception.
 * ToCharArray links the string-separator overloads of Split to the array one, keeping null as null
 * so it still means whitespace.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace ElementaryExtensions
{
    public static partial class ЄString
    {
        ////////////////////////////////////////////////////
        // Split() methods group
        ////////////////////////////////////////////////////

        /// <exception cref="ЄArgNullException">str parameter is null reference.</exception>
        public static string[] Split(string str)
        {
            // The (char[]) null cast picks the char-array overload, and a null array selects
            // whitespace splitting.
            return Split(str, (char[]) null);
        }

        /// <exception cref="ЄArgNullException">str parameter is null reference.</exception>
        /// <exception cref="ЄArgEnumException">options parameter is an invalid enum value.</exception>
        public static string[] Split(string str, ЄStringSplitOptions options)
        {
            return Split(str, (char[]) null, options);
        }

        /// <exception cref="ЄArgNullException">str parameter is null reference.</exception>
        public static string[] Split(string str, char chSeparator)
        {
            return Split(str, new char[] {chSeparator});
        }

        /// <exception cref="ЄArgNullException">str parameter is null reference.</exception>
        /// <exception cref="ЄArgEnumException">options parameter is an invalid enum value.</exception>
        public static string[] Split(string str, char chSeparator, ЄStringSplitOptions options)
        {
            return Split(str, new char[] {chSeparator}, options);
        }

        /// <exception cref="ЄArgNullException">str parameter is null reference.</exception>
        public static string[] Split(string str, [Optional] string strSeparators)
        {
            // A null string stays null and means whitespace; an empty string becomes an empty
            // array that matches no character, so str comes back as one element.
            return Split(str, ToCharArray(strSeparators));
        }

        /// <exception cref="ЄArgNullException">str parameter is null reference.</exception>
        /// <exception cref="ЄArgEnumException">options parameter is an invalid enum value.</exception>
        public static string[] Split(string str, [Optional] string strSeparators, ЄStringSplitOptions options)
        {
            return Split(str, ToCharArray(strSeparators), options);
        }

        /// <exception cref="ЄArgNullException">str parameter is null reference.</exception>
        public static string[] Split(string str, [Optional] char[] achSeparators)
        {
            // TrimElement is the default when no options are given.
            return Split(str, achSeparators, ЄStringSplitOptions.TrimElement);
        }

        /// <exception cref="ЄArgNullException">str parameter is null reference.</exception>
        /// <exception cref="ЄArgEnumException">options parameter is an invalid enum value.</exception>
        public static string[] Split(string str, [Optional] char[] achSeparators, ЄStringSplitOptions options)
        {
            ЄArgCheck.VerifyNotNull(str);
            ЄArgCheck.VerifyEnumValue(options);

            List<string> secRes = new List<string>();
            // Each pass of the outer loop gathers one element; the inner loop shares j, stops with
            // j on a separator, and the outer ++j steps past it. If the inner loop reaches the
            // end, j becomes n+1 and both loops finish.
            for (int j = 0, n = str.Length; j < n; ++j)
            {
                StringBuilder strcbItem = new StringBuilder();
                bool boolSeparatorReached = false;
                char ch;
                for (; j < n; ++j)
                {
                    ch = str[j];
                    // When a separator array is given, whitespace is an ordinary character unless
                    // it is listed in the array.
                    if (achSeparators != null && ЄArray.Contains(achSeparators, ch)
                        || achSeparators == null && Char.IsWhiteSpace(ch))
                    {
                        boolSeparatorReached = true;
                        break;
                    }
                    strcbItem.Append(ch);
                }

                string resItem = strcbItem.ToString();
                // Trimming is decided per flag, so either end, both ends or neither end is
                // trimmed.
                if ((options & ЄStringSplitOptions.TrimElementStart) != 0 && (options & ЄStringSplitOptions.TrimElementEnd) != 0)
                    resItem = resItem.Trim();
                else if ((options & ЄStringSplitOptions.TrimElementStart) != 0)
                    resItem = resItem.TrimStart();
                else if ((options & ЄStringSplitOptions.TrimElementEnd) != 0)
                    resItem = resItem.TrimEnd();
                // Empty elements, including ones made empty by trimming, are dropped only with
                // RemoveEmptyEntries.
                if (resItem != "" || (options & ЄStringSplitOptions.RemoveEmptyEntries) == 0)
                    secRes.Add(resItem);

                // A separator in the last position adds a final empty element: "a,,b," split on
                // ',' gives "a", "", "b", "", or "a", "b" with RemoveEmptyEntries.
                if (j == n - 1)
                    if (boolSeparatorReached && (options & ЄStringSplitOptions.RemoveEmptyEntries) == 0)
                        secRes.Add("");
            }
            // Reached only with no elements at all; without RemoveEmptyEntries that happens only
            // for an empty str, so TreatEmptyInputAsElement then yields one "", and
            // AlwaysReturnNonEmptyArray yields it in every case.
            if (secRes.Count == 0)
                if ((options & ЄStringSplitOptions.AlwaysReturnNonEmptyArray) != 0/*always*/
                    || (options & ЄStringSplitOptions.TreatEmptyInputAsElement) != 0 && (options & ЄStringSplitOptions.RemoveEmptyEntries) == 0)
                    secRes.Add("");
            return secRes.ToArray();
        }

        ////////////////////////////////////////////////////
        // Comparing* methods
        ////////////////////////////////////////////////////

        public static bool Equal(string str_1, string str_2)
        {
            return Equal(str_1, str_2, false);
        }

        public static bool Equal(string str_1, string str_2, bool bIgnoreCase)
        {
            // Ordinal equality through String.Compare: two nulls are equal, and null never equals
            // a string, not even "".
            return CompareOrdinal(str_1, str_2, bIgnoreCase) == 0;
        }

        public static int CompareOrdinal(string str_1, string str_2)
        {
            return CompareOrdinal(str_1, str_2, false);
        }

        public static int CompareOrdinal(string str_1, string str_2, bool bIgnoreCase)
        {
            // String.Compare orders null before any string, so null arguments do not throw here.
            return String.Compare(str_1, str_2, bIgnoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
        }

        public static int CompareInvariant(string str_1, string str_2)
        {
            return CompareInvariant(str_1, str_2, false);
        }

        public static int CompareInvariant(string str_1, string str_2, bool bIgnoreCase)
        {
            // Culture-aware invariant comparison, so ordering can differ from CompareOrdinal:
            // invariant puts "a" before "B", while ordinal puts "B" first.
            return String.Compare(str_1, str_2, bIgnoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture);
        }

        ////////////////////////////////////////////////////
        // Members* methods
        ////////////////////////////////////////////////////

        public static bool IsOneOf(string str, params string[] astr)
        {
            return IsOneOf(str, astr, false);
        }

        public static bool IsOneOf(string str, string[] astr, bool bIgnoreCase)
        {
            // True when IndexOf's result is a valid index of astr, as judged by
            // ЄArray.IsIndexInValidRange.
            return ЄArray.IsIndexInValidRange(astr, IndexOf(str, astr, bIgnoreCase));
        }

        public static int IndexOf(string str, params string[] astr)
        {
            return IndexOf(str, astr, false);
        }

        /// <summary>
        /// Searches the array for the specified string using ordinal comparison.<br/>
        /// </summary>
        public static int IndexOf(string str, string[] astr, bool bIgnoreCase)
        {
            // Only str is checked for null; null elements of astr never match a non-null str.
            ЄArgCheck.VerifyNotNull(str);

            // Walks from the array's lower bound to its upper bound and returns the first match,
            // so duplicates report the earliest index; if nothing matches, the value from
            // ЄArray.NotFoundElementIndex is returned.
            for (int j = astr.GetLowerBound(0); j <= astr.GetUpperBound(0); ++j)
                if (Equal(str, astr[j], bIgnoreCase))
                    return j;
            return ЄArray.NotFoundElementIndex(astr);
        }

        public static int IndexOf_Strict(string str, params string[] astr)
        {
            return IndexOf_Strict(str, astr, false);
        }

        public static int IndexOf_Strict(string str, string[] astr, bool bIgnoreCase)
        {
            int n = IndexOf(str, astr, bIgnoreCase);
            // A miss throws ЄElementNotFoundException instead of returning the not-found value.
            if (!ЄArray.IsIndexInValidRange(astr, n))
                throw new ЄElementNotFoundException();
            return n;
        }

        ////////////////////////////////////////////////////
        // *CharArray/String* methods
        ////////////////////////////////////////////////////

        public static char[] ToCharArray([Optional] string str)
        {
            return ToCharArray(str, false);
        }

        public static char[] ToCharArray([Optional] string str, bool bNullToEmpty)
        {
            // A null str gives null unless bNullToEmpty is set, in which case it gives an empty
            // array; Split relies on null surviving so that it still means whitespace.
            if (str == null)
            {
                if (!bNullToEmpty)
                    return null;
                return new char[0];
            }
            return str.ToCharArray();
        }

        public static string FromCharArray([Optional] char[] ach)
        {
            return FromCharArray(ach, false);
        }

        public static string FromCharArray([Optional] char[] ach, bool bNullToEmpty)
        {
            // A null array gives null unless bNullToEmpty is set, in which case it gives "".
            if (ach == null)
            {
                if (!bNullToEmpty)
                    return null;
                return "";
            }
            return new String(ach);
        }
    }
}
