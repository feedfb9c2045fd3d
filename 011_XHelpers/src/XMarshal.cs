/*
 * Gives the unmanaged size of a value type through Marshal.SizeOf, counting Char as 2 bytes. The
 * object overload sizes the instance's runtime type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace XHelpers
{
    public static class XMarshal
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Int32 SizeOf(Type structure)
        {
            XArgCheck.VerifyTypeIsValueType(structure);

            var value_type = structure;

            return value_type == typeof(Char) // Special case: Marshal.SizeOf() returns 1, but "char" is Unicode character here.
                      ? 2
                      : Marshal.SizeOf(value_type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Int32 SizeOf(Object structure)
        {
            // Boxed value types pass. A reference-type instance reaches VerifyTypeIsValueType and
            // gets an XArgumentTypeException.
            XArgCheck.VerifyNotNull(structure);

            return SizeOf(structure.GetType());
        }

        static XMarshal()
        { Library.Access(); }
    }
}
