using System;
using System.Collections.Generic;
using System.Linq;

namespace XHelpers
{
    /// <summary>
    /// Helper methods for working with two-dimensional arrays in the style of the <see cref="Array"/> class.
    /// </summary>
    public static class XArray2D
    {
        /// <summary>
        /// Indicates whether the specified array is <c>null</c> or has a length of zero.
        /// </summary>
        public static bool IsNullOrEmpty<T>(T[,] array)
        {
            // Length is the total element count over both dimensions, so arrays of 0 x 5 or 3 x 0
            // count as empty.
            return array == null || array.Length == 0;
        }

        /// <summary>
        /// Checks if a specified index is inside the valid bounds of an array's dimension.
        /// </summary>
        public static bool IsIndexInValidBounds<T>(T[,] array, int dimension, int index)
        {
            // The array is checked for null and the dimension validated before the bounds are
            // read; both bounds are inclusive, so a dimension of 5 elements starting at 0 accepts
            // indices 0 through 4.
            XArgCheck.VerifyNotNull(array);
            XArgCheck.VerifyArrayDimension(array, dimension);
            return index.IsBetween(array.GetLowerBound(dimension), array.GetUpperBound(dimension));
        }

        /// <summary>
        /// Checks if <paramref name="dimension"/> represents a valid dimension of array <paramref name="array"/>.
        /// </summary>
        public static bool IsValidDimension<T>(T[,] array, int dimension)
        {
            XArgCheck.VerifyNotNull(array);
            // A two-dimensional array has exactly the dimensions 0 and 1; the array is only
            // checked for null, its size plays no part.
            return dimension.IsOneOf(0, 1);
        }

        /// <summary>
        /// Creates a new array that contains all elements from the specified array.
        /// </summary>
        public static T[,] Duplicate<T>(T[,] array)
        {
            // Clone is shallow: reference-type elements are shared with the source, and the lower
            // bounds of both dimensions are kept.
            return (T[,])array.Clone();
        }

        /// <summary>
        /// Runs once, before the first use of any member of this class, so every helper here
        /// executes after this call.
        /// </summary>
        static XArray2D()
        {
            Library.Access();
        }

        /// <summary>
        /// Maps a (subarray, element) pair onto the array: dimension 0 fixes the first index,
        /// dimension 1 fixes the second. With dimension 0, subarrayIdx 2 and elementIdx 5 this
        /// reads array[2, 5]; with dimension 1 the same arguments read array[5, 2]. There are no
        /// bounds checks here; every index used comes from a Scan call.
        /// </summary>
        private static T GetValue<T>(T[,] array, int dimension, int subarrayIdx, int elementIdx)
        {
            return dimension == 0 ? array[subarrayIdx, elementIdx] : array[elementIdx, subarrayIdx];
        }

        /// <summary>
        /// Determines whether <paramref name="array"/> has the given element satisfying the required conditions.
        /// <paramref name="match"/> defines the condition to be satisfied by the element.
        /// <para>Returns true if such an element was found; otherwise, false.</para>
        /// </summary>
        public static bool Exists<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match)
        {
            // Every public overload funnels into a private method taking a nullable start, a
            // nullable count and a direction flag; a null start means the natural end for the
            // direction, a null count means up to the far end.
            return Exists(array, dimension, subarrayIdx, match, null, null, false);
        }

        /// <summary>
        /// Determines whether <paramref name="array"/> has the given element satisfying the required conditions.
        /// Search starts by checking the element located at index <paramref name="startIdx"/> and then goes forward.
        /// <para><paramref name="match"/> defines the condition to be satisfied by the element.</para>
        /// <para>Returns true if such an element was found; otherwise, false.</para>
        /// </summary>
        public static bool Exists<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx)
        {
            return Exists(array, dimension, subarrayIdx, match, startIdx, null, false);
        }

        /// <summary>
        /// Determines whether <paramref name="array"/> has the given element satisfying the required conditions.
        /// Search starts by checking the element located at index <paramref name="startIdx"/> and then goes forward, checking <paramref name="count"/> elements.
        /// <para><paramref name="match"/> defines the condition to be satisfied by the element.</para>
        /// <para>Returns true if such an element was found; otherwise, false.</para>
        /// </summary>
        public static bool Exists<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx, int? count)
        {
            return Exists(array, dimension, subarrayIdx, match, startIdx, count, false);
        }

        /// <summary>
        /// Performs BACKWARD scan.
        /// <para>Determines whether <paramref name="array"/> has the given element satisfying the required conditions.</para>
        /// Search starts by checking the element located at index <paramref name="startIdx"/> and then goes backwards.
        /// <para><paramref name="match"/> defines the condition to be satisfied by the element.</para>
        /// <para>Returns true if such an element was found; otherwise, false.</para>
        /// </summary>
        public static bool BackwardExists<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx)
        {
            return Exists(array, dimension, subarrayIdx, match, startIdx, null, true);
        }

        /// <summary>
        /// Performs BACKWARD scan.
        /// <para>Determines whether <paramref name="array"/> has the given element satisfying the required conditions.</para>
        /// Search starts by checking the element located at index <paramref name="startIdx"/> and then goes backwards, checking <paramref name="count"/> elements.
        /// <para><paramref name="match"/> defines the condition to be satisfied by the element.</para>
        /// <para>Returns true if such an element was found; otherwise, false.</para>
        /// </summary>
        public static bool BackwardExists<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx, int? count)
        {
            return Exists(array, dimension, subarrayIdx, match, startIdx, count, true);
        }

        /// <summary>
        /// Built on FindIndex, so the scan stops at the first match.
        /// </summary>
        private static bool Exists<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx, int? count, bool backwardScan)
        {
            return FindIndex(array, dimension, subarrayIdx, match, startIdx, count, backwardScan) != null;
        }

        /// <summary>
        /// Creates a new array that contains all elements from the specified subarray.
        /// </summary>
        public static T[] Extract<T>(T[,] array, int dimension, int subarrayIdx)
        {
            return Extract(array, dimension, subarrayIdx, null, null, false);
        }

        /// <summary>
        /// Creates a new array that contains elements from the specified subarray.
        /// <para>Elements are copied starting from element located at index <paramref name="startIdx"/> (inclusive) and going forward until the end of the array.</para>
        /// </summary>
        public static T[] Extract<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx)
        {
            return Extract(array, dimension, subarrayIdx, startIdx, null, false);
        }

        /// <summary>
        /// Creates a new array that contains the specified number of elements from the specified subarray.
        /// <para>Elements are copied starting from element located at index <paramref name="startIdx"/> (inclusive) and going forward.</para>
        /// </summary>
        public static T[] Extract<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx, int? count)
        {
            return Extract(array, dimension, subarrayIdx, startIdx, count, false);
        }

        /// <summary>
        /// Performs BACKWARD scan.
        /// <para>Creates a new array that contains all elements from the specified subarray.</para>
        /// </summary>
        public static T[] BackwardExtract<T>(T[,] array, int dimension, int subarrayIdx)
        {
            return Extract(array, dimension, subarrayIdx, null, null, true);
        }

        /// <summary>
        /// Performs BACKWARD scan.
        /// <para>Creates a new array that contains elements from the specified subarray.</para>
        /// <para>Elements are copied starting from element located at index <paramref name="startIdx"/> (inclusive) and going backwards to the beginning of the array.</para>
        /// </summary>
        public static T[] BackwardExtract<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx)
        {
            return Extract(array, dimension, subarrayIdx, startIdx, null, true);
        }

        /// <summary>
        /// Performs BACKWARD scan.
        /// <para>Creates a new array that contains the specified number of elements from the specified subarray.</para>
        /// <para>Elements are copied starting from element located at index <paramref name="startIdx"/> (inclusive) and going backwards.</para>
        /// </summary>
        public static T[] BackwardExtract<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx, int? count)
        {
            return Extract(array, dimension, subarrayIdx, startIdx, count, true);
        }

        /// <summary>
        /// The result is zero-based and filled in visit order, so a backward extract comes out
        /// reversed: with bounds 0..4 and no startIdx it holds the elements at 4, 3, 2, 1, 0 in
        /// that order.
        /// </summary>
        private static T[] Extract<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx, int? count, bool backwardScan)
        {
            XArgCheck.VerifyArrayIndex(array, dimension, subarrayIdx);
            int lowBound = array.GetLowerBound(1 - dimension);
            int highBound = array.GetUpperBound(1 - dimension);

            // Uses the same default start as Scan, so length agrees with the number of elements
            // Scan will visit.
            int firstIdx = startIdx ?? (backwardScan ? highBound : lowBound);
            // Without a count, length is the number of elements from firstIdx to the far end in
            // the scan direction. With bounds 0..4 and startIdx 1, the forward length is 4
            // (indices 1..4) and the backward length is 2 (indices 1 and 0).
            int length = count ?? (backwardScan ? (firstIdx - lowBound + 1) : (highBound - firstIdx + 1));

            // Results written inside the callback are read back through these holders after Scan
            // returns. indexCapture is the next free slot in the result, not an array index.
            XCapture<T[]> arrayCapture = new XCapture<T[]>();
            XCapture<int> indexCapture = new XCapture<int>();

            Scan(array, dimension, subarrayIdx, (element, index) =>
                {
                    // Allocation waits for the first visited element, by which point Scan has
                    // validated startIdx and count. Allocating earlier would meet a negative
                    // length for an out-of-range start, e.g. bounds 0..4 and startIdx 10 give 4 -
                    // 10 + 1 = -5, before Scan could raise its own exception.
                    if (arrayCapture.Value == null)
                        arrayCapture.Value = new T[length];
                    // indexCapture advances on its own, so slot 0 is filled first even when the
                    // array's lower bound is not zero.
                    arrayCapture.Value[indexCapture.Value++] = GetValue(array, dimension, subarrayIdx, index);

                    return true;
                }, startIdx, count, backwardScan);

            // Reached with a null holder only when no element was visited, as with a count of 0,
            // so callers get an empty array rather than null.
            return arrayCapture.Value ?? (new T[0]);
        }

        /// <summary>
        /// Searches an array for the first element satisfying the required conditions.
        /// <para><paramref name="match"/> defines the condition to be satisfied by an element.</para>
        /// <para>Returns true if such an element was found; otherwise, the return value is false.</para>
        /// </summary>
        public static bool Find<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, out T element)
        {
            return Find(array, dimension, subarrayIdx, match, null, null, false, out element);
        }

        /// <summary>
        /// Searches an array for the first element satisfying the required conditions.
        /// <para>Search starts by checking the element located at index <paramref name="startIdx"/> and then goes forward.</para>
        /// <para><paramref name="match"/> defines the condition to be satisfied by an element.</para>
        /// <para>Returns true if such an element was found; otherwise, the return value is false.</para>
        /// </summary>
        public static bool Find<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx, out T element)
        {
            return Find(array, dimension, subarrayIdx, match, startIdx, null, false, out element);
        }

        /// <summary>
        /// Searches an array for the first element satisfying the required conditions.
        /// <para>Search starts by checking the element located at index <paramref name="startIdx"/> and then goes forward, checking <paramref name="count"/> elements.</para>
        /// <para><paramref name="match"/> defines the condition to be satisfied by an element.</para>
        /// <para>Returns true if such an element was found; otherwise, the return value is false.</para>
        /// </summary>
        public static bool Find<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx, int? count, out T element)
        {
            return Find(array, dimension, subarrayIdx, match, startIdx, count, false, out element);
        }

        /// <summary>
        /// Searches an array for the last element satisfying the required conditions.
        /// <para><paramref name="match"/> defines the condition to be satisfied by an element.</para>
        /// <para>Returns true if such an element was found; otherwise, the return value is false.</para>
        /// </summary>
        public static bool FindLast<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, out T element)
        {
            return Find(array, dimension, subarrayIdx, match, null, null, true, out element);
        }

        /// <summary>
        /// Searches an array for the last element satisfying the required conditions.
        /// <para>Search starts by checking the element located at index <paramref name="startIdx"/> and then goes backwards.</para>
        /// <para><paramref name="match"/> defines the condition to be satisfied by an element.</para>
        /// <para>Returns true if such an element was found; otherwise, the return value is false.</para>
        /// </summary>
        public static bool FindLast<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx, out T element)
        {
            return Find(array, dimension, subarrayIdx, match, startIdx, null, true, out element);
        }

        /// <summary>
        /// Searches an array for the last element satisfying the required conditions.
        /// <para>Search starts by checking the element located at index <paramref name="startIdx"/> and then goes backwards, checking <paramref name="count"/> elements.</para>
        /// <para><paramref name="match"/> defines the condition to be satisfied by an element.</para>
        /// <para>Returns true if such an element was found; otherwise, the return value is false.</para>
        /// </summary>
        public static bool FindLast<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx, int? count, out T element)
        {
            return Find(array, dimension, subarrayIdx, match, startIdx, count, true, out element);
        }

        /// <summary>
        /// Searches an array for the first element satisfying the required conditions.
        /// <para><paramref name="match"/> defines the condition to be satisfied by an element.</para>
        /// <para>Returns the index of such an element if found; otherwise, the return value is <c>null</c>.</para>
        /// </summary>
        public static int? FindIndex<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match)
        {
            return FindIndex(array, dimension, subarrayIdx, match, null, null, false);
        }

        /// <summary>
        /// Searches an array for the first element satisfying the required conditions.
        /// <para>Search starts by checking the element located at index <paramref name="startIdx"/> and then goes forward.</para>
        /// <para><paramref name="match"/> defines the condition to be satisfied by an element.</para>
        /// <para>Returns the index of such an element if found; otherwise, the return value is <c>null</c>.</para>
        /// </summary>
        public static int? FindIndex<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx)
        {
            return FindIndex(array, dimension, subarrayIdx, match, startIdx, null, false);
        }

        /// <summary>
        /// Searches an array for the first element satisfying the required conditions.
        /// <para>Search starts by checking the element located at index <paramref name="startIdx"/> and then goes forward, checking <paramref name="count"/> elements.</para>
        /// <para><paramref name="match"/> defines the condition to be satisfied by an element.</para>
        /// <para>Returns the index of such an element if found; otherwise, the return value is <c>null</c>.</para>
        /// </summary>
        public static int? FindIndex<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx, int? count)
        {
            return FindIndex(array, dimension, subarrayIdx, match, startIdx, count, false);
        }

        /// <summary>
        /// Searches an array for the last element satisfying the required conditions.
        /// <para><paramref name="match"/> defines the condition to be satisfied by an element.</para>
        /// <para>Returns the index of such an element if found; otherwise, the return value is <c>null</c>.</para>
        /// </summary>
        public static int? FindLastIndex<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match)
        {
            return FindIndex(array, dimension, subarrayIdx, match, null, null, true);
        }

        /// <summary>
        /// Searches an array for the last element satisfying the required conditions.
        /// <para>Search starts by checking the element located at index <paramref name="startIdx"/> and then goes backwards.</para>
        /// <para><paramref name="match"/> defines the condition to be satisfied by an element.</para>
        /// <para>Returns the index of such an element if found; otherwise, the return value is <c>null</c>.</para>
        /// </summary>
        public static int? FindLastIndex<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx)
        {
            return FindIndex(array, dimension, subarrayIdx, match, startIdx, null, true);
        }

        /// <summary>
        /// Searches an array for the last element satisfying the required conditions.
        /// <para>Search starts by checking the element located at index <paramref name="startIdx"/> and then goes backwards, checking <paramref name="count"/> elements.</para>
        /// <para><paramref name="match"/> defines the condition to be satisfied by an element.</para>
        /// <para>Returns the index of such an element if found; otherwise, the return value is <c>null</c>.</para>
        /// </summary>
        public static int? FindLastIndex<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx, int? count)
        {
            return FindIndex(array, dimension, subarrayIdx, match, startIdx, count, true);
        }

        /// <summary>
        /// Retrieves all the elements that match the conditions defined by the specified predicate.
        /// <para>Returns an empty array if no such elements are found.</para>
        /// </summary>
        public static T[] FindAll<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match)
        {
            return FindAll(array, dimension, subarrayIdx, match, null, null, false);
        }

        /// <summary>
        /// Retrieves all the elements that match the conditions defined by the specified predicate.
        /// <para>Search goes forward, starting at index <paramref name="startIdx"/>.</para>
        /// <para>Returns an empty array if no such elements are found.</para>
        /// </summary>
        public static T[] FindAll<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx)
        {
            return FindAll(array, dimension, subarrayIdx, match, startIdx, null, false);
        }

        /// <summary>
        /// Retrieves all the elements that match the conditions defined by the specified predicate.
        /// <para>Search goes forward, starting at index <paramref name="startIdx"/>, checking <paramref name="count"/> elements.</para>
        /// <para>Returns an empty array if no such elements are found.</para>
        /// </summary>
        public static T[] FindAll<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx, int? count)
        {
            return FindAll(array, dimension, subarrayIdx, match, startIdx, count, false);
        }

        /// <summary>
        /// Performs BACKWARD scan.
        /// <para>Retrieves all the elements that match the conditions defined by the specified predicate.</para>
        /// <para>Returns an empty array if no such elements are found.</para>
        /// </summary>
        public static T[] BackwardFindAll<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match)
        {
            return FindAll(array, dimension, subarrayIdx, match, null, null, true);
        }

        /// <summary>
        /// Performs BACKWARD scan.
        /// <para>Retrieves all the elements that match the conditions defined by the specified predicate.</para>
        /// <para>Search goes backwards, starting at index <paramref name="startIdx"/>.</para>
        /// <para>Returns an empty array if no such elements are found.</para>
        /// </summary>
        public static T[] BackwardFindAll<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx)
        {
            return FindAll(array, dimension, subarrayIdx, match, startIdx, null, true);
        }

        /// <summary>
        /// Performs BACKWARD scan.
        /// <para>Retrieves all the elements that match the conditions defined by the specified predicate.</para>
        /// <para>Search goes backwards, starting at index <paramref name="startIdx"/>, checking <paramref name="count"/> elements.</para>
        /// <para>Returns an empty array if no such elements are found.</para>
        /// </summary>
        public static T[] BackwardFindAll<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx, int? count)
        {
            return FindAll(array, dimension, subarrayIdx, match, startIdx, count, true);
        }

        /// <summary>
        /// The element is re-read at the found index rather than captured in the callback. On a
        /// miss the out value is default(T) and must not be taken as a found element.
        /// </summary>
        private static bool Find<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx, int? count, bool backwardScan, out T element)
        {
            int? idx = FindIndex(array, dimension, subarrayIdx, match, startIdx, count, backwardScan);
            if (idx != null)
            {
                element = GetValue(array, dimension, subarrayIdx, idx.Value);
                return true;
            }
            else
            {
                element = default(T);
                return false;
            }
        }

        /// <summary>
        /// A match stops the scan, so the first match in scan order wins; a backward scan therefore
        /// yields the last match in index order. The returned index is absolute, within the array's
        /// own bounds.
        /// </summary>
        private static int? FindIndex<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx, int? count, bool backwardScan)
        {
            XCapture<int?> indexCapture = new XCapture<int?>();

            Scan(array, dimension, subarrayIdx, (element, index) =>
            {
                if (match(element))
                {
                    indexCapture.Value = index;
                    return false;
                }
                return true;
            }, startIdx, count, backwardScan);

            // Converted to int? through the capture's conversion to its value; it stays null when
            // nothing matched or the range was empty.
            return indexCapture;
        }

        /// <summary>
        /// match is checked before scanning, so a null predicate fails even when the range is
        /// empty. Matches are kept in scan order, so a backward search returns them reversed.
        /// </summary>
        private static T[] FindAll<T>(T[,] array, int dimension, int subarrayIdx, Predicate<T> match, int? startIdx, int? count, bool backwardScan)
        {
            XArgCheck.VerifyNotNull(match);

            List<T> list = new List<T>();
            // Goes through ForEach, so every element in range is tested; there is no early exit.
            ForEach(array, dimension, subarrayIdx, e => { if (match(e)) list.Add(e); }, startIdx, count, backwardScan);

            return list.ToArray();
        }

        /// <summary>
        /// Performs the specified action on each element.
        /// </summary>
        public static void ForEach<T>(T[,] array, int dimension, int subarrayIdx, Action<T> action)
        {
            ForEach(array, dimension, subarrayIdx, action, null, null, false);
        }

        /// <summary>
        /// Performs the specified action on each element.
        /// <para>Search starts by checking the element located at index <paramref name="startIdx"/> and then goes forward.</para>
        /// </summary>
        public static void ForEach<T>(T[,] array, int dimension, int subarrayIdx, Action<T> action, int? startIdx)
        {
            ForEach(array, dimension, subarrayIdx, action, startIdx, null, false);
        }

        /// <summary>
        /// Performs the specified action on each element.
        /// <para>Search starts by checking the element located at index <paramref name="startIdx"/> and then goes forward, checking <paramref name="count"/> elements.</para>
        /// </summary>
        public static void ForEach<T>(T[,] array, int dimension, int subarrayIdx, Action<T> action, int? startIdx, int? count)
        {
            ForEach(array, dimension, subarrayIdx, action, startIdx, count, false);
        }

        /// <summary>
        /// Performs the specified action on each element.
        /// </summary>
        public static void BackwardForEach<T>(T[,] array, int dimension, int subarrayIdx, Action<T> action)
        {
            ForEach(array, dimension, subarrayIdx, action, null, null, true);
        }

        /// <summary>
        /// Performs BACKWARD scan.
        /// <para>Performs the specified action on each element.</para>
        /// <para>Search starts by checking the element located at index <paramref name="startIdx"/> and then goes backwards.</para>
        /// </summary>
        public static void BackwardForEach<T>(T[,] array, int dimension, int subarrayIdx, Action<T> action, int? startIdx)
        {
            ForEach(array, dimension, subarrayIdx, action, startIdx, null, true);
        }

        /// <summary>
        /// Performs BACKWARD scan.
        /// <para>Performs the specified action on each element.</para>
        /// Search starts by checking the element located at index <paramref name="startIdx"/> and then goes backwards, checking <paramref name="count"/> elements.
        /// </summary>
        public static void BackwardForEach<T>(T[,] array, int dimension, int subarrayIdx, Action<T> action, int? startIdx, int? count)
        {
            ForEach(array, dimension, subarrayIdx, action, startIdx, count, true);
        }

        /// <summary>
        /// The action is wrapped in a callback that always returns true, so the whole range is
        /// visited unless the action throws.
        /// </summary>
        private static void ForEach<T>(T[,] array, int dimension, int subarrayIdx, Action<T> action, int? startIdx, int? count, bool backwardScan)
        {
            Scan(array, dimension, subarrayIdx, (element, index) =>
                { action(GetValue(array, dimension, subarrayIdx, index)); return true; },
                startIdx, count, backwardScan);
        }

        /// <summary>
        /// Returns the index of the first occurrence of a value in a subarray.
        /// </summary>
        public static int? IndexOf<T>(T[,] array, int dimension, int subarrayIdx, T value)
        {
            return IndexOf(array, dimension, subarrayIdx, value, null, null, false);
        }

        /// <summary>
        /// Returns the index of the first occurrence of a value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward.</para>
        /// </summary>
        public static int? IndexOf<T>(T[,] array, int dimension, int subarrayIdx, T value, int? startIdx)
        {
            return IndexOf(array, dimension, subarrayIdx, value, startIdx, null, false);
        }

        /// <summary>
        /// Returns the index of the first occurrence of a value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward, checking <paramref name="count"/> elements.</para>
        /// </summary>
        public static int? IndexOf<T>(T[,] array, int dimension, int subarrayIdx, T value, int? startIdx, int? count)
        {
            return IndexOf(array, dimension, subarrayIdx, value, startIdx, count, false);
        }

        /// <summary>
        /// Returns the index of the last occurrence of a value in a subarray.
        /// </summary>
        public static int? LastIndexOf<T>(T[,] array, int dimension, int subarrayIdx, T value)
        {
            return IndexOf(array, dimension, subarrayIdx, value, null, null, true);
        }

        /// <summary>
        /// Returns the index of the last occurrence of a value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes backwards.</para>
        /// </summary>
        public static int? LastIndexOf<T>(T[,] array, int dimension, int subarrayIdx, T value, int? startIdx)
        {
            return IndexOf(array, dimension, subarrayIdx, value, startIdx, null, true);
        }

        /// <summary>
        /// Returns the index of the last occurrence of a value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes backwards, checking <paramref name="count"/> elements.</para>
        /// </summary>
        public static int? LastIndexOf<T>(T[,] array, int dimension, int subarrayIdx, T value, int? startIdx, int? count)
        {
            return IndexOf(array, dimension, subarrayIdx, value, startIdx, count, true);
        }

        /// <summary>
        /// Returns the index of the first occurrence of a value in a subarray.
        /// <para>Throws <see cref="XElementNotFoundException"/> if the specified element is not found.</para>
        /// </summary>
        public static int StrictIndexOf<T>(T[,] array, int dimension, int subarrayIdx, T value)
        {
            return StrictIndexOf(array, dimension, subarrayIdx, value, null, null, false);
        }

        /// <summary>
        /// Returns the index of the first occurrence of a value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward.</para>
        /// <para>Throws <see cref="XElementNotFoundException"/> if the specified element is not found.</para>
        /// </summary>
        public static int StrictIndexOf<T>(T[,] array, int dimension, int subarrayIdx, T value, int? startIdx)
        {
            return StrictIndexOf(array, dimension, subarrayIdx, value, startIdx, null, false);
        }

        /// <summary>
        /// Returns the index of the first occurrence of a value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward, checking <paramref name="count"/> elements.</para>
        /// <para>Throws <see cref="XElementNotFoundException"/> if the specified element is not found.</para>
        /// </summary>
        public static int StrictIndexOf<T>(T[,] array, int dimension, int subarrayIdx, T value, int? startIdx, int? count)
        {
            return StrictIndexOf(array, dimension, subarrayIdx, value, startIdx, count, false);
        }

        /// <summary>
        /// Returns the index of the last occurrence of a value in a subarray.
        /// <para>Throws <see cref="XElementNotFoundException"/> if the specified element is not found.</para>
        /// </summary>
        public static int StrictLastIndexOf<T>(T[,] array, int dimension, int subarrayIdx, T value)
        {
            return StrictIndexOf(array, dimension, subarrayIdx, value, null, null, true);
        }

        /// <summary>
        /// Returns the index of the last occurrence of a value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes backwards.</para>
        /// <para>Throws <see cref="XElementNotFoundException"/> if the specified element is not found.</para>
        /// </summary>
        public static int StrictLastIndexOf<T>(T[,] array, int dimension, int subarrayIdx, T value, int? startIdx)
        {
            return StrictIndexOf(array, dimension, subarrayIdx, value, startIdx, null, true);
        }

        /// <summary>
        /// Returns the index of the last occurrence of a value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes backwards, checking <paramref name="count"/> elements.</para>
        /// <para>Throws <see cref="XElementNotFoundException"/> if the specified element is not found.</para>
        /// </summary>
        public static int StrictLastIndexOf<T>(T[,] array, int dimension, int subarrayIdx, T value, int? startIdx, int? count)
        {
            return StrictIndexOf(array, dimension, subarrayIdx, value, startIdx, count, true);
        }

        /// <summary>
        /// object.Equals treats two nulls as equal, returns false when only one side is null, and
        /// otherwise calls the element's Equals override; value-type elements are boxed for each
        /// comparison.
        /// </summary>
        private static int? IndexOf<T>(T[,] array, int dimension, int subarrayIdx, T value, int? startIdx, int? count, bool backwardScan)
        {
            return FindIndex(array, dimension, subarrayIdx, element => object.Equals(element, value), startIdx, count, backwardScan);
        }

        /// <summary>
        /// Only a null result leads to the throw; range errors raised by Scan propagate unchanged.
        /// </summary>
        private static int StrictIndexOf<T>(T[,] array, int dimension, int subarrayIdx, T value, int? startIdx, int? count, bool backwardScan)
        {
            int? ret = IndexOf(array, dimension, subarrayIdx, value, startIdx, count, backwardScan);
            if (ret != null)
                return ret.Value;

            throw new XElementNotFoundException();
        }

        /// <summary>
        /// Returns the element with minimum value in a subarray.
        /// </summary>
        public static T Min<T>(T[,] array, int dimension, int subarrayIdx)
            where T : IComparable
        {
            return MinOrMax(array, dimension, subarrayIdx, XMinOrMax.Min, null, null);
        }

        /// <summary>
        /// Returns the element with minimum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward.</para>
        /// </summary>
        public static T Min<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx)
            where T : IComparable
        {
            return MinOrMax(array, dimension, subarrayIdx, XMinOrMax.Min, startIdx, null);
        }

        /// <summary>
        /// Returns the element with minimum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward, checking <paramref name="count"/> elements.</para>
        /// </summary>
        public static T Min<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx, int? count)
            where T : IComparable
        {
            return MinOrMax(array, dimension, subarrayIdx, XMinOrMax.Min, startIdx, count);
        }

        /// <summary>
        /// Returns the element with maximum value in a subarray.
        /// </summary>
        public static T Max<T>(T[,] array, int dimension, int subarrayIdx)
            where T : IComparable
        {
            return MinOrMax(array, dimension, subarrayIdx, XMinOrMax.Max, null, null);
        }

        /// <summary>
        /// Returns the element with maximum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward.</para>
        /// </summary>
        public static T Max<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx)
            where T : IComparable
        {
            return MinOrMax(array, dimension, subarrayIdx, XMinOrMax.Max, startIdx, null);
        }

        /// <summary>
        /// Returns the element with maximum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward, checking <paramref name="count"/> elements.</para>
        /// </summary>
        public static T Max<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx, int? count)
            where T : IComparable
        {
            return MinOrMax(array, dimension, subarrayIdx, XMinOrMax.Max, startIdx, count);
        }

        /// <summary>
        /// Returns the index of the element with minimum value in a subarray.
        /// </summary>
        public static int? IndexOfMin<T>(T[,] array, int dimension, int subarrayIdx)
            where T : IComparable
        {
            return IndexOfMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Min, null, null);
        }

        /// <summary>
        /// Returns the index of the element with minimum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward.</para>
        /// </summary>
        public static int? IndexOfMin<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx)
            where T : IComparable
        {
            return IndexOfMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Min, startIdx, null);
        }

        /// <summary>
        /// Returns the index of the element with minimum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward, checking <paramref name="count"/> elements.</para>
        /// </summary>
        public static int? IndexOfMin<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx, int? count)
            where T : IComparable
        {
            return IndexOfMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Min, startIdx, count);
        }

        /// <summary>
        /// Returns the index of the element with maximum value in a subarray.
        /// </summary>
        public static int? IndexOfMax<T>(T[,] array, int dimension, int subarrayIdx)
            where T : IComparable
        {
            return IndexOfMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Max, null, null);
        }

        /// <summary>
        /// Returns the index of the element with maximum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward.</para>
        /// </summary>
        public static int? IndexOfMax<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx)
            where T : IComparable
        {
            return IndexOfMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Max, startIdx, null);
        }

        /// <summary>
        /// Returns the index of the element with maximum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward, checking <paramref name="count"/> elements.</para>
        /// </summary>
        public static int? IndexOfMax<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx, int? count)
            where T : IComparable
        {
            return IndexOfMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Max, startIdx, count);
        }

        /// <summary>
        /// The index is discarded, so an empty range returns a value rather than throwing; the
        /// Strict variants throw instead.
        /// </summary>
        private static T MinOrMax<T>(T[,] array, int dimension, int subarrayIdx, XMinOrMax minmax, int? startIdx, int? count)
            where T : IComparable
        {
            int? dummy;
            return GetMinOrMax(array, dimension, subarrayIdx, minmax, startIdx, count, out dummy);
        }

        private static int? IndexOfMinOrMax<T>(T[,] array, int dimension, int subarrayIdx, XMinOrMax minmax, int? startIdx, int? count)
            where T : IComparable
        {
            int? index;
            GetMinOrMax(array, dimension, subarrayIdx, minmax, startIdx, count, out index);
            return index;
        }

        /// <summary>
        /// Always scans forward: the Scan overload used here takes no direction argument. index
        /// comes back null only when the range is empty; the returned value is then whatever the
        /// untouched capture yields, so callers that must tell an empty range from a real result
        /// check index, not the value.
        /// </summary>
        private static T GetMinOrMax<T>(T[,] array, int dimension, int subarrayIdx, XMinOrMax minmax, int? startIdx, int? count, out int? index)
            where T : IComparable
        {
            XCapture<int?> indexCapture = new XCapture<int?>();
            XCapture<T> minmaxCapture = new XCapture<T>();

            XArray2D.Scan(array, dimension, subarrayIdx, (element, idx) =>
            {
                // The null index lets the first visited element seed the result without a
                // comparison against an unset value. Comparisons are strict, so ties keep the
                // earliest index: for values 3, 1, 1 at indices 0..2 the minimum is reported at
                // index 1.
                if (indexCapture.Value == null || (minmax == XMinOrMax.Min && element.CompareTo(minmaxCapture.Value) < 0) || (minmax == XMinOrMax.Max && element.CompareTo(minmaxCapture.Value) > 0))
                {
                    indexCapture.Value = idx;
                    minmaxCapture.Value = element;
                }
                return true;
            }, startIdx, count);

            index = indexCapture.Value;

            // Returned as T through the capture's conversion to its value.
            return minmaxCapture;
        }

        /// <summary>
        /// Returns the element with minimum value in a subarray.
        /// <para>Throws <see cref="XEmptySetException"/> if a subarray is empty.</para>
        /// </summary>
        public static T StrictMin<T>(T[,] array, int dimension, int subarrayIdx)
            where T : IComparable
        {
            return StrictMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Min, null, null);
        }

        /// <summary>
        /// Returns the element with minimum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward.</para>
        /// <para>Throws <see cref="XEmptySetException"/> if the search area is empty.</para>
        /// </summary>
        public static T StrictMin<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx)
            where T : IComparable
        {
            return StrictMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Min, startIdx, null);
        }

        /// <summary>
        /// Returns the element with minimum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward, checking <paramref name="count"/> elements.</para>
        /// <para>Throws <see cref="XEmptySetException"/> if the search area is empty.</para>
        /// </summary>
        public static T StrictMin<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx, int? count)
            where T : IComparable
        {
            return StrictMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Min, startIdx, count);
        }

        /// <summary>
        /// Returns the element with maximum value in a subarray.
        /// <para>Throws <see cref="XEmptySetException"/> if a subarray is empty.</para>
        /// </summary>
        public static T StrictMax<T>(T[,] array, int dimension, int subarrayIdx)
            where T : IComparable
        {
            return StrictMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Max, null, null);
        }

        /// <summary>
        /// Returns the element with maximum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward.</para>
        /// <para>Throws <see cref="XEmptySetException"/> if a subarray is empty.</para>
        /// </summary>
        public static T StrictMax<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx)
            where T : IComparable
        {
            return StrictMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Max, startIdx, null);
        }

        /// <summary>
        /// Returns the element with maximum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward, checking <paramref name="count"/> elements.</para>
        /// <para>Throws <see cref="XEmptySetException"/> if a subarray is empty.</para>
        /// </summary>
        public static T StrictMax<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx, int? count)
            where T : IComparable
        {
            return StrictMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Max, startIdx, count);
        }

        /// <summary>
        /// Returns the index of the element with minimum value in a subarray.
        /// <para>Throws <see cref="XEmptySetException"/> if a subarray is empty.</para>
        /// </summary>
        public static int? StrictIndexOfMin<T>(T[,] array, int dimension, int subarrayIdx)
            where T : IComparable
        {
            return StrictIndexOfMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Min, null, null);
        }

        /// <summary>
        /// Returns the index of the element with minimum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward.</para>
        /// <para>Throws <see cref="XEmptySetException"/> if the search area is empty.</para>
        /// </summary>
        public static int? StrictIndexOfMin<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx)
            where T : IComparable
        {
            return StrictIndexOfMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Min, startIdx, null);
        }

        /// <summary>
        /// Returns the index of the element with minimum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward, checking <paramref name="count"/> elements.</para>
        /// <para>Throws <see cref="XEmptySetException"/> if the search area is empty.</para>
        /// </summary>
        public static int? StrictIndexOfMin<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx, int? count)
            where T : IComparable
        {
            return StrictIndexOfMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Min, startIdx, count);
        }

        /// <summary>
        /// Returns the index of the element with maximum value in a subarray.
        /// <para>Throws <see cref="XEmptySetException"/> if a subarray is empty.</para>
        /// </summary>
        public static int? StrictIndexOfMax<T>(T[,] array, int dimension, int subarrayIdx)
            where T : IComparable
        {
            return StrictIndexOfMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Max, null, null);
        }

        /// <summary>
        /// Returns the index of the element with maximum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward.</para>
        /// <para>Throws <see cref="XEmptySetException"/> if the search area is empty.</para>
        /// </summary>
        public static int? StrictIndexOfMax<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx)
            where T : IComparable
        {
            return StrictIndexOfMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Max, startIdx, null);
        }

        /// <summary>
        /// Returns the index of the element with maximum value in a subarray.
        /// <para>Search starts at element located at index <paramref name="startIdx"/> and goes forward, checking <paramref name="count"/> elements.</para>
        /// <para>Throws <see cref="XEmptySetException"/> if the search area is empty.</para>
        /// </summary>
        public static int? StrictIndexOfMax<T>(T[,] array, int dimension, int subarrayIdx, int? startIdx, int? count)
            where T : IComparable
        {
            return StrictIndexOfMinOrMax(array, dimension, subarrayIdx, XMinOrMax.Max, startIdx, count);
        }

        /// <summary>
        /// Emptiness is judged by the index, not the value, because default(T) can be a genuine
        /// minimum or maximum, such as 0 for int.
        /// </summary>
        private static T StrictMinOrMax<T>(T[,] array, int dimension, int subarrayIdx, XMinOrMax minmax, int? startIdx, int? count)
            where T : IComparable
        {
            int? dummy;
            T ret = GetMinOrMax(array, dimension, subarrayIdx, minmax, startIdx, count, out dummy);
            // A null index means Scan visited no element, so there is no result to return.
            if (dummy == null)
                throw new XEmptySetException();

            return ret;
        }

        /// <summary>
        /// The return type stays int? to match the public signatures, but after the check below the
        /// value is never null.
        /// </summary>
        private static int? StrictIndexOfMinOrMax<T>(T[,] array, int dimension, int subarrayIdx, XMinOrMax minmax, int? startIdx, int? count)
            where T : IComparable
        {
            int? index;
            GetMinOrMax(array, dimension, subarrayIdx, minmax, startIdx, count, out index);
            if (index == null)
                throw new XEmptySetException();

            return index;
        }

        /// <summary>
        /// Scans a subarray, calling the specified <paramref name="enumerationCallback"/> for each element of subarray.
        /// <para><paramref name="enumerationCallback"/> has to return a boolean value indicating whether a several iteration should continue (return true), or should stop immediately (return false).</para>
        /// <para>If all iterations completed successfully, the method returns true. If a several element interrupted the enumeration, the method returns false.</para>
        /// <para>It is not recommended to modify a subarray during scanning.</para>
        /// </summary>
        public static bool Scan<T>(T[,] array, int dimension, int subarrayIdx, XContinueEnumerationWithIndexCallback<T> enumerationCallback)
        {
            return Scan(array, dimension, subarrayIdx, enumerationCallback, null, null, false);
        }

        /// <summary>
        /// Scans a subarray, calling the specified <paramref name="enumerationCallback"/> for each element of subarray.
        /// <para><paramref name="enumerationCallback"/> has to return a boolean value indicating whether a several iteration should continue (return true), or should stop immediately (return false).</para>
        /// <para>If all iterations completed successfully, the method returns true. If a several element interrupted the enumeration, the method returns false.</para>
        /// <para>Scan goes forward starting from index <paramref name="startIdx"/>.</para>
        /// <para>It is not recommended to modify a subarray during scanning.</para>
        /// </summary>
        public static bool Scan<T>(T[,] array, int dimension, int subarrayIdx, XContinueEnumerationWithIndexCallback<T> enumerationCallback, int? startIdx)
        {
            return Scan(array, dimension, subarrayIdx, enumerationCallback, startIdx, null, false);
        }

        /// <summary>
        /// Scans a subarray, calling the specified <paramref name="enumerationCallback"/> for each element of subarray.
        /// <para><paramref name="enumerationCallback"/> has to return a boolean value indicating whether a several iteration should continue (return true), or should stop immediately (return false).</para>
        /// <para>If all iterations completed successfully, the method returns true. If a several element interrupted the enumeration, the method returns false.</para>
        /// <para>Scan goes forward starting from index <paramref name="startIdx"/>, checking <paramref name="count"/> elements.</para>
        /// <para>It is not recommended to modify a subarray during scanning.</para>
        /// </summary>
        public static bool Scan<T>(T[,] array, int dimension, int subarrayIdx, XContinueEnumerationWithIndexCallback<T> enumerationCallback, int? startIdx, int? count)
        {
            return Scan(array, dimension, subarrayIdx, enumerationCallback, startIdx, count, false);
        }

        /// <summary>
        /// Performs BACKWARD scan.
        /// <para>Scans a subarray, calling the specified <paramref name="enumerationCallback"/> for each element of subarray.</para>
        /// <para><paramref name="enumerationCallback"/> has to return a boolean value indicating whether a several iteration should continue (return true), or should stop immediately (return false).</para>
        /// <para>If all iterations completed successfully, the method returns true. If a several element interrupted the enumeration, the method returns false.</para>
        /// <para>It is not recommended to modify a subarray during scanning.</para>
        /// </summary>
        public static bool BackwardScan<T>(T[,] array, int dimension, int subarrayIdx, XContinueEnumerationWithIndexCallback<T> enumerationCallback)
        {
            return Scan(array, dimension, subarrayIdx, enumerationCallback, null, null, true);
        }

        /// <summary>
        /// Performs BACKWARD scan.
        /// <para>Scans a subarray, calling the specified <paramref name="enumerationCallback"/> for each element of subarray.</para>
        /// <para><paramref name="enumerationCallback"/> has to return a boolean value indicating whether a several iteration should continue (return true), or should stop immediately (return false).</para>
        /// <para>If all iterations completed successfully, the method returns true. If a several element interrupted the enumeration, the method returns false.</para>
        /// <para>Scan goes backward starting from index <paramref name="startIdx"/>.</para>
        /// <para>It is not recommended to modify a subarray during scanning.</para>
        /// </summary>
        public static bool BackwardScan<T>(T[,] array, int dimension, int subarrayIdx, XContinueEnumerationWithIndexCallback<T> enumerationCallback, int? startIdx)
        {
            return Scan(array, dimension, subarrayIdx, enumerationCallback, startIdx, null, true);
        }

        /// <summary>
        /// Performs BACKWARD scan.
        /// <para>Scans a subarray, calling the specified <paramref name="enumerationCallback"/> for each element of subarray.</para>
        /// <para><paramref name="enumerationCallback"/> has to return a boolean value indicating whether a several iteration should continue (return true), or should stop immediately (return false).</para>
        /// <para>If all iterations completed successfully, the method returns true. If a several element interrupted the enumeration, the method returns false.</para>
        /// <para>Scan goes backward starting from index <paramref name="startIdx"/>, checking <paramref name="count"/> elements.</para>
        /// <para>It is not recommended to modify a subarray during scanning.</para>
        /// </summary>
        public static bool BackwardScan<T>(T[,] array, int dimension, int subarrayIdx, XContinueEnumerationWithIndexCallback<T> enumerationCallback, int? startIdx, int? count)
        {
            return Scan(array, dimension, subarrayIdx, enumerationCallback, startIdx, count, true);
        }

        /// <summary>
        /// Core loop behind every search, extract, min/max and for-each helper here. Indices passed
        /// to the callback and reported to callers are actual array indices, so for an array whose
        /// lower bound is 1 they start at 1, not 0. Returns false as soon as the callback returns
        /// false, and true when every visited element was accepted, including when no element is
        /// visited at all.
        /// </summary>
        private static bool Scan<T>(T[,] array, int dimension, int subarrayIdx, XContinueEnumerationWithIndexCallback<T> enumerationCallback, int? startIdx, int? count, bool backwardScan)
        {
            // Runs before any bound of the other dimension is read, so a rejected subarray index
            // never reaches GetValue.
            XArgCheck.VerifyArrayIndex(array, dimension, subarrayIdx);
            // Elements of a subarray run along the other dimension, so the bounds come from 1 -
            // dimension. For a 3 x 5 array and dimension 0, subarray 1 is array[1, 0..4], and the
            // bounds read here are 0 and 4.
            int lowBound = array.GetLowerBound(1 - dimension);
            int highBound = array.GetUpperBound(1 - dimension);

            if (startIdx != null)
            {
                // GetUpperBound is inclusive, so startIdx may equal highBound.
                if (!startIdx.Value.IsBetween(lowBound, highBound))
                    throw XArgCheck.ArgumentOutOfRangeException_IncorrectArrayIndex;
                if (count != null)
                {
                    // A negative count is rejected before the end index is computed. Without this,
                    // a count of -2 from startIdx 5 going forward would give an in-bounds end
                    // index of 2, pass the check below and silently visit nothing.
                    if (count.Value < 0)
                        throw new ArgumentOutOfRangeException();
                    // Checks the last index the scan would visit: startIdx - 1 + count going
                    // forward, startIdx + 1 - count going backward. With bounds 0..9 and startIdx
                    // 7, a count of 3 ends at 9 forward (visits 7, 8, 9) and at 5 backward (visits
                    // 7, 6, 5); a count of 4 forward would end at 10 and is rejected.
                    if (!(backwardScan ? startIdx.Value + 1 - count.Value : startIdx.Value - 1 + count.Value).IsBetween(lowBound, highBound))
                        throw XArgCheck.ArgumentOutOfRangeException_IncorrectArrayIndex;
                }
            }

            // With no startIdx the scan begins at the end it moves away from: the lower bound
            // going forward, the upper bound going backward.
            int firstIdx = startIdx ?? (backwardScan ? highBound : lowBound);
            int idx = firstIdx;
            if (!backwardScan)
            {
                // With a count the loop stops after count elements, measured from firstIdx;
                // without one it runs to the upper bound. A counted scan never compares against
                // highBound, so the range check above is what keeps it inside the array.
                for (; (count == null && idx <= highBound) || (count != null && idx - firstIdx < count); idx++)
                    if (!enumerationCallback(GetValue(array, dimension, subarrayIdx, idx), idx))
                        return false;
            }

            // Only one of the two loops runs for a given call; the forward loop leaves idx moved,
            // but it is not read again.
            if (backwardScan)
            {
                // Mirror of the forward loop: firstIdx - idx is the number of elements already
                // visited going down.
                for (; (count == null && idx >= lowBound) || (count != null && firstIdx - idx < count); idx--)
                    if (!enumerationCallback(GetValue(array, dimension, subarrayIdx, idx), idx))
                        return false;
            }

            return true;
        }
    }
}
