namespace ElementaryExtensions
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Security.Permissions;
    using ElementaryExtensions.Properties;

    /// <summary> 
    /// Provides static ArgumentException exceptions factory methods, SomeType objects verify methods and other helper methods.
    /// </summary> 
    public static class ЄArgCheck
    {
        static ЄArgCheck()
        {
            // Runs once, before the first use of any member of this class, so every factory and
            // verify method depends on ЄLibrary.Access() completing without an exception.
            ЄLibrary.Access();
        }

        /// <summary> 
        /// Creates an ArgumentException with default message.
        /// </summary> 
        public static Exception ArgumentException()
        {
            // Returns the exception without throwing it, so callers must write "throw
            // ЄArgCheck.ArgumentException()" themselves. This matters for flow analysis: the
            // compiler sees the throw at the call site.
            return new ArgumentException(RArgCheck.msg_IncorrectArguments);
        }

        /// <summary> 
        /// Creates an ArgumentException with specific message.
        /// </summary> 
        public static Exception ArgumentException(string strMessageFmt, params object[] aobj)
        {
            // The message goes through String.Format, so every placeholder must have a matching
            // argument. For example, "{0} of {1}" with 3 and 5 gives "3 of 5", while "{2}" with
            // two arguments throws FormatException instead of returning.
            return new ArgumentException(String.Format(strMessageFmt, aobj));
        }

        /// <summary> 
        /// Creates an ArgumentNullException with default message.
        /// </summary> 
        public static Exception ArgumentNullException()
        {
            return new ArgumentNullException(RArgCheck.msg_IncorrectArguments);
        }

        /// <summary> 
        /// Creates an ArgumentNullException with specific message.
        /// </summary> 
        public static Exception ArgumentNullException(string strMessageFmt, params object[] aobj)
        {
            return new ArgumentNullException(String.Format(strMessageFmt, aobj));
        }

        /// <summary> 
        /// Creates an ArgumentOutOfRangeException with default message.
        /// </summary> 
        public static Exception ArgumentOutOfRangeException()
        {
            return new ArgumentOutOfRangeException(RArgCheck.msg_IncorrectArguments);
        }

        /// <summary> 
        /// Creates an ArgumentOutOfRangeException with specific message.
        /// </summary> 
        public static Exception ArgumentOutOfRangeException(string strMessageFmt, params object[] aobj)
        {
            return new ArgumentOutOfRangeException(String.Format(strMessageFmt, aobj));
        }

        /// <summary> 
        /// Verifes that type param. is an reference type (in terms of .NET), throws ЄGenericTypeException if verification fails. 
        /// </summary> 
        public static void VerifyGenericTypeIsByRef(Type type)
        {
            VerifyNotNull(type);

            if (type.IsValueType)
            {
                // The generic-parameter checks throw ЄGenericTypeException, while the Type-object
                // checks below throw ЄArgumentTypeException with the same message. This lets
                // callers tell a bad type argument from a bad Type value.
                throw new ЄGenericTypeException(String.Format(RArgCheck.msg_TypeIsNotReferenceType, type));
            }
        }

        /// <summary> 
        /// Verifes that type param. is an value type (in terms of .NET), throws ЄGenericTypeException if verification fails. 
        /// </summary> 
        public static void VerifyGenericTypeIsValueType(Type type)
        {
            VerifyNotNull(type);

            if (!type.IsValueType)
            {
                throw new ЄGenericTypeException(String.Format(RArgCheck.msg_TypeIsNotValueType, type));
            }
        }

        /// <summary> 
        /// Verifes that type param. is an value type (in terms of .NET) and it is an enumeration, throws ЄGenericTypeException if verification fails. 
        /// </summary> 
        public static void VerifyGenericTypeIsEnum(Type type)
        {
            VerifyNotNull(type);

            // IsEnum is true only for enum types, which are always value types, so no separate
            // value-type check is needed.
            if (!type.IsEnum)
            {
                throw new ЄGenericTypeException(String.Format(RArgCheck.msg_TypeIsNotEnumeration, type));
            }
        }

        /// <summary> 
        /// Verifes that type param. is a standart value type, throws ЄGenericTypeException if verification fails. 
        /// <para> A standart value type is a type beetween objects System.Boolean and System.Decimal inclusive. </para> 
        /// </summary> 
        public static void VerifyGenericTypeIsStdValueType(Type type)
        {
            VerifyNotNull(type);

            if (!ЄType.IsStdValue(type))
            {
                throw new ЄGenericTypeException(String.Format(RArgCheck.msg_TypeIsNotStdValue, type));
            }
        }

        /// <summary> 
        /// Verifes that type param. is an integral number type (see ElementaryExtensions.ЄType.IsIntegralNumber description), throws ЄGenericTypeException if verification fails. 
        /// </summary> 
        public static void VerifyGenericTypeIsIntegralNumber(Type type)
        {
            VerifyNotNull(type);

            if (!ЄType.IsIntegralNumber(type))
            {
                throw new ЄGenericTypeException(String.Format(RArgCheck.msg_TypeIsNotIntegralNumber, type));
            }
        }

        /// <summary> 
        /// Verifes that type param. is an integral signed number type (see ElementaryExtensions.ЄType.IsIntegralSignedNumber description), throws ЄGenericTypeException if verification fails. 
        /// </summary> 
        public static void VerifyGenericTypeIntegralSignedlNumber(Type type)
        {
            VerifyNotNull(type);

            if (!ЄType.IsIntegralSignedNumber(type))
            {
                throw new ЄGenericTypeException(String.Format(RArgCheck.msg_TypeIsNotIntegralSignedNumber, type));
            }
        }

        /// <summary> 
        /// Verifes that type param. is an integral unsigned number type (see ElementaryExtensions.ЄType.IsIntegralUnsignedNumber description), throws ЄGenericTypeException if verification fails. 
        /// </summary> 
        public static void VerifyGenericTypeIntegralUnsignedNumber(Type type)
        {
            VerifyNotNull(type);

            if (!ЄType.IsIntegralUnsignedNumber(type))
            {
                throw new ЄGenericTypeException(String.Format(RArgCheck.msg_TypeIsNotIntegralUnsignedNumber, type));
            }
        }

        /// <summary> 
        /// Verifes that type object is an reference type (in terms of .NET), throws exception if verification fails. 
        /// </summary> 
        public static void VerifyTypeIsByRef(Type type)
        {
            VerifyNotNull(type);

            if (type.IsValueType)
            {
                // Interfaces, classes, arrays and delegates pass this check. Nullable<T> is a
                // value type and fails.
                throw new ЄArgumentTypeException(String.Format(RArgCheck.msg_TypeIsNotReferenceType, type));
            }
        }

        /// <summary> 
        /// Verifes that type object is an value type (in terms of .NET), throws exception if verification fails. 
        /// </summary> 
        public static void VerifyTypeIsValueType(Type type)
        {
            VerifyNotNull(type);

            if (!type.IsValueType)
            {
                throw new ЄArgumentTypeException(String.Format(RArgCheck.msg_TypeIsNotValueType, type));
            }
        }

        /// <summary> 
        /// Verifes that type object is an value type (in terms of .NET) and it is an enumeration, throws exception if verification fails. 
        /// </summary> 
        public static void VerifyTypeIsEnum(Type type)
        {
            VerifyNotNull(type);

            // Same test as VerifyGenericTypeIsEnum, but it throws the argument-type exception.
            if (!type.IsEnum)
            {
                throw new ЄArgumentTypeException(String.Format(RArgCheck.msg_TypeIsNotEnumeration, type));
            }
        }

        /// <summary> 
        /// Verifes that type object is a standart value type, throws exception if verification fails. 
        /// <para> A standart value type is a type beetween objects System.Boolean and System.Decimal inclusive. </para> 
        /// </summary> 
        public static void VerifyTypeIsStdValueType(Type type)
        {
            VerifyNotNull(type);

            if (!ЄType.IsStdValue(type))
            {
                throw new ЄArgumentTypeException(String.Format(RArgCheck.msg_TypeIsNotStdValue, type));
            }
        }

        /// <summary> 
        /// Verifes that type object is an integral number type (see ElementaryExtensions.ЄType.IsIntegralNumber description). 
        /// </summary> 
        public static void VerifyTypeIsIntegralNumber(Type type)
        {
            VerifyNotNull(type);

            if (!ЄType.IsIntegralNumber(type))
            {
                throw new ЄArgumentTypeException(String.Format(RArgCheck.msg_TypeIsNotIntegralNumber, type));
            }
        }

        /// <summary> 
        /// Verifes that type object is an integral signed number type (see ElementaryExtensions.ЄType.IsIntegralSignedNumber description). 
        /// </summary> 
        public static void VerifyTypeIsIntegralSignedlNumber(Type type)
        {
            VerifyNotNull(type);

            if (!ЄType.IsIntegralSignedNumber(type))
            {
                throw new ЄArgumentTypeException(String.Format(RArgCheck.msg_TypeIsNotIntegralSignedNumber, type));
            }
        }

        /// <summary> 
        /// Verifes that type object is an integral unsigned number type (see ElementaryExtensions.ЄType.IsIntegralUnsignedNumber description). 
        /// </summary> 
        public static void VerifyTypeIsIntegralUnsignedNumber(Type type)
        {
            VerifyNotNull(type);

            if (!ЄType.IsIntegralUnsignedNumber(type))
            {
                throw new ЄArgumentTypeException(String.Format(RArgCheck.msg_TypeIsNotIntegralUnsignedNumber, type));
            }
        }

        /// <summary> 
        /// Verifes that specified object is not null, throws ArgumentNullException otherwise. 
        /// </summary> 
        public static void VerifyNotNull(object obj)
        {
            // Boxed structs are never null, but an int? without a value boxes to null and is
            // rejected here.
            if (null == obj)
            {
                // Thrown without a parameter name or message.
                throw new ArgumentNullException();
            }
        }

        /// <summary> 
        /// Verifes that all objects are not null, throws ArgumentNullException otherwise. 
        /// </summary> 
        public static void VerifyNotNulls(params object[] objects)
        {
            // A single literal null argument binds to the params array itself rather than becoming
            // an element, so it is caught here.
            if (null == objects)
            {
                throw new ArgumentNullException();
            }

            if (!ЄOps.CheckNotNulls(objects))
            {
                throw new ArgumentNullException();
            }
        }

        /// <summary> 
        /// Verifes that specified strings are not null and not ("") empty, throws exceptions otherwise. 
        /// </summary> 
        public static void VerifyNotNullAndNotEmpty(String str)
        {
            VerifyNotNull(str);

            // Only the exact empty string is rejected; "  " and other whitespace-only strings
            // pass.
            if (str == "")
            {
                throw new ArgumentException();
            }
        }

        /// <summary> 
        /// Verifes that all strings are not null and not ("") empty, throws exceptions otherwise. 
        /// </summary> 
        public static void VerifyNotNullsAndNotEmpties(String[] astr)
        {
            if (null == astr)
            {
                throw new ArgumentNullException();
            }

            // Stops at the first null or empty element, and an empty array passes.
            foreach (string str in astr)
            {
                VerifyNotNullAndNotEmpty(str);
            }
        }


        /// <summary> 
        /// Verifes that given parameter is not a number zero, throws exceptions otherwise. 
        /// </summary> 
        public static void VerifyNotZero<T>(T val) where T : struct
        {
            if (ЄOps.IsZero(val))
            {
                // The resource text is used as a format string with no arguments, so any literal
                // brace in it must be doubled or String.Format throws FormatException.
                throw ArgumentException(RArgCheck.msg_ZeroArguments);
            }
        }

        /// <summary> 
        /// Verifes that given parameters are not numbers zero, throws exceptions otherwise. 
        /// </summary> 
        public static void VerifyNotZeros<T>(params T[] values) where T : struct
        {
            if (null == values)
            {
                throw new ArgumentNullException();
            }

            // The array is checked for null first, so ЄOps.CheckNotZeros only ever sees a non-null
            // array.
            if (!ЄOps.CheckNotZeros(values))
            {
                throw ArgumentException(RArgCheck.msg_ZeroArguments);
            }
        }

        /// <summary> 
        /// Verifes that nullable has value, throws exceptions otherwise. 
        /// </summary> 
        public static void VerifyNullableHasValue<T>(T? val) where T : struct
        {
            // An empty nullable is reported as a null argument, not as an out-of-range one.
            if (!val.HasValue)
            {
                throw new ArgumentNullException();
            }
        }

        /// <summary> 
        /// Verifes that nullables has value, throws exceptions otherwise. 
        /// </summary> 
        public static void VerifyNullablesHaveValue<T>(params T?[] values) where T : struct
        {
            // Stops at the first element without a value, and an empty array passes.
            foreach (T? val in values)
            {
                VerifyNullableHasValue(val);
            }
        }

        /// <summary> 
        /// Verifies that enum value is valid if it is defined with [System.Flags] attribute, throws exceptions otherwise.
        /// <para> Throws exceptions if the val is null or it is not a value of enumeration type. </para> 
        /// </summary> 
        public static void VerifyEnumValue(Enum val)
        {
            // The Enum parameter already holds the boxed value, so it is forwarded as an object
            // unchanged.
            VerifyEnumValue_Obj(val);
        }

        /// <summary> 
        /// Verifies that enum value is valid if it is defined with [System.Flags] attribute, throws exceptions otherwise.
        /// <para> Throws exceptions if the obj is null or it is not a value of enumeration type. </para> 
        /// </summary> 
        public static void VerifyEnumValue_Obj(object obj)
        {
            // The null check must come before GetType in VerifyObjectIsEnumeration. The enum check
            // must come before CheckValue_Obj so that only enum values reach it.
            VerifyNotNull(obj);
            VerifyObjectIsEnumeration(obj);

            if (!ЄEnum.CheckValue_Obj(obj))
            {
                // Reached only for a non-null enum value that ЄEnum.CheckValue_Obj rejects.
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary> 
        /// Verifies that enum values is valid if they are defined with [System.Flags] attribute, throws exceptions otherwise.
        /// </summary>
        public static void VerifyEnumValues(params Enum[] values)
        {
            if (!ЄEnum.CheckValues(values))
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Verifies that object is a value of reference type, throws exceptions otherwise.
        /// <para> Passed null is assumed valid value of any reference type. </para> 
        /// </summary> 
        public static void VerifyObjectIsReference(object obj)
        {
            // Null is accepted as a valid value of any reference type and skips the type check.
            if (null != obj)
            {
                // A Nullable<T> holding a value boxes to T, so GetType reports the underlying type
                // and any boxed struct fails here.
                VerifyTypeIsByRef(obj.GetType());
            }
        }

        /// <summary> 
        /// Verifies that object is a value of value type, throws exceptions otherwise.
        /// </summary> 
        public static void VerifyObjectIsValue(object obj)
        {
            VerifyNotNull(obj);
            // GetType on a boxed value never returns Nullable<T>, so an int? holding 5 is checked
            // as int.
            VerifyTypeIsValueType(obj.GetType());
        }

        /// <summary> 
        /// Verifies that object is a value of enumeration type, throws exceptions otherwise.
        /// <para> Throws exceptions if the obj is null or it is not a value of enumeration type. </para> 
        /// </summary> 
        public static void VerifyObjectIsEnumeration(object obj)
        {
            VerifyNotNull(obj);
            VerifyTypeIsEnum(obj.GetType());
        }
		
        /// <summary> 
        /// Verifies that object is a value of standart value type, throws exceptions otherwise.
        /// <para> A standart value type is a type beetween objects System.Boolean and System.Decimal inclusive. </para> 
        /// </summary> 
        public static void VerifyObjectIsStdValue(object obj)
        {
            VerifyNotNull(obj);
            VerifyTypeIsStdValueType(obj.GetType());
        }

        /// <summary> 
        /// Verifies that object is a value of integral number type, throws exceptions otherwise.
        /// <para> Throws exceptions if the obj is null or it is not a number. </para> 
        /// </summary> 
        public static void VerifyObjectIsIntegralNumber(object obj)
        {
            VerifyNotNull(obj);
            VerifyTypeIsIntegralNumber(obj.GetType());
        }

        /// <summary> 
        /// Verifies that object is a value of integral signed number type, throws exceptions otherwise.
        /// <para> Throws exceptions if the obj is null or it is not a number. </para> 
        /// </summary> 
        public static void VerifyObjectIsIntegralSignedlNumber(object obj)
        {
            VerifyNotNull(obj);
            VerifyTypeIsIntegralSignedlNumber(obj.GetType());
        }

        /// <summary> 
        /// Verifies that object is a value of integral unsigned number type, throws exceptions otherwise.
        /// <para> Throws exceptions if the obj is null or it is not a number. </para> 
        /// </summary> 
        public static void VerifyObjectIsIntegralUnsignedNumber(object obj)
        {
            VerifyNotNull(obj);
            VerifyTypeIsIntegralUnsignedNumber(obj.GetType());
        }

        /// <summary> 
        /// Verifies that the specified index is within the valid range. The valid range is given by (0....array.Length)
        /// </summary> 
        public static void VerifyArrayIndex<T> (T[] array, int nIdx)
        {
            // Throws IndexOutOfRangeException rather than an argument exception. The bounds are
            // whatever ЄArray.IsIndexInValidRange accepts.
            if (!ЄArray.IsIndexInValidRange (array, nIdx))
            {
                throw new IndexOutOfRangeException();
            }
        }

    }
}
