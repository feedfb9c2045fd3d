/*
 * Guard methods that check one argument and throw if the check fails. They cover null values,
 * default struct values, the zero pointer and the pointer equal to XIntPtr.MinusOneValue, empty
 * strings and arrays, array indexes and dimensions, and Type checks. Each Verify method returns
 * normally on success. The reference-argument checks call VerifyNotNull or VerifyNotNulls first,
 * so a null argument gets ArgumentNullException before the specific test runs. Index, dimension
 * and type tests are handed to XArray, XArray2D and XType, and type failures raise
 * XArgumentTypeException.
 */
using System;

namespace XHelpers
{
    public static class XArgCheck
    {
        /// <summary>
        /// Each read of these properties builds a new exception object, so every throw site gets
        /// its own instance and stack trace instead of sharing one object between callers or
        /// threads.
        /// </summary>
        public static ArgumentException ArgumentException_IncorrectArguments
        { get { return new ArgumentException("Incorrect argument(s)."); } }

        public static ArgumentException ArgumentException_DefaultValue
        { get { return new ArgumentException("Value must not be equal to default value of its type."); } }

        public static ArgumentException ArgumentException_ZeroPointer
        { get { return new ArgumentException("Pointer is zero."); } }

        public static ArgumentException ArgumentException_InvalidPointer
        { get { return new ArgumentException("Invalid pointer."); } }

        public static ArgumentException ArgumentException_EmptyString
        { get { return new ArgumentException("String is empty."); } }

        public static ArgumentException ArgumentException_EmptyArray
        { get { return new ArgumentException("Array is empty."); } }

        /// <summary>
        /// The property is declared as ArgumentException, but the object is an
        /// ArgumentOutOfRangeException, so a catch for the derived type still matches. paramName is
        /// left null.
        /// </summary>
        public static ArgumentException ArgumentOutOfRangeException_IncorrectArrayIndex
        { get { return new ArgumentOutOfRangeException(paramName: null, message: "Array index is incorrect."); } }

        public static ArgumentException ArgumentOutOfRangeException_IncorrectArrayDimension
        { get { return new ArgumentOutOfRangeException(paramName: null, message: "Array dimension is incorrect."); } }

        /// <summary>
        /// Any first use of a member runs Library's static environment checks. An unsupported
        /// platform then surfaces as a TypeInitializationException from this class.
        /// </summary>
        static XArgCheck()
        { Library.Access(); }

        public static void VerifyNotNull(object value)
        {
            if (value == null)
                throw new ArgumentNullException();
        }

        public static void VerifyNotNulls(params object[] values)
        {
            // A null params array gives ArgumentNullException directly. Otherwise the elements go
            // to XOps.CheckNotNulls, and a false result gives the same exception.
            if (values == null || !XOps.CheckNotNulls(values))
                throw new ArgumentNullException();
        }

        public static void VerifyNotDefalutValue<T>(T value)
            where T: struct, IComparable<T>
        {
            // Compares through IComparable<T> with default(T). For Int32, 0 throws and 5 passes.
            if (value.CompareTo(default(T)) == 0)
                throw ArgumentException_DefaultValue;
        }

        public static void VerifyNotZeroPointer(IntPtr pointer)
        {
            if (pointer == IntPtr.Zero)
                throw ArgumentException_ZeroPointer;
        }

        public static void VerifyNotInvalidPointer(IntPtr pointer)
        {
            // Only the XIntPtr.MinusOneValue pointer is rejected and IntPtr.Zero passes, so a
            // caller that wants both tests also calls VerifyNotZeroPointer.
            if (pointer == XIntPtr.MinusOneValue)
                throw ArgumentException_InvalidPointer;
        }

        public static void VerifyStringNotEmpty(string str)
        {
            VerifyNotNull(str);

            // Null gives ArgumentNullException and only the exact empty string gives
            // ArgumentException. A whitespace-only string passes.
            if (str == "")
                throw ArgumentException_EmptyString;
        }

        public static void VerifyStringsNotEmpty(params string[] strings)
        {
            // A null array throws ArgumentNullException, and an empty array passes with nothing
            // checked. Elements are tested in order, so the first null or empty one decides which
            // exception is thrown.
            VerifyNotNull(strings);

            foreach (var str in strings)
                VerifyStringNotEmpty(str);
        }

        public static void VerifyArrayNotEmpty(Array array)
        {
            VerifyNotNull(array);

            // Length counts elements across all dimensions, so a 3x0 array counts as empty and
            // throws.
            if (array.Length == 0)
                throw ArgumentException_EmptyArray;
        }

        public static void VerifyArrayIndex(Array array, Int32 dimension, Int32 index)
        {
            VerifyNotNull(array);

            // The bounds rule lives in XArray.IsIndexInValidBounds. This overload and the two
            // below only map a false result to ArgumentOutOfRangeException.
            if (!XArray.IsIndexInValidBounds(array, dimension, index))
                throw ArgumentOutOfRangeException_IncorrectArrayIndex;
        }

        public static void VerifyArrayIndex<T>(T[] array, Int32 index)
        {
            VerifyNotNull(array);

            if (!XArray.IsIndexInValidBounds<T>(array, index))
                throw ArgumentOutOfRangeException_IncorrectArrayIndex;
        }

        public static void VerifyArrayIndex<T>(T[,] array, Int32 dimension, Int32 index)
        {
            VerifyNotNull(array);

            if (!XArray2D.IsIndexInValidBounds<T>(array, dimension, index))
                throw ArgumentOutOfRangeException_IncorrectArrayIndex;
        }

        public static void VerifyArrayDimension(Array array, Int32 dimension)
        {
            VerifyNotNull(array);

            // As with the index checks, the dimension rule is left to XArray or XArray2D, and a
            // false result becomes ArgumentOutOfRangeException.
            if (!XArray.IsValidDimension(array, dimension))
                throw ArgumentOutOfRangeException_IncorrectArrayDimension;
        }

        public static void VerifyArrayDimension<T>(T[,] array, Int32 dimension)
        {
            VerifyNotNull(array);

            if (!XArray2D.IsValidDimension<T>(array, dimension))
                throw ArgumentOutOfRangeException_IncorrectArrayDimension;
        }

        public static void VerifyIsTypeOf(Type type, Type comparandType)
        {
            VerifyNotNulls(type, comparandType);

            // The message embeds comparandType through its ToString, which for a Type gives its
            // full name.
            if (!XType.IsTypeOf(type, comparandType))
                throw new XArgumentTypeException(string.Format("Type is not \"{0}\" type.", comparandType));
        }

        public static void VerifyIsValueOf(object value, Type comparandType)
        {
            VerifyNotNull(value);

            // Only value is null-checked here. comparandType goes to XType.IsValueOf as given.
            if (!XType.IsValueOf(value, comparandType))
                throw new XArgumentTypeException(string.Format("Value is not of \"{0}\" type.", comparandType));
        }

        public static void VerifyTypeIsByRef(Type type)
        {
            VerifyNotNull(type);

            // Any Type whose IsValueType is false passes, including interfaces and arrays, not
            // only classes.
            if (type.IsValueType)
                throw new XArgumentTypeException(string.Format("Type \"{0}\" is not reference type.", type));
        }

        public static void VerifyTypeIsValueType(Type type)
        {
            VerifyNotNull(type);

            // Enums and Nullable<T> report IsValueType as true and pass.
            if (!type.IsValueType)
                throw new XArgumentTypeException(string.Format("Type \"{0}\" is not value type.", type));
        }

        public static void VerifyTypeIsEnum(Type type)
        {
            VerifyNotNull(type);

            if (!type.IsEnum)
                throw new XArgumentTypeException(string.Format("Type \"{0}\" is not enumeration.", type));
        }

        public static void VerifyTypeIsStdValue(Type type)
        {
            VerifyNotNull(type);

            // The classification rules are in XType. This method and the integral checks below
            // differ only in the predicate they call and in the message.
            if (!XType.IsStdValue(type))
                throw new XArgumentTypeException(string.Format("Type \"{0}\" is not standard value type.", type));
        }

        public static void VerifyTypeIsIntegralNumber(Type type)
        {
            VerifyNotNull(type);

            if (!XType.IsIntegralNumber(type))
                throw new XArgumentTypeException(string.Format("Type \"{0}\" is not integral type.", type));
        }

        public static void VerifyTypeIsIntegralSignedlNumber(Type type)
        {
            VerifyNotNull(type);

            if (!XType.IsIntegralSignedNumber(type))
                throw new XArgumentTypeException(string.Format("Type \"{0}\" is not integral signed number type.", type));
        }

        public static void VerifyTypeIsIntegralUnsignedNumber(Type type)
        {
            VerifyNotNull(type);

            if (!XType.IsIntegralUnsignedNumber(type))
                throw new XArgumentTypeException(string.Format("Type \"{0}\" is not integral unsigned number type.", type));
        }
    }
}
