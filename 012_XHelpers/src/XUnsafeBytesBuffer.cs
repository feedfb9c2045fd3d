/*
 * Offers the XMemory buffer operations with byte pointers in place of IntPtr values. The element
 * type is fixed to Byte, so counts and capacities are byte counts. Blocks come from the process
 * default heap and are zeroed when allocated.
 */
using System;
using System.Runtime.InteropServices;

namespace XHelpers
{
    // ******************************************************************************************** //

    public static class            XUnsafeBytesBuffer
    {
        /// <summary>
        /// Count is in bytes; a count of zero clears nothing, and a negative count throws.
        /// </summary>
        public static unsafe     byte*      Clear([Out] byte* destination, Int32 count)
            => (byte*)XMemory.Clear<Byte>((IntPtr)destination, count);

        public static unsafe     byte*      Copy([In] byte* source, [Out] byte* destination,
            Int32 count)
            => (byte*)XMemory.Copy<Byte>((IntPtr)source, (IntPtr)destination, count);

        public static unsafe     byte*      Allocate(Int32 capacity)
            => (byte*)XMemory.Allocate<Byte>(capacity);

        public static unsafe     byte*      ReAllocate(byte* allocatedBuffer, Int32 newCapacity)
            => (byte*)XMemory.ReAllocate<Byte>((IntPtr)allocatedBuffer, newCapacity);
        public static unsafe     byte*      ReAllocate(ref byte* allocatedBuffer, Int32 newCapacity)
            => allocatedBuffer = ReAllocate(allocatedBuffer, newCapacity);

        public static unsafe     byte*      Duplicate([In] byte* allocatedBuffer)
            => (byte*)XMemory.Duplicate<Byte>((IntPtr)allocatedBuffer);

        public static unsafe     Int32      GetAllocatedCapacity([In] byte* allocatedBuffer)
            => XMemory.GetAllocatedCapacity<Byte>((IntPtr)allocatedBuffer);

        public static unsafe     void       Free([Optional] byte* allocatedBuffer)
            => XMemory.Free<Byte>((IntPtr)allocatedBuffer);
        /// <summary>
        /// Clears the caller's variable before freeing, using a plain read and write rather than an
        /// interlocked exchange. A null pointer passes through and is ignored by XMemory.Free.
        /// </summary>
        public static unsafe     void       Free([Optional] ref byte* allocatedBuffer)
        {
            var apBuffer     = allocatedBuffer;
                 allocatedBuffer = null;

            Free(apBuffer);
        }

        static XUnsafeBytesBuffer() { Library.Access(); }
    }

    // ******************************************************************************************** //
}
