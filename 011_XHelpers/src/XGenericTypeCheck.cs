/*
 * Guards for generic code: each method first rejects a null argument through XArgCheck, then
 * checks one property of a Type and throws XGenericTypeException when it fails. Several checks
 * leave the actual test to XType predicates.
 */
using System;

namespace XHelpers
{
    public static class XGenericTypeCheck
    {
        static XGenericTypeCheck()
        {
            Library.Access();
        }

        /// <summary>
        /// The message names comparandType through its ToString form inside the quotes.
        /// </summary>
        public static void VerifyIsTypeOf(Type type, Type comparandType)
        {
            XArgCheck.VerifyNotNulls(type, comparandType);
            if (!XType.IsTypeOf(type, comparandType))
                throw new XGenericTypeException(String.Format("Generic type is not \"{0}\" type.", comparandType));
        }

        /// <summary>
        /// Lets a generic method check its own type argument without writing typeof.
        /// </summary>
        public static void VerifyIsTypeOf<T>(Type comparandType)
        {
            VerifyIsTypeOf(typeof(T), comparandType);
        }

        /// <summary>
        /// Passes any type whose IsValueType is false, such as classes, interfaces and arrays.
        /// Structs, enums and Nullable&lt;T&gt; are rejected.
        /// </summary>
        public static void VerifyIsByRef(Type type)
        {
            XArgCheck.VerifyNotNull(type);
            if (type.IsValueType)
                throw new XGenericTypeException(String.Format("Generic type is not reference type.", type));
        }

        /// <summary>
        /// Enums and Nullable&lt;T&gt; count as value types here, so they pass.
        /// </summary>
        public static void VerifyIsValueType(Type type)
        {
            XArgCheck.VerifyNotNull(type);
            if (!type.IsValueType)
                throw new XGenericTypeException(String.Format("Generic type is not value type.", type));
        }

        /// <summary>
        /// IsEnum is false for Nullable of an enum, so such a type is rejected.
        /// </summary>
        public static void VerifyIsEnum(Type type)
        {
            XArgCheck.VerifyNotNull(type);
            if (!type.IsEnum)
                throw new XGenericTypeException(String.Format("Generic type is not enumeration.", type));
        }

        public static void VerifyIsStdValueType(Type type)
        {
            XArgCheck.VerifyNotNull(type);
            if (!XType.IsStdValue(type))
                throw new XGenericTypeException(String.Format("Generic type is not standerd value type.", type));
        }

        public static void VerifyIsIntegralNumber(Type type)
        {
            XArgCheck.VerifyNotNull(type);
            if (!XType.IsIntegralNumber(type))
                throw new XGenericTypeException(String.Format("Generic type is not integral number type.", type));
        }

        public static void VerifyIsIntegralSignedlNumber(Type type)
        {
            XArgCheck.VerifyNotNull(type);
            if (!XType.IsIntegralSignedNumber(type))
                throw new XGenericTypeException(String.Format("Generic type is not integral signed number type.", type));
        }

        public static void VerifyIsIntegralUnsignedNumber(Type type)
        {
            XArgCheck.VerifyNotNull(type);
            if (!XType.IsIntegralUnsignedNumber(type))
                throw new XGenericTypeException(String.Format("Generic type is not integral unsigned number type.", type));
        }
    }
}
