using System;
using System.Collections.Generic;
using System.Collections;

namespace ElementaryExtensions
{
    /// <summary>
    /// Provides static methods to work with object <see cref="System.String"/>.
    /// </summary>
    public static partial class ЄString
    {
        ////////////////////////////////////////////////////
        // MinLength/MaxLength methods
        ////////////////////////////////////////////////////

        /// <summary>
        /// Determines length and index of minimum length element of collection <see cref="System.String"/>s.
        /// If collection is empty (i.e. has no element at all), 0 is returned as length and -1 is returned as index.
        /// Null elements are skipped.
        /// </summary>
        /// <exception cref="ЄArgNullException">collection parameter is null reference.</exception>
        public static int DetermineMinLength(IEnumerable<string> collection, out int nIdx)
        {
            // A collection holding only nulls also gives length 0 and index -1.
            return DetermineMinOrMaxLength(collection, ЄMinOrMax.Min, out nIdx);
        }

        /// <summary>
        /// Determines length and index of maximum length element of collection <see cref="System.String"/>s.
        /// If collection is empty (i.e. has no element at all), 0 is returned as length and -1 is returned as index.
        /// Null elements are skipped.
        /// </summary>
        /// <exception cref="ЄArgNullException">collection parameter is null reference.</exception>
        public static int DetermineMaxLength(IEnumerable<string> collection, out int nIdx)
        {
            return DetermineMinOrMaxLength(collection, ЄMinOrMax.Max, out nIdx);
        }

        /// <summary>
        /// Determines minimum length of collection <see cref="System.String"/>s.
        /// If collection is empty (i.e. has no element at all), 0 is returned.
        /// </summary>
        /// <exception cref="ЄArgNullException">collection parameter is null reference.</exception>
        public static int MinLength(IEnumerable<string> collection)
        {
            int nIdx;
            return DetermineMinLength(collection, out nIdx);
        }

        /// <summary>
        /// Determines maximum length of collection <see cref="System.String"/>s.
        /// If collection is empty (i.e. has no element at all), 0 is returned.
        /// </summary>
        /// <exception cref="ЄArgNullException">collection parameter is null reference.</exception>
        public static int MaxLength(IEnumerable<string> collection)
        {
            int nIdx;
            return DetermineMaxLength(collection, out nIdx);
        }

        /// <summary>
        /// Determines minimum length of array <see cref="System.String"/>s.
        /// If array is empty (i.e. has no element at all), 0 is returned.
        /// </summary>
        /// <exception cref="ЄArgNullException">array parameter is null reference.</exception>
        public static int MinLength(params string[] array)
        {
            // The cast is required. Passing the string[] directly would bind back to this params
            // overload and recurse without end.
            return MinLength((IEnumerable<string>) array);
        }

        /// <summary>
        /// Determines maximum length of array <see cref="System.String"/>s.
        /// If array is empty (i.e. has no element at all), 0 is returned.
        /// </summary>
        /// <exception cref="ЄArgNullException">array parameter is null reference.</exception>
        public static int MaxLength(params string[] array)
        {
            return MaxLength((IEnumerable<string>) array);
        }

        /// <summary>
        /// Determines index of minimum length element of collection <see cref="System.String"/>s.
        /// If collection is empty (i.e. has no element at all), -1 is returned.
        /// </summary>
        /// <exception cref="ЄArgNullException">collection parameter is null reference.</exception>
        public static int MinLengthIndex(IEnumerable<string> collection)
        {
            int nIdx;
            DetermineMinLength(collection, out nIdx);
            return nIdx;
        }

        /// <summary>
        /// Determines index of maximum length element of collection <see cref="System.String"/>s.
        /// If collection is empty (i.e. has no element at all), -1 is returned.
        /// </summary>
        /// <exception cref="ЄArgNullException">collection parameter is null reference.</exception>
        public static int MaxLengthIndex(IEnumerable<string> collection)
        {
            int nIdx;
            DetermineMaxLength(collection, out nIdx);
            return nIdx;
        }

        /// <summary>
        /// Determines index of minimum length element of array <see cref="System.String"/>s.
        /// If array is empty (i.e. has no element at all), -1 is returned.
        /// </summary>
        /// <exception cref="ЄArgNullException">array parameter is null reference.</exception>
        public static int MinLengthIndex(params string[] array)
        {
            return MinLengthIndex((IEnumerable<string>) array);
        }

        /// <summary>
        /// Determines index of maximum length element of array <see cref="System.String"/>s.
        /// If array is empty (i.e. has no element at all), -1 is returned.
        /// </summary>
        /// <exception cref="ЄArgNullException">array parameter is null reference.</exception>
        public static int MaxLengthIndex(params string[] array)
        {
            return MaxLengthIndex((IEnumerable<string>) array);
        }

        ////////////////////////////////////////////////////
        // DetermineMinOrMax* methods
        ////////////////////////////////////////////////////

        /// <param name="collection">collection of <see cref="string"/>s; null elements are skipped</param>
        /// <param name="nIdx">set to index of found element or -1 if collection is empty.</param>
        /// <returns>length of element in the collection found according to specified options</returns>
        /// <exception cref="ЄArgNullException">collection parameter is null reference.</exception>
        public static int DetermineMinOrMaxLength(IEnumerable<string> collection, ЄMinOrMax minmax, out int nIdx)
        {
            // Both checks run before enumeration, so an invalid minmax throws even for an empty
            // collection.
            ЄArgCheck.VerifyNotNull(collection);
            ЄArgCheck.VerifyEnumValue(minmax);

            int nFoundSize = 0;
            nIdx = -1;

            using (IEnumerator<string> enumStrings = collection.GetEnumerator())
            {
                // An empty collection returns 0 with nIdx left at -1.
                if (!enumStrings.MoveNext())
                    return nFoundSize;

                int j = 0;
                do
                {
                    string str = enumStrings.Current;
                    if (str != null)
                    {
                        int nCurSize = str.Length;
                        // nIdx < 0 makes the first non-null string the starting candidate. Because
                        // nFoundSize starts at 0, Min would otherwise never pick anything. Strict
                        // comparisons keep the earliest element on ties.
                        if (nIdx < 0 || (minmax == ЄMinOrMax.Min && nCurSize < nFoundSize || minmax == ЄMinOrMax.Max && nCurSize > nFoundSize))
                        {
                            nFoundSize = nCurSize;
                            nIdx = j;
                        }
                    }
                    // j also counts null elements, so nIdx is a position in the whole sequence.
                    // For {null, "ab", "c"}, Min gives length 1 at index 2.
                    ++j;
                } while (enumStrings.MoveNext());
            }

            return nFoundSize;
        }
        
        ////////////////////////////////////////////////////
        // static constructor
        ////////////////////////////////////////////////////

        static ЄString()
        {
            // Runs once, before the first use of any ЄString member.
            ЄLibrary.Access();
        }
    }
}
