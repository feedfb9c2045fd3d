/*
 * Manages raw blocks on the process default heap and copies or clears bytes in them. The generic
 * methods turn element counts of a struct type into byte sizes and check that an existing block's
 * size is a whole multiple of the element size. They then call the byte-level methods, which call
 * the Win32 heap functions with the handle from XProcess.HeapHandle. Size, resize and free all
 * query that same heap, so only blocks from the default process heap belong in them. New memory,
 * including bytes gained when a block grows, starts as zero.
 */
using System;
using System.Runtime.InteropServices;

namespace XHelpers
{
    // ******************************************************************************************** //

    public static class            XMemory
    {
        /// <summary>
        /// The element size comes from XMarshal.SizeOf of T, and every count-to-byte conversion
        /// here multiplies by it.
        /// </summary>
        public static     Int32 ElementSize<T>()
            where T : struct
            => XMarshal.SizeOf(typeof(T));
        /// <summary>
        /// Example: element size 4 and count 3 give 12 bytes; a count of zero gives zero bytes, and
        /// a negative count throws.
        /// </summary>
        public static     Int32 CountToSize<T>(Int32 count)
            where T : struct
        {
            if (count < 0)
                throw new ArgumentOutOfRangeException(null,
                    "Incorrect memory elements count.");

            return ElementSize<T>() * count;
        }

        public static     IntPtr    Clear<T>([Out] IntPtr destination, Int32 count)
            where T : struct
            => Clear(destination, CountToSize<T>(count));

        public static     IntPtr    Copy<T>([In] IntPtr source, [Out] IntPtr destination,
            Int32 count)
            where T : struct
            => Copy(source, destination, CountToSize<T>(count));

        public static     IntPtr    Allocate<T>(Int32 capacity)
            where T : struct
            => Allocate(CountToSize<T>(capacity));

        public static     IntPtr    ReAllocate<T>(IntPtr allocatedBuffer, Int32 newCapacity)
            where T : struct
            => ReAllocate(allocatedBuffer, CountToSize<T>(newCapacity));
        public static     IntPtr    ReAllocate<T>(ref IntPtr allocatedBuffer, Int32 newCapacity)
            where T : struct
            => ReAllocate(ref allocatedBuffer, CountToSize<T>(newCapacity));

        /// <summary>
        /// Copies the whole heap block, not only its used part, after checking that its size fits
        /// T.
        /// </summary>
        public static     IntPtr    Duplicate<T>([In] IntPtr allocatedBuffer)
            where T : struct
        {
            VerifyAllocatedBufferSize<T>(allocatedBuffer);

            return Duplicate(allocatedBuffer);
        }

        /// <summary>
        /// Example: a 12-byte block with element size 4 gives 3; a 10-byte block, or one smaller
        /// than a single element, throws ArgumentException.
        /// </summary>
        public static     Int32     GetAllocatedCapacity<T>([In] IntPtr allocatedBuffer)
            where T : struct
        {
            var value = GetAllocatedSize(allocatedBuffer);

            VerifyAllocatedBufferSize<T>(value);

            return value / ElementSize<T>();
        }

        /// <summary>
        /// Zero is ignored; any other pointer must pass the size check before it is freed.
        /// </summary>
        public static     void      Free<T>([Optional] IntPtr allocatedBuffer)
            where T : struct
        {
            if (allocatedBuffer != IntPtr.Zero)
            {
                VerifyAllocatedBufferSize<T>(allocatedBuffer);

                Free(allocatedBuffer);
            }
        }
        /// <summary>
        /// Frees, through the non-generic Free, the value that XIntPtr.InterlockedZeroExchange
        /// returns for the caller's variable.
        /// </summary>
        public static     void      Free<T>([Optional] ref IntPtr allocatedBuffer)
            where T : struct
        {
            Free(XIntPtr.InterlockedZeroExchange(ref allocatedBuffer));
        }

        static XMemory() { Library.Access(); }

        /// <summary>
        /// A block passes when it holds at least one element and its byte size divides evenly by
        /// the element size.
        /// </summary>
        private static void     VerifyAllocatedBufferSize<T>(Int32 sizeInBytes)
            where T : struct
        {
            if (!(sizeInBytes >= ElementSize<T>()
                && sizeInBytes % ElementSize<T>() == 0))
                throw new ArgumentException("Incorrect size of previously allocated " +
                    "structured memory buffer.");
        }
        private static void     VerifyAllocatedBufferSize<T>(IntPtr allocatedBuffer)
            where T : struct
        {
            VerifyAllocatedBufferSize<T>(GetAllocatedSize(allocatedBuffer));
        }

        /// <summary>
        /// Writes zero one byte at a time from the start; a length of zero or less writes nothing.
        /// Returns the same pointer.
        /// </summary>
        public static     IntPtr Clear([Out] IntPtr destination, Int32 lengthInBytes)
        {
            XArgCheck.VerifyNotZeroPointer(destination);

            unsafe
                {
                for (var pDest = (Byte*)destination;
                    pDest < (Byte*)destination + lengthInBytes; pDest++)
                    *pDest = 0;
                }

            return destination;
        }
        /// <summary>
        /// Copies forward one byte at a time from the lowest address; a length of zero or less
        /// copies nothing.
        /// </summary>
        public static     IntPtr Copy([In] IntPtr source, [Out] IntPtr destination,
            Int32 lengthInBytes)
        {
            XArgCheck.VerifyNotZeroPointer(source);
            XArgCheck.VerifyNotZeroPointer(destination);

            unsafe
                {

                     for (var idx = 0; idx < lengthInBytes; idx++)
                         *((Byte*)destination + idx) = *((Byte*)source + idx);
                }

            return destination;
        }

        /// <summary>
        /// A size of zero passes the check, since only negative sizes are rejected.
        /// </summary>
        public static     IntPtr Allocate(Int32 sizeInBytes)
        {
            VerifyAllocationSize(sizeInBytes);

            var ipResult = Win32.HeapAlloc(XProcess.HeapHandle, Win32.HEAP_ZERO_MEMORY,
                               (UIntPtr)sizeInBytes);

            if (ipResult == IntPtr.Zero)
                throw new XOperationFailedException("Can not allocate memory block.");

            return ipResult;
        }
        public static     IntPtr ReAllocate(IntPtr allocatedBlock, Int32 newSizeInBytes)
        {
            XArgCheck.VerifyNotZeroPointer(allocatedBlock);
            VerifyAllocationSize(newSizeInBytes);

            // When the size is unchanged, the block is returned as it is without calling
            // HeapReAlloc.
            if (GetAllocatedSize(allocatedBlock) == newSizeInBytes)
                return allocatedBlock;

            // The result may be a new address, and the caller must use it in place of the old
            // pointer; the ref overload stores it back.
            var ipResult = Win32.HeapReAlloc(XProcess.HeapHandle, Win32.HEAP_ZERO_MEMORY,
                               allocatedBlock, (UIntPtr)newSizeInBytes);

            if (ipResult == IntPtr.Zero)
                throw new XOperationFailedException("Can not allocate memory block.");

            return ipResult;
        }
        public static     IntPtr ReAllocate(ref IntPtr allocatedBlock, Int32 newSizeInBytes)
            => allocatedBlock = ReAllocate(allocatedBlock, newSizeInBytes);

        /// <summary>
        /// Example: a 20-byte block produces a new 20-byte block holding the same bytes.
        /// </summary>
        public static     IntPtr Duplicate([In] IntPtr allocatedBlock)
        {
            var value = GetAllocatedSize(allocatedBlock);

            return Copy(allocatedBlock, Allocate(value), value);
        }

        public static     Int32 GetAllocatedSize([In] IntPtr allocatedBlock)
        {
            XArgCheck.VerifyNotZeroPointer(allocatedBlock);

            var ucrResult = Win32.HeapSize(XProcess.HeapHandle, 0u, allocatedBlock);
            // The SIZE_T result is cut to 32 bits and read as signed. The failure value becomes
            // -1, and sizes from 0x80000000 up become negative and are rejected as too large.
            var intResult = (Int32)(UInt32)ucrResult;

            if (intResult == -1)
                throw new XOperationFailedException("Can not determine size " +
                    "of previously allocated memory block.");

            if (intResult < 0)
                throw new XOperationFailedException("Previously allocated memory block " +
                    "is too large (for signed integer value).");

            return intResult;
        }

        public static     void Free([Optional] IntPtr allocatedBlock)
        {
            // Zero is ignored without a heap call; a failed HeapFree throws an exception built
            // from the last Win32 error.
            if (allocatedBlock != IntPtr.Zero
                    && !Win32.HeapFree(XProcess.HeapHandle, 0, allocatedBlock))
                throw XWin32Error.CreateExceptionFromLastError();
        }
        public static     void Free([Optional] ref IntPtr allocatedBlock)
            => Free(XIntPtr.InterlockedZeroExchange(ref allocatedBlock));

        private static    void VerifyAllocationSize(Int32 sizeInBytes)
        {
            if (sizeInBytes < 0)
                throw new ArgumentException("Incorrect size of memory allocation block.");
        }
    }

    // ******************************************************************************************** //
}
