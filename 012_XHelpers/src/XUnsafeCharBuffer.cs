/*
 * Offers the XMemory operations typed as char pointers, so counts and capacities are in characters
 * and byte sizes come from the Char element size. It adds no terminator handling; XSZ.Duplicate
 * allocates here and writes the terminator itself.
 */
using System;
using System.Runtime.InteropServices;

namespace XHelpers
{
    // ******************************************************************************************** //

    public static class            XUnsafeCharBuffer
    {
        public static     Int32     ElementSize()
            => XMemory.ElementSize<Char>();
        /// <summary>
        /// A negative count throws; any other count is multiplied by ElementSize.
        /// </summary>
        public static     Int32     CountToSize(Int32 count)
            => XMemory.CountToSize<Char>(count);

        public static unsafe     char*      Clear([Out] char* destination, Int32 count)
            => (char*)XMemory.Clear<char>((IntPtr)destination, count);

        public static unsafe     char*      Copy([In] char* source, [Out] Char* destination,
            Int32 count)
            => (char*)XMemory.Copy<Char>((IntPtr)source, (IntPtr)destination, count);

        public static unsafe     char*      Allocate(Int32 capacity)
            => (char*)XMemory.Allocate<Char>(capacity);

        public static unsafe     char*      ReAllocate(char* allocatedBuffer, Int32 newCapacity)
            => (char*)XMemory.ReAllocate<Char>((IntPtr)allocatedBuffer, newCapacity);
        public static unsafe     char*      ReAllocate(ref char* allocatedBuffer, Int32 newCapacity)
            => allocatedBuffer = ReAllocate(allocatedBuffer, newCapacity);

        public static unsafe     char*      Duplicate([In] char* allocatedBuffer)
            => (char*)XMemory.Duplicate<Char>((IntPtr)allocatedBuffer);

        /// <summary>
        /// Throws when the block's byte size is not a whole multiple of the Char element size.
        /// </summary>
        public static unsafe     Int32      GetAllocatedCapacity([In] char* allocatedBuffer)
            => XMemory.GetAllocatedCapacity<Char>((IntPtr)allocatedBuffer);

        public static unsafe     void       Free([Optional] char* allocatedBuffer)
            => XMemory.Free<Char>((IntPtr)allocatedBuffer);
        /// <summary>
        /// Sets the caller's variable to null with a plain read and write before freeing; a null
        /// pointer is ignored.
        /// </summary>
        public static unsafe     void       Free([Optional] ref char* allocatedBuffer)
        {
            var apBuffer     = allocatedBuffer;
                 allocatedBuffer = null;

            Free(apBuffer);
        }

        static XUnsafeCharBuffer() { Library.Access(); }
    }

    // ******************************************************************************************** //
}
