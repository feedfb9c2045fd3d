/*
 * Non-generic counterparts of the XCollection helpers for plain IEnumerable: emptiness, counting,
 * linear lookup by Object.Equals and element-wise sequence comparison. A non-generic IEnumerator
 * need not be IDisposable, so each manual enumeration wraps it in using (e as IDisposable). That
 * disposes the enumerator only when it implements the interface and does nothing otherwise.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace XHelpers
{
    public static class XObjectCollection
    {
        static XObjectCollection()
        {
            Library.Access();
        }

        public static Boolean IsEmpty(IEnumerable collection)
        {
            XArgCheck.VerifyNotNull(collection);
            var e = collection.GetEnumerator();
            using (e as IDisposable)
                return e.MoveNext() == false;
        }

        public static Int32 Count(IEnumerable collection)
        {
            XArgCheck.VerifyNotNull(collection);
            var e = collection.GetEnumerator();
            Int32 count = 0;
            // The count is declared outside the using block so the total survives disposal;
            // checked throws OverflowException past Int32.MaxValue elements.
            using (e as IDisposable)
                while (e.MoveNext())
                    checked { count++; };
            return count;
        }

        public static Boolean Contains(IEnumerable collection, Object obj)
        {
            return IndexOf(collection, obj) >= 0;
        }

        public static Int32 IndexOf(IEnumerable collection, [Optional] Object obj)
        {
            Int32 index;
            GetIndexOf(collection, obj, out index);
            return index;
        }

        public static Int32 StrictIndexOf(IEnumerable collection, [Optional] Object obj)
        {
            Int32 index;
            if (GetIndexOf(collection, obj, out index))
                return index;
            else
                throw new XElementNotFoundException();
        }

        /// <summary>
        /// Value-type elements arrive boxed, and Object.Equals compares boxed values by type and
        /// value, so a boxed Int32 5 matches another boxed Int32 5. The first match wins.
        /// </summary>
        public static Boolean GetIndexOf(IEnumerable collection, [Optional] Object obj, out Int32 index)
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
        /// Same rules as the generic version: identical or both-null references are equal, and one
        /// null is not. Otherwise, lengths and pairwise Object.Equals results must all agree.
        /// </summary>
        public static Boolean ConventEquals([Optional] IEnumerable collection_1, [Optional] IEnumerable collection_2)
        {
            if (collection_1 == collection_2) return true;
            if (collection_1 == null && collection_2 != null || collection_1 != null && collection_2 == null) return false;
            var e_1 = collection_1.GetEnumerator();
            using (e_1 as IDisposable)
            {
                // The second enumerator is created inside the first using block, so the first one
                // is still disposed if obtaining the second throws.
                var e_2 = collection_2.GetEnumerator();
                using (e_2 as IDisposable)
                {
                    while (true)
                    {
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
}
