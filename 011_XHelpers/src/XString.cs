/*
 * String helpers for shortest and longest strings, splitting on separator characters, ordinal and
 * invariant comparison, lookup in arrays, whitespace checks and joining. The length queries all
 * run through GetMinOrMaxLength, and the Split overloads all end in the char-array overload that
 * takes options. Equal, IsOneOf, GetIndexOf and StrictIndexOf build on CompareOrdinal. A null
 * separator set means splitting on whitespace.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Linq;

namespace XHelpers
{

    public static class XString
    {

        public static int MinLength(IEnumerable<string> collection)
        {
            int index;
            return GetMinLength(collection, out index);
        }

        public static int MaxLength(IEnumerable<string> collection)
        {
            int index;
            return GetMaxLength(collection, out index);
        }

        public static int MinLength(params string[] array)
        {
            return MinLength((IEnumerable<string>) array);
        }

        public static int MaxLength(params string[] array)
        {
            return MaxLength((IEnumerable<string>) array);
        }

        public static int GetMinLength(IEnumerable<string> collection, out int index)
        {
            return GetMinOrMaxLength(collection, XMinOrMax.Min, out index);
        }

        public static int GetMaxLength(IEnumerable<string> collection, out int index)
        {
            return GetMinOrMaxLength(collection, XMinOrMax.Max, out index);
        }

        public static int MinLengthIndex(IEnumerable<string> collection)
        {
            int index;
            GetMinLength(collection, out index);
            return index;
        }

        public static int MaxLengthIndex(IEnumerable<string> collection)
        {
            int index;
            GetMaxLength(collection, out index);
            return index;
        }

        public static int MinLengthIndex(params string[] array)
        {
            return MinLengthIndex((IEnumerable<string>) array);
        }

        public static int MaxLengthIndex(params string[] array)
        {
            return MaxLengthIndex((IEnumerable<string>) array);
        }

        /// <summary>
        /// Null entries are skipped but still counted, so index is the position in the original
        /// sequence, and ties keep the earliest index because the comparisons are strict. For
        /// example, {"abc", null, "a", "zz"} gives length 1 at index 2 for Min and length 3 at
        /// index 0 for Max. An empty or all-null collection yields length 0 and index -1.
        /// </summary>
        public static int GetMinOrMaxLength(IEnumerable<string> collection, XMinOrMax minmax, out int index)
        {
            XArgCheck.VerifyNotNull(collection);

            int length = 0;
            index = -1;

            using (IEnumerator<string> enumerator = collection.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                    return length;

                int currentIndex = 0;
                do
                {
                    string str = enumerator.Current;
                    if (str != null)
                    {
                        int strLength = str.Length;
                        // The first non-null string always becomes the baseline, since index is
                        // still -1 at that point.
                        if ((index < 0) || ((minmax == XMinOrMax.Min) && (strLength < length)) || ((minmax == XMinOrMax.Max) && (strLength > length)))
                        {
                            length = strLength;
                            index = currentIndex;
                        }
                    }
                    currentIndex++;
                }
                while (enumerator.MoveNext());
            }
            return length;
        }

        public static string[] Split(string str)
        {
            return Split(str, (char[]) null);
        }

        public static string[] Split(string str, XStringSplitOptions options)
        {
            return Split(str, (char[]) null, options);
        }

        public static string[] Split(string str, char separator)
        {
            return Split(str, new char[] {separator});
        }

        public static string[] Split(string str, char separator, XStringSplitOptions options)
        {
            return Split(str, new char[] {separator}, options);
        }

        /// <summary>
        /// A null separator string becomes a null char array, which means splitting on whitespace.
        /// </summary>
        public static string[] Split(string str, [Optional] string separators)
        {
            return Split(str, ToCharArray(separators));
        }

        public static string[] Split(string str, [Optional] string separators, XStringSplitOptions options)
        {
            return Split(str, ToCharArray(separators), options);
        }

        public static string[] Split(string str, [Optional] char[] separators)
        {
            return Split(str, separators, XStringSplitOptions.Auto);
        }

        /// <summary>
        /// Auto picks the trimming mode from the separators. Explicit separators with no whitespace
        /// among them trim each element at both ends; null separators, or a set that contains
        /// whitespace, keep element whitespace.
        /// </summary>
        public static string[] Split(string str, [Optional] char[] separators, XStringSplitOptions options)
        {
            XArgCheck.VerifyNotNull(str);

            if (options == XStringSplitOptions.Auto)
            {
                options = options |
                          ((separators != null) && !XArray.Exists(separators, ch => Char.IsWhiteSpace(ch))
                               ? XStringSplitOptions.TrimElementStart | XStringSplitOptions.TrimElementEnd
                               : XStringSplitOptions.KeepElementWhiteSpace);
            }

            List<string> elements = new List<string>();

            int count = str.Length;
            // The inner loop collects characters up to the next separator and leaves i on it, and
            // the outer loop's increment then steps past that separator. With ',' as separator,
            // "a,,b" gives "a", "", "b", and an empty input gives no elements.
            for (int i = 0; i < count; i++)
            {
                StringBuilder element = new StringBuilder();
                bool appended = false;
                char ch;
                while (i < count)
                {
                    ch = str[i];
                    if ((separators != null) && separators.Contains(ch) ||
                        (separators == null) && Char.IsWhiteSpace(ch))
                    {
                        appended = true;
                        break;
                    }
                    element.Append(ch);
                    i++;
                }

                string str2 = element.ToString();

                // Trimming removes whitespace only, whatever the separators are. It happens before
                // the empty check, so with RemoveEmptyEntries a whitespace-only element is dropped
                // only when it has been trimmed.
                if ((options & XStringSplitOptions.TrimElementStart) != 0 && ((options & XStringSplitOptions.TrimElementEnd) != 0))
                    str2 = str2.Trim();
                else if ((options & XStringSplitOptions.TrimElementStart) != 0)
                    str2 = str2.TrimStart();
                else if ((options & XStringSplitOptions.TrimElementEnd) != 0)
                    str2 = str2.TrimEnd();

                if ((str2 != "") || ((options & XStringSplitOptions.RemoveEmptyEntries) == 0))
                    elements.Add(str2);

                // A separator in the last position leaves no loop pass to produce the trailing
                // empty element, so it is added here: "a,b," gives "a", "b", "" unless empty
                // entries are removed.
                if ((i == count-1) && (appended != false) && ((options & XStringSplitOptions.RemoveEmptyEntries) == 0))
                    elements.Add("");
            }

            // With AlwaysReturnNonEmptyArray, an input that produced no elements yields a single
            // empty string instead of an empty array.
            if ((elements.Count == 0) && ((options & XStringSplitOptions.AlwaysReturnNonEmptyArray) != 0))
                elements.Add("");

            return elements.ToArray();
        }

        public static bool Equal(string str_1, string str_2)
        {
            return Equal(str_1, str_2, false);
        }

        public static bool Equal(string str_1, string str_2, bool ignoreCase)
        {
            return CompareOrdinal(str_1, str_2, ignoreCase) == 0;
        }

        public static int CompareOrdinal(string str_1, string str_2)
        {
            return CompareOrdinal(str_1, str_2, false);
        }

        /// <summary>
        /// String.Compare orders null before any string and treats two nulls as equal, so
        /// Equal(null, null) is true.
        /// </summary>
        public static int CompareOrdinal(string str_1, string str_2, bool ignoreCase)
        {
            return String.Compare(str_1, str_2, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
        }

        public static int CompareInvariant(string str_1, string str_2)
        {
            return CompareInvariant(str_1, str_2, false);
        }

        public static int CompareInvariant(string str_1, string str_2, bool ignoreCase)
        {
            return String.Compare(str_1, str_2, ignoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture);
        }

        public static bool IsOneOf(string str, params string[] strings)
        {
            return IsOneOf(str, strings, false);
        }

        public static bool IsOneOf(string str, string[] strings, bool ignoreCase)
        {
            int i = GetIndexOf(str, strings, ignoreCase);

            return i >= strings.GetLowerBound(0);
        }

        public static int GetIndexOf(string str, params string[] strings)
        {
            return GetIndexOf(str, strings, false);
        }

        /// <summary>
        /// Scans from the array's lower bound and returns one below it on a miss, which is -1 for a
        /// zero-based array. IsOneOf and StrictIndexOf test the result against the lower bound. A
        /// null str matches a null element.
        /// </summary>
        public static int GetIndexOf(string str, string[] strings, bool ignoreCase)
        {
            for (int i = strings.GetLowerBound(0); i <= strings.GetUpperBound(0); i++)
            {
                if (Equal(str, strings[i], ignoreCase))
                    return i;
            }

            return strings.GetLowerBound(0) - 1;
        }

        public static int StrictIndexOf(string str, params string[] strings)
        {
            return StrictIndexOf(str, strings, false);
        }

        /// <summary>
        /// Turns a miss into XElementNotFoundException instead of returning the sentinel index.
        /// </summary>
        public static int StrictIndexOf(string str, string[] strings, bool ignoreCase)
        {
            int i = GetIndexOf(str, strings, ignoreCase);

            if (i < strings.GetLowerBound(0))
                throw new XElementNotFoundException();

            return i;
        }

        /// <summary>
        /// Whitespace-only strings count as blank. str must not be null, because Trim is called on
        /// it.
        /// </summary>
        public static bool IsBlank(string str)
        {
            return str.Trim() == "";
        }

        /// <summary>
        /// The leading and trailing checks cover all whitespace, but the double check looks only
        /// for two adjacent spaces: "a  b" fails while "a\t\tb" passes.
        /// </summary>
        public static bool IsSpaceNormalizedName(string str)
        {
            return !IsBlank(str) && !StartsWithSpaces(str) && !EndsWithSpaces(str) && !ContainsDoubleSpaces(str);
        }

        public static bool StartsWithSpaces(string str)
        {
            return str.TrimStart() != str;
        }

        public static bool EndsWithSpaces(string str)
        {
            return str.TrimEnd() != str;
        }

        public static bool ContainsSpaces(string str)
        {
            return str.Contains(" ");
        }

        public static bool ContainsDoubleSpaces(string str)
        {
            return str.Contains("  ");
        }

        public static char[] ToCharArray([Optional] string str)
        {
            return ToCharArray(str, false);
        }

        /// <summary>
        /// With nullToEmpty set, a null string gives an empty array instead of null; FromCharArray
        /// below does the same in the other direction.
        /// </summary>
        public static char[] ToCharArray([Optional] string str, bool nullToEmpty)
        {
            return str != null ? str.ToCharArray() : nullToEmpty ? new char[0] : null;
        }

        public static string FromCharArray([Optional] char[] chars)
        {
            return FromCharArray(chars, false);
        }

        public static string FromCharArray([Optional] char[] chars, bool nullToEmpty)
        {
            return chars != null ? new string(chars) : nullToEmpty ? "" : null;
        }

        public static string SeparatedString<T>(T[] parameters)
        {
            return SeparatedString<T>(parameters, (string) null);
        }

        public static string SeparatedString<T>(T[] parameters, char separator)
        {
            return SeparatedString(parameters, separator.ToString());
        }

        /// <summary>
        /// A null separator falls back to ", ". first becomes true once an element has been
        /// written, so the separator precedes every later element: {1, 2, 3} gives "1, 2, 3".
        /// </summary>
        public static string SeparatedString<T>(T[] parameters, [Optional] string separator)
        {
            XArgCheck.VerifyNotNulls(parameters);

            separator = separator ?? ", ";

            StringBuilder result = new StringBuilder();
            bool first = false;
            foreach (T str in parameters)
            {
                if (first)
                    result.Append(separator);
                result.Append(str.ToString());
                first = true;
            }

            return result.ToString();
        }

        static XString()
        {
            Library.Access();
        }
    }
}
