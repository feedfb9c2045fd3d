/*
 * Reads single attributes from methods and invokes static or instance methods by name through
 * Type.InvokeMember. Invoke overloads without a flags argument search public methods only. Every
 * invoke path ends in one of two ...UsingVisibilityFlags methods, one taking a Type and one taking
 * an object, and the string and Assembly forms resolve the type first. Overloads without arguments
 * pass a null array, which those final methods replace with an empty one.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace XHelpers
{
  public static class XMethodInfo
  {
    public static string FullName(MethodBase method)
    {
      XArgCheck.VerifyNotNull(method);
      // Gives the declaring type's full name followed by the method name, e.g.
      // System.String.Concat. Overloads that share a name give the same text.
      return string.Format("{0}.{1}", method.DeclaringType, method.Name);
    }

    public static Attribute GetAttribute(MethodBase method, Type attributeType)
    {
      XArgCheck.VerifyNotNulls(method, attributeType);
      XArgCheck.VerifyIsTypeOf(attributeType, typeof(Attribute));
      // Inherited attributes are excluded. No match gives null and one match gives that attribute.
      // Two or more throw, with the method's full name in the message.
      Attribute[] attrs = (Attribute[])method.GetCustomAttributes(attributeType, false);
      switch(attrs.Length)
      {
        case 0:
          return null;

        case 1:
          return attrs[0];
      }
      throw XOpFailedExceptionCreation.Create(
          "Multiple attribute of type \"{0}\" on method \"{1}\".", attributeType, FullName(method));
    }

    public static TAttribute GetAttribute<TAttribute>(MethodBase method) where TAttribute : Attribute
    {
      return (TAttribute)GetAttribute(method, typeof(TAttribute));
    }

    public static bool IsMarkedWithAttribute(MethodBase method, Type attributeType)
    {
      return GetAttribute(method, attributeType) != null;
    }

    public static object InvokeStaticMethod(Type type, string methodName)
    {
      // The null binds as the params array itself, not as one null argument. To pass a single null
      // argument, supply new object[] { null }.
      return InvokeStaticMethod(type, methodName, null);
    }

    public static object InvokeStaticMethod(Type type, string methodName, [Optional]params object[] parameters)
    {
      return InvokeStaticMethodUsingVisibilityFlags(type, methodName, BindingFlags.Public, parameters);
    }

    public static object InvokeInstanceMethod(object obj, string methodName)
    {
      return InvokeInstanceMethod(obj, methodName, null);
    }

    public static object InvokeInstanceMethod(object obj, string methodName, [Optional]params object[] parameters)
    {
      return InvokeInstanceMethodUsingVisibilityFlags(obj, methodName, BindingFlags.Public, parameters);
    }

    public static object InvokeStaticMethod(string typeName, string methodName)
    {
      return InvokeStaticMethod(typeName, methodName, null);
    }

    public static object InvokeStaticMethod(string typeName, string methodName, [Optional]params object[] parameters)
    {
      return InvokeStaticMethodUsingVisibilityFlags(typeName, methodName, BindingFlags.Public, parameters);
    }

    public static object InvokeStaticMethod(Assembly assembly, string typeName, string methodName)
    {
      return InvokeStaticMethod(assembly, typeName, methodName, null);
    }

    public static object InvokeStaticMethod(Assembly assembly, string typeName, string methodName, [Optional]params object[] parameters)
    {
      return InvokeStaticMethodUsingVisibilityFlags(assembly, typeName, methodName, BindingFlags.Public, parameters);
    }

    public static object InvokeStaticMethodUsingVisibilityFlags(Type type, string methodName, BindingFlags visibilityFlags)
    {
      return InvokeStaticMethodUsingVisibilityFlags(type, methodName, visibilityFlags, null);
    }

    public static object InvokeInstanceMethodUsingVisibilityFlags(object obj, string methodName, BindingFlags visibilityFlags)
    {
      return InvokeInstanceMethodUsingVisibilityFlags(obj, methodName, visibilityFlags, null);
    }

    public static object InvokeStaticMethodUsingVisibilityFlags(Type type, string methodName, BindingFlags visibilityFlags, [Optional]params object[] parameters)
    {
      return type.InvokeMember(methodName,
          visibilityFlags | BindingFlags.Static | BindingFlags.InvokeMethod, null, null, parameters ?? new object[] { });
    }

    public static object InvokeInstanceMethodUsingVisibilityFlags(object obj, string methodName, BindingFlags visibilityFlags, [Optional]params object[] parameters)
    {
      // The method is looked up on the runtime type of obj, and obj is the call target.
      return obj.GetType().InvokeMember(methodName,
          visibilityFlags | BindingFlags.Instance | BindingFlags.InvokeMethod, null, obj, parameters ?? new object[] { });
    }

    public static object InvokeStaticMethodUsingVisibilityFlags(string typeName, string methodName, BindingFlags visibilityFlags)
    {
      return InvokeStaticMethodUsingVisibilityFlags(typeName, methodName, visibilityFlags, null);
    }

    public static object InvokeStaticMethodUsingVisibilityFlags(string typeName, string methodName, BindingFlags visibilityFlags, [Optional]params object[] parameters)
    {
      // Type.GetType with true throws when the name cannot be resolved. A name that is not
      // assembly-qualified is searched in this library's own assembly and the core library, so
      // types elsewhere need an assembly-qualified name or the Assembly overload.
      return InvokeStaticMethodUsingVisibilityFlags(Type.GetType(typeName, true), methodName, visibilityFlags, parameters);
    }

    public static object InvokeStaticMethodUsingVisibilityFlags(Assembly assembly, string typeName, string methodName, BindingFlags visibilityFlags)
    {
      return InvokeStaticMethodUsingVisibilityFlags(assembly, typeName, methodName, visibilityFlags, null);
    }

    public static object InvokeStaticMethodUsingVisibilityFlags(Assembly assembly, string typeName, string methodName, BindingFlags visibilityFlags, [Optional]params object[] parameters)
    {
      // Resolves the name within the given assembly only and throws when no such type exists
      // there.
      return InvokeStaticMethodUsingVisibilityFlags(assembly.GetType(typeName, true), methodName, visibilityFlags, parameters);
    }

    static XMethodInfo()
    {
      Library.Access();
    }
  }
}
