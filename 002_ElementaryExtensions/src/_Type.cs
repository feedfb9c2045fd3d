using System;
using System.Reflection;

namespace ElementaryExtensions
{
	/// <summary>
	/// Defines the set of methods which works with types, i.e. class instantiation, calling static methods, getting static properties of the class,
	/// and similar.
	/// </summary>
	public static partial class ЄType
	{
		static ЄType()
		{
			ЄLibrary.Access();
		}

		#region CreateInstance*() - type instantiation (assembly-based methods)

		/// <summary>Invokes the constructor for the given type class type.</summary>
		/// <param name="assembly">Assembly containing the type you need to create instance of.</param>
		/// <param name="strTypeName">Type name (case-sensitive).</param>
		/// <param name="aobConstructorParameters">Constructor call parameters.</param>
		/// <returns>New instance of the type.</returns>
		/// <exception cref="TypeLoadException">Type not found in the given assembly.</exception>
		public static object CreateInstance(Assembly assembly, string strTypeName, params Object[] aobConstructorParameters)
		{
			return CreateInstanceX(assembly, strTypeName, BindingFlags.Public, aobConstructorParameters);
		}

		#endregion

		#region Call*Method*() - calling static/instance methods (assembly-based methods)

		public static Object CallStaticMethod(Assembly assembly, string strTypeName, string strMethodName)
		{
			return CallStaticMethodX(assembly, strTypeName, strMethodName, BindingFlags.Public);
		}

		public static Object CallStaticMethod(Assembly assembly, string strTypeName, string strMethodName, params Object[] aobParameters)
		{
			return CallStaticMethodX(assembly, strTypeName, strMethodName, BindingFlags.Public, aobParameters);
		}

		#endregion

		#region Get/SetStatic*() - read/write the state of static/instance members (attributes and fields; assembly-based methods)

		public static object GetStaticProperty(Assembly assembly, string strTypeName, string strPropertyName)
		{
			return GetStaticPropertyX(assembly, strTypeName, strPropertyName, BindingFlags.Public);
		}

		public static void SetStaticProperty(Assembly assembly, string strTypeName, string strPropertyName, object obValue)
		{
			SetStaticPropertyX(assembly, strTypeName, strPropertyName, BindingFlags.Public, obValue);
		}

		public static object GetStaticField(Assembly assembly, string strTypeName, string strFieldName)
		{
			return GetStaticFieldX(assembly, strTypeName, strFieldName, BindingFlags.Public);
		}

		public static void SetStaticField(Assembly assembly, string strTypeName, string strFieldName, object obValue)
		{
			SetStaticFieldX(assembly, strTypeName, strFieldName, BindingFlags.Public, obValue);
		}

		#endregion
		
		#region CreateInstanceX() - type instantiation with customized access (assembly-based methods)

		/// <summary>Invokes the constructor for the given type class type.</summary>
		/// <param name="assembly">Assembly containing the type you need to create instance of.</param>
		/// <param name="strTypeName">Type name (case-sensitive).</param>
		/// <param name="visibilityFlags">Visibility of constructor(s) to be invoked.</param>
		/// <param name="aobConstructorParameters">Constructor call parameters.</param>
		/// <returns>New instance of the type.</returns>
		/// <exception cref="TypeLoadException">Type not found in the given assembly.</exception>
		public static object CreateInstanceX(Assembly assembly, string strTypeName, BindingFlags visibilityFlags,
		                                     params Object[] aobConstructorParameters)
		{
			return CreateInstanceX(assembly.GetType(strTypeName, true), visibilityFlags, aobConstructorParameters);
		}

		#endregion

		#region CallStaticX() - calling static methods with customized access (assembly-based methods)

		public static Object CallStaticMethodX(Assembly assembly, string strTypeName, string strMethodName, BindingFlags visibilityFlags)
		{
			return CallStaticMethodX(assembly.GetType(strTypeName, true), strMethodName, visibilityFlags);
		}

		public static Object CallStaticMethodX(Assembly assembly, string strTypeName, string strMethodName, BindingFlags visibilityFlags,
		                                      params Object[] aobParameters)
		{
			return CallStaticMethodX(assembly.GetType(strTypeName, true), strMethodName, visibilityFlags, aobParameters);
		}

		#endregion

		#region GetStaticPropertyX() - getting static properties with customized access (assembly-based methods)

		public static object GetStaticPropertyX(Assembly assembly, string strTypeName, string strPropertyName, BindingFlags visibilityFlags)
		{
			return GetStaticPropertyX(assembly.GetType(strTypeName, true), strPropertyName, visibilityFlags);
		}

		public static void SetStaticPropertyX(Assembly assembly, string strTypeName, string strPropertyName, BindingFlags visibilityFlags, object obValue)
		{
			SetStaticPropertyX(assembly.GetType(strTypeName, true), strPropertyName, visibilityFlags, obValue);
		}

		public static object GetStaticFieldX(Assembly assembly, string strTypeName, string strFieldName, BindingFlags visibilityFlags)
		{
			return GetStaticFieldX(assembly.GetType(strTypeName, true), strFieldName, visibilityFlags);
		}

		public static void SetStaticFieldX(Assembly assembly, string strTypeName, string strFieldName, BindingFlags visibilityFlags, object obValue)
		{
			SetStaticFieldX(assembly.GetType(strTypeName, true), strFieldName, visibilityFlags, obValue);
		}

		#endregion
		
		#region CreateInstance*() - type instantiation (type name-based methods)

		/// <summary>Invokes the constructor for the given type class type.</summary>
		/// <param name="strTypeName">Type name (case-sensitive).</param>
		/// <param name="aobConstructorParameters">Constructor call parameters.</param>
		/// <returns>New instance of the type.</returns>
		/// <exception cref="TypeLoadException">Type not found.</exception>
		public static object CreateInstance(string strTypeName, params Object[] aobConstructorParameters)
		{
			return CreateInstanceX(strTypeName, BindingFlags.Public, aobConstructorParameters);
		}

		#endregion

		#region Call*Method*() - calling static/instance methods (type name-based methods)

		public static Object CallStaticMethod(string strTypeName, string strMethodName)
		{
			return CallStaticMethodX(strTypeName, strMethodName, BindingFlags.Public);
		}

		public static Object CallStaticMethod(string strTypeName, string strMethodName, params Object[] aobParameters)
		{
			return CallStaticMethodX(strTypeName, strMethodName, BindingFlags.Public, aobParameters);
		}

		#endregion

		#region Get/SetStatic*() - read/write the state of static/instance members (attributes and fields; type name-based methods)

		public static object GetStaticProperty(string strTypeName, string strPropertyName)
		{
			return GetStaticPropertyX(strTypeName, strPropertyName, BindingFlags.Public);
		}

		public static void SetStaticProperty(string strTypeName, string strPropertyName, object obValue)
		{
			SetStaticPropertyX(strTypeName, strPropertyName, BindingFlags.Public, obValue);
		}

		public static object GetStaticField(string strTypeName, string strFieldName)
		{
			return GetStaticFieldX(strTypeName, strFieldName, BindingFlags.Public);
		}

		public static void SetStaticField(string strTypeName, string strFieldName, object obValue)
		{
			SetStaticFieldX(strTypeName, strFieldName, BindingFlags.Public, obValue);
		}

		#endregion

		#region CreateInstanceX() - type instantiation with customized access (type name-based methods)

		/// <summary>Invokes the constructor for the given type class type.</summary>
		/// <param name="strTypeName">Type name (case-sensitive).</param>
		/// <param name="visibilityFlags">Visibility of constructor(s) to be invoked.</param>
		/// <param name="aobConstructorParameters">Constructor call parameters.</param>
		/// <returns>New instance of the type.</returns>
		/// <exception cref="TypeLoadException">Type not found.</exception>
		public static object CreateInstanceX(string strTypeName, BindingFlags visibilityFlags, params Object[] aobConstructorParameters)
		{
			return CreateInstanceX(Type.GetType(strTypeName, true), visibilityFlags, aobConstructorParameters);
		}

		#endregion

		#region CallStaticX() - calling static methods with customized access (type name-based methods)

		public static Object CallStaticMethodX(string strTypeName, string strMethodName, BindingFlags visibilityFlags)
		{
			return CallStaticMethodX(Type.GetType(strTypeName, true), strMethodName, visibilityFlags);
		}

		public static Object CallStaticMethodX(string strTypeName, string strMethodName, BindingFlags visibilityFlags, params Object[] aobParameters)
		{
			return CallStaticMethodX(Type.GetType(strTypeName, true), strMethodName, visibilityFlags, aobParameters);
		}

		#endregion

		#region GetStatic*X() - getting static properties with customized access (type name-based methods)

		public static object GetStaticPropertyX(string strTypeName, string strPropertyName, BindingFlags visibilityFlags)
		{
			return GetStaticPropertyX(Type.GetType(strTypeName, true), strPropertyName, visibilityFlags);
		}

		public static void SetStaticPropertyX(string strTypeName, string strPropertyName, BindingFlags visibilityFlags, object obValue)
		{
			SetStaticPropertyX(Type.GetType(strTypeName, true), strPropertyName, visibilityFlags, obValue);
		}

		public static object GetStaticFieldX(string strTypeName, string strFieldName, BindingFlags visibilityFlags)
		{
			return GetStaticFieldX(Type.GetType(strTypeName, true), strFieldName, visibilityFlags);
		}

		public static void SetStaticFieldX(string strTypeName, string strFieldName, BindingFlags visibilityFlags, object obValue)
		{
			SetStaticFieldX(Type.GetType(strTypeName, true), strFieldName, visibilityFlags, obValue);
		}

		#endregion
		
		#region Is*() - type categories, flags, etc.

		/// <summary>The type is core .NET datatype.</summary>
		/// <param name="type">The type to check.</param>
		/// <returns>true if the type is core .NET datatype, false otherwise.</returns>
		public static bool IsStdValue(Type type)
		{
			ЄArgCheck.VerifyNotNull(type);

			return Type.GetTypeCode(type) != TypeCode.Object;
		}

		/// <summary>The type is well known integral number type.</summary>
		/// <param name="type">The type to check.</param>
		/// <returns>true if the type is an core .NET integral number type, false otherwise.</returns>
		public static bool IsIntegral(Type type)
		{
			ЄArgCheck.VerifyNotNull(type);

			return    ЄOps.IsOneOf(type, typeof(SByte), typeof(Int16),  typeof(Int32),  typeof(Int64),
			                         typeof(Byte),  typeof(UInt16), typeof(UInt32), typeof(UInt64), typeof(Char));
		}

		/// <summary>The type is well known integral number type (not a Char).</summary>
		/// <param name="type">The type to check.</param>
		/// <returns>true if the type is an core .NET integral number type (excluding Char), false otherwise.</returns>
		public static bool IsIntegralNumber(Type type)
		{
			ЄArgCheck.VerifyNotNull(type);

			return IsIntegral(type) && type != typeof(Char);
		}
		
		/// <summary>The type is well known integral signed number type.</summary>
		/// <param name="type">The type to check.</param>
		/// <returns>true if the type is an core .NET integral signed number type, false otherwise.</returns>
		public static bool IsIntegralSignedNumber(Type type)
		{
			ЄArgCheck.VerifyNotNull(type);

			return ЄOps.IsOneOf(type, typeof(SByte), typeof(Int16), typeof(Int32), typeof(Int64));
		}

		/// <summary>The type is well known integral unsigned number type.</summary>
		/// <param name="type">The type to check.</param>
		/// <returns>true if the type is an core .NET integral unsigned number type, false otherwise.</returns>
		public static bool IsIntegralUnsignedNumber(Type type)
		{
			ЄArgCheck.VerifyNotNull(type);

			return ЄOps.IsOneOf(type, typeof(Byte), typeof(UInt16), typeof(UInt32), typeof(UInt64));
		}

		/// <summary>The type is well known number type (integral or floating point).</summary>
		/// <param name="type">The type to check.</param>
		/// <returns>true if the type is an core .NET number type, false otherwise.</returns>
		public static bool IsStdNumber(Type type)
		{
			ЄArgCheck.VerifyNotNull(type);

			return IsStdSignedNumber(type) || IsStdUnsignedNumber(type);
		}

		/// <summary>The type is well known signed number type (integral or floating point).</summary>
		/// <param name="type">The type to check.</param>
		/// <returns>true if the type is an core .NET signed number type, false otherwise.</returns>
		public static bool IsStdSignedNumber(Type type)
		{
			ЄArgCheck.VerifyNotNull(type);

			return IsIntegralSignedNumber(type) || ЄOps.IsOneOf(type, typeof(Single), typeof(Double), typeof(Decimal));
		}

		/// <summary>The type is well known unsigned number type.</summary>
		/// <param name="type">The type to check.</param>
		/// <returns>true if the type is an core .NET unsigned number type, false otherwise.</returns>
		public static bool IsStdUnsignedNumber(Type type)
		{
			return IsIntegralUnsignedNumber(type);
		}

		/// <summary>Enumeration type has the 'Flags' attribute specified.</summary>
		public static bool IsFlagsEnumeration(Type type)
		{
			ЄArgCheck.VerifyNotNull(type);

			return type.IsEnum && type.GetCustomAttributes(typeof(FlagsAttribute), false).Length != 0;
		}

		public static int EnumValueCountOf<T>()
		{
			return GetEnumValuesOf<T>().Length;
		}

		public static EnumType[] GetEnumValuesOf<EnumType>()
		{
			Type type = typeof(EnumType);
			ЄArgCheck.VerifyGenericTypeIsEnum(type);

			return (EnumType[])Enum.GetValues(type);
		}

		#endregion
	}
}
