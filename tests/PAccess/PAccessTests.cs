using System;
using XHelpers;
using Xunit;

namespace ProofsAndAlgorithms.Tests.PAccess
{
    public class PAccessTests
    {
        [Fact]
        public void LibraryIsInFullFunctionalModeWithPAccessBesideIt()
        {
            Assert.True(XHelpersLibrary.IsInFullFunctionalMode);
            XHelpersLibrary.Initialize(true);
        }

        [Fact]
        public void MemoryIsAllocatedResizedMeasuredAndFreed()
        {
            IntPtr block = XMemory.Allocate(16);
            try
            {
                Assert.Equal(16, XMemory.GetAllocatedSize(block));
                unsafe { for (int i = 0; i < 16; i++) Assert.Equal(0, ((byte*)block)[i]); }

                unsafe { ((byte*)block)[15] = 0xAB; }
                XMemory.ReAllocate(ref block, 64);
                Assert.Equal(64, XMemory.GetAllocatedSize(block));
                unsafe { Assert.Equal(0xAB, ((byte*)block)[15]); Assert.Equal(0, ((byte*)block)[63]); }
            }
            finally
            {
                XMemory.Free(ref block);
            }
            Assert.Equal(IntPtr.Zero, block);
        }

        [Fact]
        public void ZeroTerminatedStringsRoundTrip()
        {
            using (var sz = new XDisposableSZ("Luna"))
            {
                Assert.Equal("Luna", sz.ToString());
                Assert.Equal(4, sz.Length);
                Assert.Equal(5, sz.Capacity);

                sz.TwiceEnlargeCapacity();
                Assert.Equal(10, sz.Capacity);
                sz[4] = '!';
                Assert.Equal("Luna!", sz.ToString());
                Assert.Throws<ArgumentOutOfRangeException>(() => sz[9] = 'x');
            }

            IntPtr copy = XSZ.Duplicate("Emerald");
            try { Assert.Throws<XOperationFailedException>(() => XSZ.Copy(copy, XSZ.Allocate(4), 4)); }
            finally { XSZ.Free(ref copy); }
        }
    }
}
