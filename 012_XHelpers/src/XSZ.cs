/*
 * Handles zero-terminated UTF-16 strings held in process heap buffers through XMemory. A capacity
 * counts characters including the terminator, so it is at least 1. Allocation and reallocation
 * leave the last slot zero so the text stays terminated. Length scans for the first zero character
 * without a bound, so every pointer passed in must hold a terminator.
 */
using System;
using System.Runtime.InteropServices;

namespace XHelpers
{
    // ******************************************************************************************** //

    public static class            XSZ
    {
        public static void      VerifyCapacity(Int32 capacity)
        {
            if (capacity < 1)
                throw new ArgumentOutOfRangeException(null,
                    "Incorrect capacity for zero terminated string.");
        }

        /// <summary>
        /// A zero pointer gives an empty string; otherwise characters are read up to the first
        /// zero.
        /// </summary>
        public static unsafe    String    ToString([In, Optional] IntPtr psz)
            => new String((char*)psz);

        /// <summary>
        /// Example: a buffer holding 'a', 'b', 0 gives 2.
        /// </summary>
        public static unsafe    Int32     Length([In] IntPtr psz)
        {
            XArgCheck.VerifyNotZeroPointer(psz);

            for (var pCur = (char*)psz; ; pCur++)
            {
                if (*pCur == '\x0')
                    return (Int32)(pCur - (char*)psz);
            }
        }
        public static     Boolean   IsEmpty([In] IntPtr psz)
            => Length(psz) == 0;
        public static     Boolean   IsNullOrEmpty([In] IntPtr psz)
            => psz == IntPtr.Zero || IsEmpty(psz);

        /// <summary>
        /// Copies up to and including the terminator without checking the destination size, so the
        /// destination must hold Length + 1 characters.
        /// </summary>
        public static unsafe    IntPtr    Copy([In] IntPtr pszSource, [Out] IntPtr pszDestination)
        {
            XArgCheck.VerifyNotZeroPointer(pszSource);
            XArgCheck.VerifyNotZeroPointer(pszDestination);

            for (char* pCurSource = (char*)pszSource, pCurDestination = (char*)pszDestination; ;
                pCurSource++, pCurDestination++)
            {
                if ((*pCurDestination = *pCurSource) == '\x0')
                    return pszDestination;
            }
        }
        /// <summary>
        /// Example: source "abc" has length 3, so capacity 4 succeeds and capacity 3 throws. A
        /// capacity of 1 or less throws even for an empty source.
        /// </summary>
        public static     IntPtr    Copy([In] IntPtr pszSource, [Out] IntPtr pszDestination,
            Int32 destBuffCapacity)
        {
            XArgCheck.VerifyNotZeroPointer(pszSource);
            XArgCheck.VerifyNotZeroPointer(pszDestination);

            if (destBuffCapacity <= 1)
                throw new ArgumentException("Wrong destination capacity for zero-terminated string.");

            var sourceLength = Length(pszSource);

            if (!(sourceLength < destBuffCapacity))
                throw new XOperationFailedException("Insuffisient buffer for zero-terminated string.");

            return XMemory.Copy<Char>(pszSource, pszDestination, sourceLength + 1);
        }

        /// <summary>
        /// Example: capacity 1 gives a single zero character, which is an empty string.
        /// </summary>
        public static unsafe    IntPtr    Allocate(Int32 capacity)
        {
            VerifyCapacity(capacity);

            var ipResult = XMemory.Allocate<Char>(capacity);

            *(Int16*)((Char*)ipResult + (capacity - 1)) = 0;

            return ipResult;
        }

        /// <summary>
        /// Writing zero into the new last slot cuts off text that no longer fits: a buffer holding
        /// "hello" resized to capacity 3 reads back as "he".
        /// </summary>
        public static unsafe    IntPtr    ReAllocate(IntPtr allocatedBuffer, Int32 newCapacity)
        {
            VerifyCapacity(newCapacity);

            var ipResult = XMemory.ReAllocate<Char>(allocatedBuffer, newCapacity);

            *(Int16*)((Char*)ipResult + (newCapacity - 1)) = 0;

            return ipResult;
        }
        public static     IntPtr    ReAllocate(ref IntPtr allocatedBuffer, Int32 newCapacity)
        {
            VerifyCapacity(newCapacity);

            return allocatedBuffer = ReAllocate(allocatedBuffer, newCapacity);
        }

        /// <summary>
        /// Sizes the buffer to exactly the text plus its terminator, growing or shrinking it.
        /// </summary>
        public static     IntPtr    ReAllocateByLength(IntPtr pszAllocatedSZ)
            => ReAllocate(pszAllocatedSZ, Length(pszAllocatedSZ) + 1);
        public static     IntPtr    ReAllocateByLength(ref IntPtr pszAllocatedSZ)
            => pszAllocatedSZ = ReAllocateByLength(pszAllocatedSZ);

        public static     IntPtr    Duplicate([In] IntPtr psz)
            => Copy(psz, Allocate(Length(psz) + 1));

        /// <summary>
        /// Each character goes to byte offset i * 2 and the terminator to str.Length * 2. A string
        /// that contains '\0' reads back shorter, because Length stops at the first zero.
        /// </summary>
        public static unsafe    IntPtr    Duplicate(String str)
        {
            XArgCheck.VerifyNotNull(str);

            var pchPsz = XUnsafeCharBuffer.Allocate(str.Length + 1);

            for (var i = 0; i < str.Length; i++)
                *(Char*)((IntPtr)pchPsz + i * 2) = str[i];

            *(Int16*)((IntPtr)pchPsz + str.Length * 2) = 0;

            return (IntPtr)pchPsz;
        }
        public static unsafe    IntPtr    Duplicate([In] Char* psz)
            => Duplicate((IntPtr)psz);

        /// <summary>
        /// Unlike Duplicate, copies the whole heap block, including any characters after the
        /// terminator.
        /// </summary>
        public static     IntPtr    DuplicateAllocatedBuffer([In] IntPtr allocatedBuffer)
            => XMemory.Duplicate<Char>(allocatedBuffer);

        public static     Int32     GetAllocatedCapacity([In] IntPtr allocatedBuffer)
            => XMemory.GetAllocatedCapacity<Char>(allocatedBuffer);

        public static     void      Free([Optional] IntPtr allocatedBuffer)
            => XMemory.Free<Char>(allocatedBuffer);
        /// <summary>
        /// Frees through the non-generic XMemory.Free, so no block size check runs.
        /// </summary>
        public static     void      Free([Optional] ref IntPtr allocatedBuffer)
            => XMemory.Free(ref allocatedBuffer);

        static XSZ() { Library.Access(); }
    }

    // ******************************************************************************************** //
}
