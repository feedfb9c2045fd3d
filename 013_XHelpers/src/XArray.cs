/*
 * Helpers for one-dimensional arrays that address elements by their real index, which runs from
 * the array's lower bound, and give "not found" as null or as a bound-derived index. Most queries
 * (Exists, Extract, Find, FindAll, ForEach, IndexOf, Min/Max) pass through the private Scan. Scan
 * checks the optional start index and count, then walks forward or backward and calls a callback
 * that can stop the walk. The callbacks keep their running results in XCapture objects. Append,
 * Insert, Prefix, Delete and Truncate never change their input. They build a new array, and their
 * ref overloads store it back into the caller's variable.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace XHelpers
{
    public static class XArray
    {
        /// <summary>
        /// Static constructor: Library.Access() runs once, before any member of XArray is first
        /// used.
        /// </summary>
        static XArray()
        {
            Library.Access();
        }

        #region Capacity

        /// <summary>
        /// True for a null reference as well as for an array of any rank that has no elements.
        /// </summary>
        public static bool IsNullOrEmpty(Array array)
        {
            return array == null || array.Length == 0;
        }

        public static bool IsNullOrEmpty<T>(T[] array)
        {
            return array == null || array.Length == 0;
        }

        #endregion Capacity

        #region Indexes

        /// <summary>
        /// Turns a zero-based position into a real index by adding the lower bound. With a lower
        /// bound of 5, position 2 becomes index 7. The index is not range-checked.
        /// </summary>
        public static int RelativeIndex<T>(T[] array, int zeroBazedIdx)
        {
            return array.GetLowerBound(0) + zeroBazedIdx;
        }

        /// <summary>
        /// With the flag set, the zero-based "not found" value -1 becomes this array's not-found
        /// index instead of lowerBound - 1 computed by plain addition.
        /// </summary>
        public static int RelativeIndex<T>(T[] array, int zeroBazedIdx, bool accountNotFoundIndexValue)
        {
            return accountNotFoundIndexValue && zeroBazedIdx == -1 ? NotFoundElementIndex(array) : RelativeIndex(array, zeroBazedIdx);
        }

        /// <summary>
        /// Inverse of RelativeIndex. With a lower bound of 5, real index 7 becomes position 2.
        /// </summary>
        public static int ZeroBasedIndex<T>(T[] array, int relativeIdx)
        {
            return relativeIdx - array.GetLowerBound(0);
        }

        /// <summary>
        /// With the flag set, this array's not-found index maps back to -1, so the not-found value
        /// survives a round trip through both conversions.
        /// </summary>
        public static int ZeroBasedIndex<T>(T[] array, int relativeIdx, bool accountNotFoundIndexValue)
        {
            return accountNotFoundIndexValue && relativeIdx == NotFoundElementIndex(array) ? -1 : ZeroBasedIndex(array, relativeIdx);
        }

        /// <summary>
        /// Compares the index against the first dimension's lower and upper bounds after rejecting
        /// a null array.
        /// </summary>
        public static bool IsIndexInValidBounds<T>(T[] array, int index)
        {
            XArgCheck.VerifyNotNull(array);
            return XOps.IsBetween(index, array.GetLowerBound(0), array.GetUpperBound(0));
        }

        /// <summary>
        /// The dimension is checked first through XArgCheck, so an invalid dimension fails there
        /// before GetLowerBound or GetUpperBound is called.
        /// </summary>
        public static bool IsIndexInValidBounds(Array array, int dimension, int index)
        {
            XArgCheck.VerifyNotNull(array);
            XArgCheck.VerifyArrayDimension(array, dimension);

            return XOps.IsBetween(index, array.GetLowerBound(dimension), array.GetUpperBound(dimension));
        }

        /// <summary>
        /// Valid dimensions are 0 through Rank - 1. A one-dimensional array accepts only 0.
        /// </summary>
        public static bool IsValidDimension(Array array, int dimension)
        {
            XArgCheck.VerifyNotNull(array);
            return XOps.IsBetween(dimension, 0, array.Rank - 1);
        }

        /// <summary>
        /// The not-found index sits just below the lower bound: bound 0 gives -1 and bound 5 gives
        /// 4. At int.MinValue, subtracting would overflow, so int.MaxValue is returned instead.
        /// </summary>
        public static int NotFoundElementIndex<T>(int baseIndex)
        {
            return (baseIndex > int.MinValue) ? (baseIndex - 1) : int.MaxValue;
        }

        public static int NotFoundElementIndex<T>(T[] array)
        {
            XArgCheck.VerifyNotNull(array);
            return NotFoundElementIndex<T>(array.GetLowerBound(0));
        }

        /// <summary>
        /// Throws XElementNotFoundException for any index outside the array's bounds, including the
        /// value from NotFoundElementIndex.
        /// </summary>
        public static void VerifyElementFound<T>(T[] array, int index)
        {
            if (!IsIndexInValidBounds(array, index)) throw new XElementNotFoundException();
        }

        /// <summary>
        /// Extension method. The position is converted with RelativeIndex, so out-of-range
        /// positions fail in the array indexer itself.
        /// </summary>
        public static T GetAtZeroBasedIndex<T>(this T[] array, int zeroBazedIdx)
        {
            return array[RelativeIndex(array, zeroBazedIdx)];

        }

        public static void SetAtZeroBasedIndex<T>(T[] array, int zeroBazedIdx, T value)
        {
            array[RelativeIndex(array, zeroBazedIdx)] = value;
        }

        #endregion Indexes

        #region Query

        /// <summary>
        /// Membership is decided entirely by XCollection.Contains. No scan of this class is
        /// involved.
        /// </summary>
        public static bool Contains<T>(T[] array, T value)
        {
            return XCollection.Contains(array, value);
        }

        #endregion Query

        #region Duplicate

        /// <summary>
        /// Array.Clone makes a shallow copy: the new array holds the same references for
        /// reference-type elements.
        /// </summary>
        public static T[] Duplicate<T>(T[] array)
        {
            return (T[])array.Clone();
        }


        #endregion Duplicate

        #region Exists

        /// <summary>
        /// Every Exists and BackwardExists overload ends in FindIndex, so start and count are
        /// checked by Scan in the same way.
        /// </summary>
        public static bool Exists<T>(T[] array, Predicate<T> match)
        {
            return Exists(array, match, null, null, false);
        }

        public static bool Exists<T>(T[] array, Predicate<T> match, int? startIdx)
        {
            return Exists(array, match, startIdx, null, false);
        }

        public static bool Exists<T>(T[] array, Predicate<T> match, int? startIdx, int? count)
        {
            return Exists(array, match, startIdx, count, false);
        }

        public static bool BackwardExists<T>(T[] array, Predicate<T> match, int? startIdx)
        {
            return Exists(array, match, startIdx, null, true);
        }

        public static bool BackwardExists<T>(T[] array, Predicate<T> match, int? startIdx, int? count)
        {
            return Exists(array, match, startIdx, count, true);
        }

        /// <summary>
        /// True when FindIndex stopped on a match. The matching index itself is thrown away.
        /// </summary>
        private static bool Exists<T>(T[] array, Predicate<T> match, int? startIdx, int? count, bool backwardScan)
        {
            return FindIndex(array, match, startIdx, count, backwardScan) != null;
        }

        #endregion Exists

        #region Extract

        /// <summary>
        /// Forward extraction from startIdx to the upper bound, or only count elements when a count
        /// is given.
        /// </summary>
        public static T[] Extract<T>(T[] array, int? startIdx)
        {
            return Extract<T>(array, startIdx, null, false);
        }

        public static T[] Extract<T>(T[] array, int? startIdx, int? count)
        {
            return Extract<T>(array, startIdx, count, false);
        }

        /// <summary>
        /// With no start or count, this yields the whole array in reverse order: [a,b,c] gives
        /// [c,b,a].
        /// </summary>
        public static T[] BackwardExtract<T>(T[] array)
        {
            return Extract<T>(array, null, null, true);
        }

        public static T[] BackwardExtract<T>(T[] array, int? startIdx)
        {
            return Extract<T>(array, startIdx, null, true);
        }

        public static T[] BackwardExtract<T>(T[] array, int? startIdx, int? count)
        {
            return Extract<T>(array, startIdx, count, true);
        }

        /// <summary>
        /// Copies the scanned range into a new zero-based array in visit order, so backward
        /// extraction reverses the elements.
        /// </summary>
        private static T[] Extract<T>(T[] array, int? startIdx, int? count, bool backwardScan)
        {
            XArgCheck.VerifyNotNull(array);

            int startBoundaryIdx = array.GetLowerBound(0);
            int endBoundaryIdx = array.GetUpperBound(0);

            // When no start is given, the default start is the upper bound for a backward scan and
            // the lower bound for a forward one, the same choice Scan makes.
            int actualStartIdx = startIdx ?? (backwardScan ? endBoundaryIdx : startBoundaryIdx);
            // Without a count, the length runs to the far end. For a 5-element array with lower
            // bound 0, a backward scan from 3 gives 3 - 0 + 1 = 4 elements (3,2,1,0), and a
            // forward scan from 3 gives 4 - 3 + 1 = 2 elements.
            int length = count ?? (backwardScan ? actualStartIdx - startBoundaryIdx + 1 : endBoundaryIdx - actualStartIdx + 1);

            var arrayCapture = new XCapture<T[]>();
            var indexCapture = new XCapture<int>();
            Scan(array, (element, index) =>
            {
                // The result is allocated only when the first element is visited, so a scan that
                // visits nothing leaves the capture null.
                if (arrayCapture.Value == null) arrayCapture.Value = new T[length];
                // indexCapture is the next write position in the result, independent of the source
                // index.
                arrayCapture.Value[indexCapture.Value++] = array[index];
                return true;
            }, startIdx, count, backwardScan);

            // An empty range gives a fresh empty array rather than null.
            return arrayCapture.Value ?? new T[0];
        }


        #endregion Extract

        #region Find

        public static bool Find<T>(T[] array, Predicate<T> match, out T element)
        {
            return Find(array, match, null, null, false, out element);
        }

        public static bool Find<T>(T[] array, Predicate<T> match, int? startIdx, out T element)
        {
            return Find(array, match, startIdx, null, false, out element);
        }

        public static bool Find<T>(T[] array, Predicate<T> match, int? startIdx, int? count, out T element)
        {
            return Find(array, match, startIdx, count, false, out element);
        }

        public static bool FindLast<T>(T[] array, Predicate<T> match, out T element)
        {
            return Find(array, match, null, null, true, out element);
        }

        public static bool FindLast<T>(T[] array, Predicate<T> match, int? startIdx, out T element)
        {
            return Find(array, match, startIdx, null, true, out element);
        }

        public static bool FindLast<T>(T[] array, Predicate<T> match, int? startIdx, int? count, out T element)
        {
            return Find(array, match, startIdx, count, true, out element);
        }

        public static int? FindIndex<T>(T[] array, Predicate<T> match)
        {
            return FindIndex(array, match, null, null, false);
        }

        public static int? FindIndex<T>(T[] array, Predicate<T> match, int? startIdx)
        {
            return FindIndex(array, match, startIdx, null, false);
        }

        public static int? FindIndex<T>(T[] array, Predicate<T> match, int? startIdx, int? count)
        {
            return FindIndex(array, match, startIdx, count, false);
        }

        public static int? FindLastIndex<T>(T[] array, Predicate<T> match)
        {
            return FindIndex(array, match, null, null, true);
        }

        public static int? FindLastIndex<T>(T[] array, Predicate<T> match, int? startIdx)
        {
            return FindIndex(array, match, startIdx, null, true);
        }

        public static int? FindLastIndex<T>(T[] array, Predicate<T> match, int? startIdx, int? count)
        {
            return FindIndex(array, match, startIdx, count, true);
        }

        public static T[] FindAll<T>(T[] array, Predicate<T> match)
        {
            return FindAll(array, match, null, null, false);
        }

        public static T[] FindAll<T>(T[] array, Predicate<T> match, int? startIdx)
        {
            return FindAll(array, match, startIdx, null, false);
        }

        public static T[] FindAll<T>(T[] array, Predicate<T> match, int? startIdx, int? count)
        {
            return FindAll(array, match, startIdx, count, false);
        }

        public static T[] BackwardFindAll<T>(T[] array, Predicate<T> match)
        {
            return FindAll(array, match, null, null, true);
        }

        public static T[] BackwardFindAll<T>(T[] array, Predicate<T> match, int? startIdx)
        {
            return FindAll(array, match, startIdx, null, true);
        }

        public static T[] BackwardFindAll<T>(T[] array, Predicate<T> match, int? startIdx, int? count)
        {
            return FindAll(array, match, startIdx, count, true);
        }

        /// <summary>
        /// Shared body of Find and FindLast. On a miss the out element is default(T), so callers
        /// must check the return value and not the element.
        /// </summary>
        private static bool Find<T>(T[] array, Predicate<T> match, int? startIdx, int? count, bool backwardScan, out T element)
        {
            int? index = FindIndex(array, match, startIdx, count, backwardScan);

            if (index != null)
            {
                // FindIndex returns a real index, so it indexes the source array directly without
                // conversion.
                element = array[(int)index];
                return true;
            }
            else
            {
                element = default(T);
                return false;
            }
        }

        /// <summary>
        /// Returns the real index of the first element, in scan direction, that satisfies match, or
        /// null when none does.
        /// </summary>
        private static int? FindIndex<T>(T[] array, Predicate<T> match, int? startIdx, int? count, bool backwardScan)
        {
            var indexCapture = new XCapture<int?>();
            Scan(array, (element, index) =>
            {
                if (match(element))
                {
                    indexCapture.Value = index;
                    // Returning false makes Scan stop, so only the first match is recorded.
                    return false;
                }

                return true;
            }, startIdx, count, backwardScan);

            // The XCapture is returned where an int? is expected, so its conversion supplies the
            // captured index, or null if nothing matched.
            return indexCapture;
        }

        /// <summary>
        /// Collects every match in scan order, so the backward variants return matches in reverse
        /// array order.
        /// </summary>
        private static T[] FindAll<T>(T[] array, Predicate<T> match, int? startIdx, int? count, bool backwardScan)
        {
            // match is checked here up front. FindIndex does not check it and would only fail when
            // it first calls it.
            XArgCheck.VerifyNotNull(match);

            var list = new List<T>();

            ForEach(array, e => { if (match(e)) list.Add(e); }, startIdx, count, backwardScan);

            return list.ToArray();
        }


        #endregion Find

        #region ForEach

        public static void ForEach<T>(T[] array, Action<T> action)
        {
            ForEach(array, action, null, null, false);
        }

        public static void ForEach<T>(T[] array, Action<T> action, int? startIdx)
        {
            ForEach(array, action, startIdx, null, false);
        }

        public static void ForEach<T>(T[] array, Action<T> action, int? startIdx, int? count)
        {
            ForEach(array, action, startIdx, count, false);
        }

        public static void BackwardForEach<T>(T[] array, Action<T> action)
        {
            ForEach(array, action, null, null, true);
        }

        public static void BackwardForEach<T>(T[] array, Action<T> action, int? startIdx)
        {
            ForEach(array, action, startIdx, null, true);
        }

        public static void BackwardForEach<T>(T[] array, Action<T> action, int? startIdx, int? count)
        {
            ForEach(array, action, startIdx, count, true);
        }

        /// <summary>
        /// Adapts an Action to Scan's continue-callback by always returning true, so every element
        /// in the range is visited.
        /// </summary>
        private static void ForEach<T>(T[] array, Action<T> action, int? startIdx, int? count, bool backwardScan)
        {
            Scan(array, (element, index) =>
            {
                action(array[index]);
                return true;
            }, startIdx, count, backwardScan);
        }


        #endregion ForEach

        #region IndexOf

        public static int? IndexOf<T>(T[] array, T value)
        {
            return IndexOf(array, value, null, null, false);
        }

        public static int? IndexOf<T>(T[] array, T value, int? startIdx)
        {
            return IndexOf(array, value, startIdx, null, false);
        }

        public static int? IndexOf<T>(T[] array, T value, int? startIdx, int? count)
        {
            return IndexOf(array, value, startIdx, count, false);
        }

        public static int? LastIndexOf<T>(T[] array, T value)
        {
            return IndexOf(array, value, null, null, true);
        }

        public static int? LastIndexOf<T>(T[] array, T value, int? startIdx)
        {
            return IndexOf(array, value, startIdx, null, true);
        }

        public static int? LastIndexOf<T>(T[] array, T value, int? startIdx, int? count)
        {
            return IndexOf(array, value, startIdx, count, true);
        }

        public static int StrictIndexOf<T>(T[] array, T value)
        {
            return StrictIndexOf(array, value, null, null, false);
        }

        public static int StrictIndexOf<T>(T[] array, T value, int? startIdx)
        {
            return StrictIndexOf(array, value, startIdx, null, false);
        }

        public static int StrictIndexOf<T>(T[] array, T value, int? startIdx, int? count)
        {
            return StrictIndexOf(array, value, startIdx, count, false);
        }

        public static int StrictLastIndexOf<T>(T[] array, T value)
        {
            return StrictIndexOf(array, value, null, null, true);
        }

        public static int StrictLastIndexOf<T>(T[] array, T value, int? startIdx)
        {
            return StrictIndexOf(array, value, startIdx, null, true);
        }

        public static int StrictLastIndexOf<T>(T[] array, T value, int? startIdx, int? count)
        {
            return StrictIndexOf(array, value, startIdx, count, true);
        }


        /// <summary>
        /// The IndexOf and LastIndexOf overloads give null on a miss. The Strict variants below
        /// throw instead.
        /// </summary>
        private static int? IndexOf<T>(T[] array, T value, int? startIdx, int? count, bool backwardScan)
        {
            // The static object.Equals treats two nulls as equal and otherwise defers to the
            // element's Equals, so value types are compared by value after boxing.
            return FindIndex(array, e => Equals(e, value), startIdx, count, backwardScan);
        }

        /// <summary>
        /// Turns a null from IndexOf into XElementNotFoundException, so callers get a plain int.
        /// </summary>
        private static int StrictIndexOf<T>(T[] array, T value, int? startIdx, int? count, bool backwardScan)
        {
            int? index = IndexOf(array, value, startIdx, count, backwardScan);
            if (index != null) return index.Value;
            else throw new XElementNotFoundException();
        }

        #endregion IndexOf

        #region MinMax

        public static T Min<T>(T[] array) where T : IComparable
        {
            return MinOrMax(array, XMinOrMax.Min, null, null);
        }

        public static T Min<T>(T[] array, int? startIdx) where T : IComparable
        {
            return MinOrMax(array, XMinOrMax.Min, startIdx, null);
        }

        public static T Min<T>(T[] array, int? startIdx, int? count) where T : IComparable
        {
            return MinOrMax(array, XMinOrMax.Min, startIdx, count);
        }

        public static T Max<T>(T[] array) where T : IComparable
        {
            return MinOrMax(array, XMinOrMax.Max, null, null);
        }

        public static T Max<T>(T[] array, int? startIdx) where T : IComparable
        {
            return MinOrMax(array, XMinOrMax.Max, startIdx, null);
        }

        public static T Max<T>(T[] array, int? startIdx, int? count) where T : IComparable
        {
            return MinOrMax(array, XMinOrMax.Max, startIdx, count);
        }

        public static int? IndexOfMin<T>(T[] array) where T : IComparable
        {
            return IndexOfMinOrMax(array, XMinOrMax.Min, null, null);
        }

        public static int? IndexOfMin<T>(T[] array, int? startIdx) where T : IComparable
        {
            return IndexOfMinOrMax(array, XMinOrMax.Min, startIdx, null);
        }

        public static int? IndexOfMin<T>(T[] array, int? startIdx, int? count) where T : IComparable
        {
            return IndexOfMinOrMax(array, XMinOrMax.Min, startIdx, count);
        }

        public static int? IndexOfMax<T>(T[] array) where T : IComparable
        {
            return IndexOfMinOrMax(array, XMinOrMax.Max, null, null);
        }

        public static int? IndexOfMax<T>(T[] array, int? startIdx) where T : IComparable
        {
            return IndexOfMinOrMax(array, XMinOrMax.Max, startIdx, null);
        }

        public static int? IndexOfMax<T>(T[] array, int? startIdx, int? count) where T : IComparable
        {
            return IndexOfMinOrMax(array, XMinOrMax.Max, startIdx, count);
        }

        /// <summary>
        /// Non-strict form: an empty range returns default(T) with no error, which can't be told
        /// apart from a real default value.
        /// </summary>
        private static T MinOrMax<T>(T[] array, XMinOrMax minmax, int? startIdx, int? count) where T : IComparable
        {
            int? unreturnedIndex;
            return GetMinOrMax(array, minmax, startIdx, count, out unreturnedIndex);
        }

        /// <summary>
        /// Returns null when the range is empty.
        /// </summary>
        private static int? IndexOfMinOrMax<T>(T[] array, XMinOrMax minmax, int? startIdx, int? count) where T : IComparable
        {
            int? index;
            GetMinOrMax(array, minmax, startIdx, count, out index);
            return index;
        }

        /// <summary>
        /// Scans only forward, whatever the caller's intent. The first visited element seeds both
        /// captures, and later ones replace them only when strictly smaller (Min) or larger (Max).
        /// </summary>
        private static T GetMinOrMax<T>(T[] array, XMinOrMax minmax, int? startIdx, int? count, out int? index) where T : IComparable
        {
            var indexCapture = new XCapture<int?>();
            var minmaxCapture = new XCapture<T>();
            Scan(array, (element, idx) =>
            {
                // Because the comparison is strict, ties keep the earliest index: Min of [3,1,1]
                // gives index 1, not 2.
                if (indexCapture.Value == null || ((minmax == XMinOrMax.Min && element.CompareTo(minmaxCapture.Value) < 0) ||
                                                  (minmax == XMinOrMax.Max && element.CompareTo(minmaxCapture.Value) > 0)))
                {
                    indexCapture.Value = idx;
                    minmaxCapture.Value = element;
                }

                return true;
            }, startIdx, count, false);

            // index stays null only when Scan visited no element. The Strict variants below use
            // this to detect an empty range.
            index = indexCapture.Value;
            // The capture converts to T, which gives default(T) when nothing was visited.
            return minmaxCapture;
        }


        public static T StrictMin<T>(T[] array) where T : IComparable
        {
            return StrictMinOrMax(array, XMinOrMax.Min, null, null);
        }

        public static T StrictMin<T>(T[] array, int? startIdx) where T : IComparable
        {
            return StrictMinOrMax(array, XMinOrMax.Min, startIdx, null);
        }

        public static T StrictMin<T>(T[] array, int? startIdx, int? count) where T : IComparable
        {
            return StrictMinOrMax(array, XMinOrMax.Min, startIdx, count);
        }

        public static T StrictMax<T>(T[] array) where T : IComparable
        {
            return StrictMinOrMax(array, XMinOrMax.Max, null, null);
        }

        public static T StrictMax<T>(T[] array, int? startIdx) where T : IComparable
        {
            return StrictMinOrMax(array, XMinOrMax.Max, startIdx, null);
        }

        public static T StrictMax<T>(T[] array, int? startIdx, int? count) where T : IComparable
        {
            return StrictMinOrMax(array, XMinOrMax.Max, startIdx, count);
        }

        public static int? StrictIndexOfMin<T>(T[] array) where T : IComparable
        {
            return StrictIndexOfMinOrMax(array, XMinOrMax.Min, null, null);
        }

        public static int? StrictIndexOfMin<T>(T[] array, int? startIdx) where T : IComparable
        {
            return StrictIndexOfMinOrMax(array, XMinOrMax.Min, startIdx, null);
        }

        public static int? StrictIndexOfMin<T>(T[] array, int? startIdx, int? count) where T : IComparable
        {
            return StrictIndexOfMinOrMax(array, XMinOrMax.Min, startIdx, count);
        }

        public static int? StrictIndexOfMax<T>(T[] array) where T : IComparable
        {
            return StrictIndexOfMinOrMax(array, XMinOrMax.Max, null, null);
        }

        public static int? StrictIndexOfMax<T>(T[] array, int? startIdx) where T : IComparable
        {
            return StrictIndexOfMinOrMax(array, XMinOrMax.Max, startIdx, null);
        }

        public static int? StrictIndexOfMax<T>(T[] array, int? startIdx, int? count) where T : IComparable
        {
            return StrictIndexOfMinOrMax(array, XMinOrMax.Max, startIdx, count);
        }

        /// <summary>
        /// Uses the out index rather than the value to detect emptiness, so a minimum that equals
        /// default(T) is still returned normally.
        /// </summary>
        private static T StrictMinOrMax<T>(T[] array, XMinOrMax minmax, int? startIdx, int? count) where T : IComparable
        {
            int? index;
            T value = GetMinOrMax(array, minmax, startIdx, count, out index);
            if (index == null) throw new XEmptySetException();
            return value;
        }

        /// <summary>
        /// Throws XEmptySetException for an empty range, so a returned index is never null despite
        /// the int? type.
        /// </summary>
        private static int? StrictIndexOfMinOrMax<T>(T[] array, XMinOrMax minmax, int? startIdx, int? count) where T : IComparable
        {
            int? index;
            GetMinOrMax(array, minmax, startIdx, count, out index);
            if (index == null) throw new XEmptySetException();
            return index;
        }



        #endregion MinMax

        #region Append

        /// <summary>
        /// Extension method. Both inputs must be non-null, and the result is a new zero-based array
        /// of the combined length. The first array goes in from result index
        /// array_1.GetLowerBound(0) and the second from position array_1.Length, starting at
        /// array_2's own lower bound.
        /// </summary>
        public static T[] Concatenate<T>(this T[] array_1, T[] array_2)
        {
            XArgCheck.VerifyNotNulls(array_1, array_2);

            var result = new T[array_1.Length + array_2.Length];

            // Copy first array
            array_1.CopyTo(result, array_1.GetLowerBound(0));

            // Copy second array
            Array.Copy(array_2, array_2.GetLowerBound(0), result, array_1.Length, array_2.Length);

            return result;
        }

        /// <summary>
        /// Returns a new array even when no values are passed.
        /// </summary>
        public static T[] Append<T>(this T[] array, params T[] values)
        {
            return Concatenate(array, values);
        }

        /// <summary>
        /// Replaces the caller's array only when there is something to add, so an empty values list
        /// leaves the original instance in place.
        /// </summary>
        public static void Append<T>(ref T[] array, params T[] values)
        {
            XArgCheck.VerifyNotNull(array);
            XArgCheck.VerifyNotNull(values);

            if (values.Length > 0)
                array = Append(array, values);
        }


        #endregion Append

        #region Insert

        /// <summary>
        /// Returns a new array with values placed so that the first one lands at index. Elements
        /// from index onward move right by values.Length.
        /// </summary>
        public static T[] Insert<T>(T[] array, int index, params T[] values)
        {
            XArgCheck.VerifyNotNull(array);
            // index may also be one past the upper bound, which appends the values at the end.
            if (index != array.GetUpperBound(0) + 1) // Additionally support Insert on last element + 1
                XArgCheck.VerifyArrayIndex(array, index);
            XArgCheck.VerifyNotNull(values);

            int arrLen = array.Length;
            int valLen = values.Length;
            int resultArrLen = arrLen + valLen;
            int arrayLBound = array.GetLowerBound(0);
            // Example: [a,b,c] with index 1 and values [x,y] gives zeroBasedIdx 1 and resultArrLen
            // 5.
            int zeroBasedIdx = index - arrayLBound;

            var result = new T[resultArrLen];

            // Copies the head, the elements before the insertion point: just a in the example.
            Array.Copy(array, result, zeroBasedIdx);

            checked
            {
                // The values go in at real index arrayLBound + zeroBasedIdx, here positions 1 and
                // 2.
                values.CopyTo(result, arrayLBound + zeroBasedIdx);
            }

            int tailLen;
            checked
            {
                // The tail length equals the number of source elements from the insertion point
                // on: 5 - 1 - 2 = 2 (b,c), which land at 3 and 4 to give [a,x,y,b,c]. Inserting at
                // one past the end gives 0, and the copy is skipped.
                tailLen = resultArrLen - zeroBasedIdx - valLen;
            }

            if (tailLen > 0)
            {
                checked
                {
                    Array.Copy(array, arrayLBound + zeroBasedIdx, result, zeroBasedIdx + valLen, tailLen);
                }
            }

            return result;
        }

        /// <summary>
        /// The ref form has the same checks as the value form and replaces the caller's variable
        /// with the new array.
        /// </summary>
        public static void Insert<T>(ref T[] array, int index, params T[] values)
        {
            array = Insert(array, index, values);
        }


        #endregion Insert

        #region Prefix

        /// <summary>
        /// Extension method. Builds a one-element array and concatenates the input after it.
        /// </summary>
        public static T[] Prefix<T>(this T[] array, T value)
        {
            return Concatenate(new T[] { value }, array);
        }

        public static void Prefix<T>(ref T[] array, T value)
        {
            array = Prefix(array, value);
        }

        #endregion Prefix

        #region Delete

        public static T[] Delete<T>(T[] array, int index)
        {
            return Delete(array, index, 1);
        }

        /// <summary>
        /// Removes count elements starting at real index fromIdx. Both fromIdx and the last removed
        /// index must lie inside the bounds.
        /// </summary>
        public static T[] Delete<T>(T[] array, int fromIdx, int count)
        {
            XArgCheck.VerifyNotNull(array);
            XArgCheck.VerifyArrayIndex(array, fromIdx);
            if (count < 0) throw new ArgumentOutOfRangeException();
            // A zero count returns the same array instance, not a copy. Callers that mutate the
            // result would also mutate the input.
            if (count == 0) return array;
            // This checks the last removed index, so a range that runs past the upper bound throws
            // before any allocation.
            XArgCheck.VerifyArrayIndex(array, fromIdx + count - 1);

            int startBoundaryIdx = array.GetLowerBound(0);
            int zeroBasedIdx = fromIdx - startBoundaryIdx;
            int arrayLen = array.Length;
            // Example: [a,b,c,d,e] with fromIdx 1 and count 2 gives a 3-element result. The head
            // is a; the tail is 5 - 1 - 2 = 2 elements taken from index 3, giving [a,d,e].
            int retArrayLen = arrayLen - count;
            var result = new T[retArrayLen];

            // Copy first array
            Array.Copy(array, result, zeroBasedIdx);

            // Copy second array
            int tailLen;
            checked
            {
                tailLen = arrayLen - zeroBasedIdx - count;
            }

            if (tailLen > 0)
            {
                checked
                {
                    // The tail starts just after the removed block in the source and is written
                    // directly after the head in the result.
                    Array.Copy(array, startBoundaryIdx + zeroBasedIdx + count, result, zeroBasedIdx, tailLen);
                }
            }

            return result;
        }

        public static void Delete<T>(ref T[] array, int index)
        {
            array = Delete(array, index);
        }

        public static void Delete<T>(ref T[] array, int fromIdx, int count)
        {
            array = Delete(array, fromIdx, count);
        }

        /// <summary>
        /// Removes everything from fromIdx through the upper bound. For a 5-element array with
        /// lower bound 0, fromIdx 2 gives count 4 - 2 + 1 = 3 and leaves 2 elements.
        /// </summary>
        public static T[] Truncate<T>(T[] array, int fromIdx)
        {
            XArgCheck.VerifyNotNull(array);
            XArgCheck.VerifyArrayIndex<T>(array, fromIdx);
            return Delete(array, fromIdx, array.GetUpperBound(0) - fromIdx + 1);
        }

        public static void Truncate<T>(ref T[] array, int fromIdx)
        {
            array = Truncate(array, fromIdx);
        }

        #endregion Delete

        #region Scan

        /// <summary>
        /// The public Scan and BackwardScan overloads return false when the callback stopped the
        /// walk, and true when the range was exhausted.
        /// </summary>
        public static bool Scan<T>(T[] array, XContinueEnumerationWithIndexCallback<T> enumerationCallback)
        {
            return Scan(array, enumerationCallback, null, null, false);
        }

        public static bool Scan<T>(T[] array, XContinueEnumerationWithIndexCallback<T> enumerationCallback, int? startIdx)
        {
            return Scan(array, enumerationCallback, startIdx, null, false);
        }

        public static bool Scan<T>(T[] array, XContinueEnumerationWithIndexCallback<T> enumerationCallback, int? startIdx, int? count)
        {
            return Scan(array, enumerationCallback, startIdx, count, false);
        }

        public static bool BackwardScan<T>(T[] array, XContinueEnumerationWithIndexCallback<T> enumerationCallback)
        {
            return Scan(array, enumerationCallback, null, null, true);
        }

        public static bool BackwardScan<T>(T[] array, XContinueEnumerationWithIndexCallback<T> enumerationCallback, int? startIdx)
        {
            return Scan(array, enumerationCallback, startIdx, null, true);
        }

        public static bool BackwardScan<T>(T[] array, XContinueEnumerationWithIndexCallback<T> enumerationCallback, int? startIdx, int? count)
        {
            return Scan(array, enumerationCallback, startIdx, count, true);
        }

        /// <summary>
        /// Central walk used by every query above. The callback receives each element with its real
        /// index, and returning false ends the walk at once.
        /// </summary>
        private static bool Scan<T>(T[] array, XContinueEnumerationWithIndexCallback<T> enumerationCallback,
                                    int? startIdx, int? count, bool backwardScan)
        {
            XArgCheck.VerifyNotNull(array);

            if (startIdx != null)
            {
                // The start index is checked only when supplied. The defaults are always in range
                // for a non-empty array.
                XArgCheck.VerifyArrayIndex(array, (int)startIdx);

                if (count != null)
                {
                    // A negative count is rejected with ArgumentOutOfRangeException.
                    if (count < 0) throw new ArgumentOutOfRangeException();
                    // The last index the walk would touch must also be valid. A forward scan from
                    // 2 with count 3 ends at 4, and a backward scan from 4 with count 3 ends at 2.
                    XArgCheck.VerifyArrayIndex(array, backwardScan
                                                                ? (int)startIdx - (int)count + 1
                                                                : (int)startIdx + (int)count - 1);
                }
            }

            int startBoundaryIdx = array.GetLowerBound(0);
            int endBoundaryIdx = array.GetUpperBound(0);
            // A null start means the near end in the chosen direction: the lower bound forward,
            // the upper bound backward.
            int? realStartIdx = startIdx ?? (backwardScan ? endBoundaryIdx : startBoundaryIdx);

            if (!backwardScan)
            {
                // Without a count, the forward loop runs to the upper bound. With one, it stops
                // after count steps measured from the start. An empty array with no start skips
                // the loop because the upper bound is below the lower bound.
                for (int i = (int)realStartIdx;
                     (count == null && i <= endBoundaryIdx) || ((count != null) && i - (int)realStartIdx < (int)count);
                     i++)
                {
                    if (!enumerationCallback(array[i], i)) return false;
                }
            }

            if (backwardScan)
            {
                // Mirror of the forward loop. It runs down to the lower bound, or for count steps,
                // counting the distance back from the start.
                for (int i = (int)realStartIdx;
                     (count == null && i >= startBoundaryIdx) || ((count != null) && (int)realStartIdx - i < (int)count);
                     i--)
                {
                    if (!enumerationCallback(array[i], i)) return false;
                }
            }

            // Reached only when no callback returned false, including when nothing was visited.
            return true;
        }

        #endregion Scan




    }
}
