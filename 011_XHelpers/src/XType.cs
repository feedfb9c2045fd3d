using System;
using System.Reflection;

namespace XHelpers
{
    /// <summary>
    /// Type categories, type relations and type instantiation.
    /// </summary>
    public static class XType
    {
        static XType()
        {
            Library.Access();
        }

        /// <summary>
        /// The type is the comparand type, derives from it or implements it.
        /// </summary>
        public static bool IsTypeOf(this Type type, Type comparandType)
        {
            XArgCheck.VerifyNotNulls(type, comparandType);

            return comparandType.IsAssignableFrom(type);
        }

        /// <summary>
        /// The value is of the comparand type (null is of no type).
        /// </summary>
        public static bool IsValueOf(object value, Type comparandType)
        {
            XArgCheck.VerifyNotNull(comparandType);

            return value != null && IsTypeOf(value.GetType(), comparandType);
        }

        /// <summary>
        /// The value is of one of the comparand types.
        /// </summary>
        public static bool IsValueOneOf(object value, params Type[] comparandTypes)
        {
            XArgCheck.VerifyNotNull(comparandTypes);

            foreach (Type comparandType in comparandTypes)
                if (IsValueOf(value, comparandType))
                    return true;
            return false;
        }

        /// <summary>
        /// The type is a core .NET datatype.
        /// </summary>
        public static bool IsStdValue(this Type type)
        {
            XArgCheck.VerifyNotNull(type);

            return Type.GetTypeCode(type) != TypeCode.Object;
        }

        /// <summary>
        /// The type is a core .NET integral number type (not a Char).
        /// </summary>
        public static bool IsIntegralNumber(this Type type)
        {
            return IsIntegralSignedNumber(type) || IsIntegralUnsignedNumber(type);
        }

        /// <summary>
        /// The type is a core .NET integral signed number type.
        /// </summary>
        public static bool IsIntegralSignedNumber(this Type type)
        {
            XArgCheck.VerifyNotNull(type);

            return XOps.IsOneOf(type, typeof(SByte), typeof(Int16), typeof(Int32), typeof(Int64));
        }

        /// <summary>
        /// The type is a core .NET integral unsigned number type.
        /// </summary>
        public static bool IsIntegralUnsignedNumber(this Type type)
        {
            XArgCheck.VerifyNotNull(type);

            return XOps.IsOneOf(type, typeof(Byte), typeof(UInt16), typeof(UInt32), typeof(UInt64));
        }

        /// <summary>
        /// The type is a core .NET unsigned number type.
        /// </summary>
        public static bool IsStdUnsignedNumber(this Type type)
        {
            return IsIntegralUnsignedNumber(type);
        }

        /// <summary>
        /// The type (or one of its base types) is marked with the attribute.
        /// </summary>
        public static bool IsMarkedWithAttribute(this Type type, Type attributeType)
        {
            XArgCheck.VerifyNotNulls(type, attributeType);

            return type.IsDefined(attributeType, true);
        }

        /// <summary>
        /// Invokes the public constructor of the type that fits the parameters.
        /// </summary>
        public static object CreateInstance(this Type type, params object[] constructorParameters)
        {
            XArgCheck.VerifyNotNull(type);

            return Activator.CreateInstance(type, BindingFlags.Public | BindingFlags.Instance, null, constructorParameters, null);
        }
    }
}
