using System;
using System.Reflection;

namespace ElementaryExtensions
{
	public static partial class ЄType
	{
		#region CreateInstance*() - type instantiation (type object-based methods)

		/// <summary>Invokes the constructor for the given type class type.</summary>
		/// <param name="type">Type for which an object should be created.</param>
		/// <param name="aobConstructorParameters">Constructor call parameters.</param>
		/// <returns>New instance of the type.</returns>
		public static object CreateInstance(Type type, params Object[] aobConstructorParameters)
		{
			return CreateInstanceX(type, BindingFlags.Public, aobConstructorParameters);
		}

		#endregion

		#region Call*Method*() - calling static/instance methods (type object-based methods)

		public static Object CallStaticMethod(Type type, string strMethodName)
		{
			return CallStaticMethodX(type, strMethodName, BindingFlags.Public);
		}

		public static Object CallInstanceMethod(Object obInstance, string strMethodName)
		{
			return CallInstanceMethodX(obInstance, strMethodName, BindingFlags.Public);
		}

		public static Object CallStaticMethod(Type type, string strMethodName, params Object[] aobParameters)
		{
			return CallStaticMethodX(type, strMethodName, BindingFlags.Public, aobParameters);
		}

		public static Object CallInstanceMethod(Object obInstance, string strMethodName, params Object[] aobParameters)
		{
			return CallInstanceMethodX(obInstance, strMethodName, BindingFlags.Public, aobParameters);
		}

		#endregion

		#region Get/Set*() - read/write properties, attributes and fields (type object-based methods)

		public static object GetStaticProperty(Type type, string strPropertyName)
		{
			return GetStaticPropertyX(type, strPropertyName, BindingFlags.Public);
		}

		public static void SetStaticProperty(Type type, string strPropertyName, object obValue)
		{
			SetStaticPropertyX(type, strPropertyName, BindingFlags.Public, obValue);
		}

		public static object GetInstanceProperty(Object obInstance, string strPropertyName)
		{
			return GetInstancePropertyX(obInstance, strPropertyName, BindingFlags.Public);
		}

		public static void SetInstanceProperty(Object obInstance, string strPropertyName, object obValue)
		{
			SetInstancePropertyX(obInstance, strPropertyName, BindingFlags.Public, obValue);
		}

		public static object GetStaticField(Type type, string strFieldName)
		{
			return GetStaticFieldX(type, strFieldName, BindingFlags.Public);
		}

		public static void SetStaticField(Type type, string strFieldName, object obValue)
		{
			SetStaticFieldX(type, strFieldName, BindingFlags.Public, obValue);
		}

		public static object GetInstanceField(Object obInstance, string strFieldName)
		{
			return GetInstanceFieldX(obInstance, strFieldName, BindingFlags.Public);
		}

		public static void SetInstanceField(Object obInstance, string strFieldName, object obValue)
		{
			SetInstanceFieldX(obInstance, strFieldName, BindingFlags.Public, obValue);
		}

		#endregion
		
		#region CreateInstance*X() - type instantiation with customized access (type object-based methods)

		/// <summary>Invokes the constructor for the given type class type.</summary>
		/// <param name="type">Type for which an object should be created.</param>
		/// <param name="visibilityFlags">Visibility of constructor(s) to be invoked.</param>
		/// <param name="aobConstructorParameters">Constructor call parameters.</param>
		/// <returns>New instance of the type.</returns>
		public static object CreateInstanceX(Type type, BindingFlags visibilityFlags, params Object[] aobConstructorParameters)
		{
			return type.InvokeMember(null,
				visibilityFlags | BindingFlags.Instance | BindingFlags.CreateInstance,
				null, null, aobConstructorParameters ?? new object[0]);
		}

		#endregion

		#region Call*MethodX() - calling static methods with customized access (type object-based methods)

		public static Object CallStaticMethodX(Type type, string strMethodName, BindingFlags visibilityFlags)
		{
			return CallStaticMethodX(type, strMethodName, visibilityFlags, null);
		}

		public static Object CallInstanceMethodX(Object obInstance, string strMethodName, BindingFlags visibilityFlags)
		{
			return CallInstanceMethodX(obInstance, strMethodName, visibilityFlags, null);
		}

		public static Object CallStaticMethodX(Type type, string strMethodName, BindingFlags visibilityFlags, params Object[] aobParameters)
		{
			return type.InvokeMember(strMethodName,
				visibilityFlags | BindingFlags.Static | BindingFlags.InvokeMethod,
				null, null, aobParameters ?? new object[0]);
		}

		public static Object CallInstanceMethodX(Object obInstance, string strMethodName, BindingFlags visibilityFlags, params Object[] aobParameters)
		{
			return obInstance.GetType().InvokeMember(strMethodName,
				visibilityFlags | BindingFlags.Instance | BindingFlags.InvokeMethod,
				null, obInstance, aobParameters ?? new object[0]);
		}

		#endregion

		#region Get/Set*PropertyX() - getting properties with customized access (type object-based methods)

		public static object GetStaticPropertyX(Type type, string strPropertyName, BindingFlags visibilityFlags)
		{
			return type.InvokeMember(strPropertyName,
				visibilityFlags | BindingFlags.Static   | BindingFlags.GetProperty,
				null, null, new object[0]);
		}

		public static void SetStaticPropertyX(Type type, string strPropertyName, BindingFlags visibilityFlags, object obValue)
		{
			type.InvokeMember(strPropertyName,
				visibilityFlags | BindingFlags.Static | BindingFlags.SetProperty,
				null, null, new object[] { obValue });
		}

		public static object GetInstancePropertyX(Object obInstance, string strPropertyName, BindingFlags visibilityFlags)
		{
			return obInstance.GetType().InvokeMember(strPropertyName,
				visibilityFlags | BindingFlags.Instance | BindingFlags.GetProperty,
				null, obInstance, new object[0]);
		}

		public static void SetInstancePropertyX(Object obInstance, string strPropertyName, BindingFlags visibilityFlags, object obValue)
		{
			obInstance.GetType().InvokeMember(strPropertyName,
				visibilityFlags | BindingFlags.Instance | BindingFlags.SetProperty,
				null, obInstance, new object[] { obValue });
		}

		#endregion
		
		#region Get/Set*FieldX() - getting/setting fields with customized access (type object-based methods)

		public static object GetStaticFieldX(Type type, string strFieldName, BindingFlags visibilityFlags)
		{
			return type.InvokeMember(strFieldName,
				visibilityFlags | BindingFlags.Static   | BindingFlags.GetField,
				null, null, new object[0]);
		}

		public static void SetStaticFieldX(Type type, string strFieldName, BindingFlags visibilityFlags, object obValue)
		{
			type.InvokeMember(strFieldName,
				visibilityFlags | BindingFlags.Static   | BindingFlags.SetField,
				null, null, new object[] { obValue });
		}

		public static object GetInstanceFieldX(Object obInstance, string strFieldName, BindingFlags visibilityFlags)
		{
			return obInstance.GetType().InvokeMember(strFieldName,
				visibilityFlags | BindingFlags.Instance | BindingFlags.GetField,
				null, obInstance, new object[0]);
		}

		public static void SetInstanceFieldX(Object obInstance, string strFieldName, BindingFlags visibilityFlags, object obValue)
		{
			obInstance.GetType().InvokeMember(strFieldName,
				visibilityFlags | BindingFlags.Instance | BindingFlags.SetField,
				null, obInstance, new object[] { obValue });
		}

		#endregion
	}
}
