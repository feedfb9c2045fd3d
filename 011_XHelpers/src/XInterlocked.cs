/*
 * Atomically replaces a reference with null and returns its previous value, so only one concurrent
 * caller receives the object.
 */
using System.Threading;

namespace XHelpers
{

    public static class XInterlocked
    {

        public static T NullExchange<T>(ref T target) where T: class
        {
            return Interlocked.Exchange(ref target, null);
        }

        static XInterlocked()
        {
            Library.Access();
        }
    }
}
