/*
 * Generic helpers that walk an IEnumerable<T> once: minimum and maximum search, counting, linear
 * lookup and element-wise comparison of two sequences. Every min and max variant funnels into
 * GetMinOrMax, which returns the extreme value and its zero-based position. The lenient variants
 * report an empty result as default(T) or -1, while the Strict variants turn it into an
 * XEmptySetException. Lookups compare with Object.Equals, so they need no IComparable and null
 * matches null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace XHelpers
{
    public static class XCollection
    {
        static XCollection()
        {
            Library.Access();
        }

        /// <summary>
        /// Returns default(T) both for an empty sequence and for one holding only nulls, so a real
        /// default element looks the same; GetMin tells them apart by index.
        /// </summary>
        public static T Min<T>(IEnumerable<T> collection) where T : IComparable
        {
            Int32 index;
            T value = GetMin(collection, out index);
            return index < 0 ? default(T) : value;
        }

        public static T Max<T>(IEnumerable<T> collection) where T : IComparable
        {
            Int32 index;
            T value = GetMax(collection, out index);
            return index < 0 ? default(T) : value;
        }

        /// <summary>
        /// Also throws when every element is null, since nulls are skipped and the index then stays
        /// -1.
        /// </summary>
        public static T StrictMin<T>(IEnumerable<T> collection) where T : IComparable
        {
            Int32 index;
            T value = GetMin(collection, out index);
            if (index < 0)
                throw new XEmptySetException();
            return value;
        }

        public static T StrictMax<T>(IEnumerable<T> collection) where T : IComparable
        {
            Int32 index;
            T value = GetMax(collection, out index);
            if (index < 0)
                throw new XEmptySetException();
            return value;
        }

        public static Int32 IndexOfMin<T>(IEnumerable<T> collection) where T : IComparable
        {
            Int32 index;
            GetMin(collection, out index);
            return index;
        }

        public static Int32 IndexOfMax<T>(IEnumerable<T> collection) where T : IComparable
        {
            Int32 index;
            GetMax(collection, out index);
            return index;
        }

        public static Int32 StrictIndexOfMin<T>(IEnumerable<T> collection) where T : IComparable
        {
            Int32 index = IndexOfMin(collection);
            if (index < 0)
                throw new XEmptySetException();
            return index;
        }

        public static Int32 StrictIndexOfMax<T>(IEnumerable<T> collection) where T : IComparable
        {
            Int32 index = IndexOfMax(collection);
            if (index < 0)
                throw new XEmptySetException();
            return index;
        }

        public static T GetMin<T>(IEnumerable<T> collection, out Int32 index) where T : IComparable
        {
            return GetMinOrMax(collection, XMinOrMax.Min, out index);
        }

        public static T GetMax<T>(IEnumerable<T> collection, out Int32 index) where T : IComparable
        {
            return GetMinOrMax(collection, XMinOrMax.Max, out index);
        }

        /// <summary>
        /// Skips null elements and takes the first non-null one. After that it replaces the
        /// candidate only on a strictly smaller (Min) or strictly larger (Max) element, so ties
        /// keep the earliest index. For example, with [3, null, 1, 1] and Min, the candidate
        /// becomes 3 at 0, then 1 at 2, and the second 1 is ignored, giving 1 and index 2.
        /// </summary>
        private static T GetMinOrMax<T>(IEnumerable<T> collection, XMinOrMax minmax, out Int32 index) where T : IComparable
        {
            XArgCheck.VerifyNotNull(collection);
            // These stay default(T) and -1 when the sequence is empty or all null.
            T value = default(T);
            index = -1;
            using (var e = collection.GetEnumerator())
            {
                if (!e.MoveNext())
                    return value;
                Int32 i = 0;
                do
                {
                    var e_value = e.Current;
                    // Reads as: take the element unless it is null, or unless a candidate exists
                    // and the element does not beat it.
                    if (!(e_value == null || index >= 0 && (minmax == XMinOrMax.Min ? e_value.CompareTo(value) >= 0 : !(e_value.CompareTo(value) > 0))))
                    {
                        value = e_value;
                        index = i;
                    }
                    // The position counts null elements too; checked makes a sequence longer than
                    // Int32.MaxValue throw OverflowException instead of wrapping.
                    checked { i++; }
                }
                while (e.MoveNext());
                return value;
            }
        }

        /// <summary>
        /// Only one MoveNext is made, so a long or endless sequence is not walked further.
        /// </summary>
        public static Boolean IsEmpty<T>(IEnumerable<T> collection)
        {
            XArgCheck.VerifyNotNull(collection);
            using (var e = collection.GetEnumerator())
                return e.MoveNext() == false;
        }

        /// <summary>
        /// Walks the whole sequence; checked throws OverflowException past Int32.MaxValue elements.
        /// </summary>
        public static Int32 Count<T>(IEnumerable<T> collection)
        {
            XArgCheck.VerifyNotNull(collection);
            using (var e = collection.GetEnumerator())
            {
                Int32 count = 0;
                while (e.MoveNext())
                    checked { count++; };
                return count;
            }
        }

        public static Boolean Contains<T>(IEnumerable<T> collection, Object obj)
        {
            return IndexOf(collection, obj) >= 0;
        }

        public static Int32 IndexOf<T>(IEnumerable<T> collection, Object obj)
        {
            Int32 index;
            GetIndexOf(collection, obj, out index);
            return index;
        }

        public static Int32 StrictIndexOf<T>(IEnumerable<T> collection, Object obj)
        {
            Int32 index;
            if (GetIndexOf(collection, obj, out index))
                return index;
            else
                throw new XElementNotFoundException();
        }

        /// <summary>
        /// Returns at the first match, so a duplicate value yields the earliest index.
        /// Object.Equals treats two nulls as equal, so a null obj finds the first null element.
        /// </summary>
        public static Boolean GetIndexOf<T>(IEnumerable<T> collection, Object obj, out Int32 index)
        {
            var i = -1;
            foreach (var o in collection)
            {
                checked { i++; }
                if (Object.Equals(o, obj))
                {
                    index = i;
                    return true;
                }
            }
            index = -1;
            return false;
        }

        /// <summary>
        /// True when both references are the same or both null, and false when exactly one is null.
        /// Otherwise the two sequences are walked in lockstep and must have equal length and
        /// pairwise Object.Equals elements.
        /// </summary>
        public static Boolean ConventEquals<T>([Optional] IEnumerable<T> collection_1, [Optional] IEnumerable<T> collection_2)
        {
            if (collection_1 == collection_2) return true;
            if (collection_1 == null && collection_2 != null || collection_1 != null && collection_2 == null) return false;
            using (var e_1 = collection_1.GetEnumerator())
            using (var e_2 = collection_2.GetEnumerator())
            {
                while (true)
                {
                    // Both enumerators advance every round, so a length mismatch shows as one
                    // ending alone. For [1, 2] against [1, 2, 3], the third round gives b_1 true
                    // and b_2 false, which returns false.
                    Boolean b_1 = !e_1.MoveNext();
                    Boolean b_2 = !e_2.MoveNext();

                    if (b_1 && b_2)
                        return true;
                    if (b_1 != b_2)
                        return false;
                    var o_1 = e_1.Current;
                    var o_2 = e_2.Current;
                    if (!Object.Equals(o_1, o_2))
                        return false;
                }
            }
        }
    }
}
