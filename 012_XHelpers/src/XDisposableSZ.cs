/*
 * Owns a zero-terminated UTF-16 string in a process heap buffer and frees it on disposal. Each
 * constructor gets its buffer from XSZ: either a copy sized to the source text plus terminator, or
 * an empty buffer of a given capacity. Most members recheck validity before touching the buffer.
 * Capacity is read back from the heap block size and Length scans for the first zero, so the two
 * can differ after direct character writes.
 */
using System;

namespace XHelpers
{
    // ******************************************************************************************** //

    public class XDisposableSZ : XDisposable
    {
        private IntPtr _Buffer_;

        /// <summary>
        /// Capacity 1 holds only the terminator, which gives an empty string.
        /// </summary>
        public XDisposableSZ()
            : this(1) {}

        public XDisposableSZ(String str)
        {
            _Buffer_ = XSZ.Duplicate(str);

            ValidateDisposable();
        }
        public XDisposableSZ(IntPtr psz)
        {
            _Buffer_ = XSZ.Duplicate(psz);

            ValidateDisposable();
        }
        public XDisposableSZ(Int32 capacity)
        {
            _Buffer_ = XSZ.Allocate(capacity);

            ValidateDisposable();
        }

        static XDisposableSZ() { Library.Access(); }

        /// <summary>
        /// Reads and writes the UTF-16 unit at byte offset charIdx * 2 of the buffer.
        /// </summary>
        public unsafe        Char       this[Int32 charIdx]
        {
            get
            {
                VerifyIsValidDisposable(); VerifyCharIndex(charIdx);

                return *(char*)((IntPtr)_Buffer_ + charIdx * 2);
            }
            set
            {
                VerifyIsValidDisposable(); VerifyCharIndex(charIdx);

                *(char*)((IntPtr)_Buffer_ + charIdx * 2) = value;
            }
        }

        /// <summary>
        /// A null object converts to zero; otherwise the value comes through the Buffer property,
        /// which applies the validity check first.
        /// </summary>
        public static implicit operator IntPtr (XDisposableSZ dsz)
            => dsz?.Buffer ?? IntPtr.Zero;
        public static explicit operator String(XDisposableSZ dsz)
            => dsz?.ToString();
        public static unsafe explicit operator Char* (XDisposableSZ dsz)
            => (char*)(IntPtr)dsz;

        public       Boolean     IsValid
            => IsValidDisposable;
        public       IntPtr      Buffer
        {
            get
            {
                VerifyIsValidDisposable();

                return _Buffer_;
            }
        }
        public       Int32       Capacity
        {
            get
            {
                VerifyIsValidDisposable();

                return XSZ.GetAllocatedCapacity(_Buffer_);
            }
        }
        public       Int32       Length
        {
            get
            {
                VerifyIsValidDisposable();

                return XSZ.Length(_Buffer_);
            }
        }
        public       Int32       MaxLength
            => Capacity - 1;
        /// <summary>
        /// Doubling is checked by undoing it in Int32 arithmetic. With unchecked overflow, a
        /// capacity of 0x40000000 doubles to Int32.MinValue, halves to -0x40000000 and fails the
        /// check, while 0x3FFFFFFF passes.
        /// </summary>
        public       Boolean     IsTwiceEnlargeCapacityPossible
            => Capacity * 2 / 2 == Capacity;

        public override String   ToString()
            => XSZ.ToString(Buffer);

        public       void        ReAllocate(Int32 newCapacity)
        {
            VerifyIsValidDisposable();

            XSZ.ReAllocate(ref _Buffer_, newCapacity);
        }
        /// <summary>
        /// Resizes the buffer to Length + 1 characters, which drops unused capacity.
        /// </summary>
        public       void        ReAllocateByLength()
        {
            VerifyIsValidDisposable();

            XSZ.ReAllocateByLength(ref _Buffer_);
        }
        /// <summary>
        /// The added characters and the new last slot come back as zero, so the text is unchanged
        /// after the capacity doubles.
        /// </summary>
        public       void        TwiceEnlargeCapacity()
        {
            if (!IsTwiceEnlargeCapacityPossible)
                throw new XOperationFailedException(
                       "Memory allocation block is too large (for signed integer value).");

            ReAllocate(Capacity * 2);
        }

        protected override void OnDispose(Boolean synchronous)
        {
            XSZ.Free(ref _Buffer_);
        }

        /// <summary>
        /// Example: capacity 5 gives MaxLength 4 and bounds 0 and 3. Index 4 is the last slot,
        /// which Allocate sets to zero, and it can never be written through the indexer.
        /// </summary>
        private void       VerifyCharIndex(Int32 idx)
        {
            if (!XOps.IsBetween(idx, 0, MaxLength - 1))
                throw new ArgumentOutOfRangeException(null,
                    "Incorrect character index.");
        }
    }

    // ******************************************************************************************** //
}
