/*
 * Declares the Kernel32 entry points the helpers build on: the default process heap, allocating,
 * resizing, sizing and freeing heap blocks, looking up a module handle, and closing handles.
 * XMemory and XProcess call the heap and module functions, and XHandle calls CloseHandle.
 * SetLastError is set on each import so that after a failing call the Win32 error code is still
 * available when callers build an exception through XWin32Error.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace XHelpers
{
    // ******************************************************************************************** //

    internal static class                       Win32
    {
        public const        UInt32              HEAP_NO_SERIALIZE                   = 0x00000001;
        /// <summary>
        /// XMemory passes this on allocation and reallocation, so new bytes start as zero,
        /// including bytes gained when a block grows.
        /// </summary>
        public const        UInt32              HEAP_ZERO_MEMORY                    = 0x00000008;

        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr             GetModuleHandle(IntPtr              ipModuleName);

        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr             GetProcessHeap();

        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr             HeapAlloc(IntPtr            hHeap,
                                                                  UInt32              uFlags,
                                                                  UIntPtr             uBytes);
        /// <summary>
        /// May return a different address, after which the old pointer is no longer valid; zero
        /// means failure, and the old block is then left in place.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr             HeapReAlloc(IntPtr          hHeap,
                                                                  UInt32              uFlags,
                                                                  IntPtr              ipMem,
                                                                  UIntPtr             uBytes);
        /// <summary>
        /// Returns the block size in bytes, or the all-ones SIZE_T value on failure, which
        /// XMemory.GetAllocatedSize checks for.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern UIntPtr            HeapSize(   IntPtr          hHeap,
                                                                  UInt32              uFlags,
                                                                  IntPtr              ipMem);
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern Boolean            HeapFree(   IntPtr          hHeap,
                                                                  UInt32              uFlags,
                                                                  IntPtr              ipMem);
        /// <summary>
        /// Returns false on failure; XHandle.Close turns that into an exception.
        /// </summary>
        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool               CloseHandle(IntPtr hObject);

    }

    // ******************************************************************************************** //
}
