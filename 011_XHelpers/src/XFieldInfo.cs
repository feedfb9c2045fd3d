/*
 * Reads and writes fields by name through Type.InvokeMember. The short methods search public
 * fields only and forward to the ...UsingVisibilityFlags forms. Those add Static or Instance, plus
 * GetField or SetField, to the caller's visibility flags, so passing BindingFlags.NonPublic
 * reaches non-public fields.
 */
using System;
using System.Reflection;

namespace XHelpers
{
  public static class XFieldInfo
  {
    public static object GetStaticValue(Type type, string fieldName)
    {
      return GetStaticValueUsingVisibilityFlags(type, fieldName, BindingFlags.Public);
    }

    public static void SetStaticValue(Type type, string fieldName, object value)
    {
      SetStaticValueUsingVisibilityFlags(type, fieldName, BindingFlags.Public, value);
    }

    public static object GetInstanceValue(object obj, string fieldName)
    {
      return GetInstanceValueUsingVisibilityFlags(obj, fieldName, BindingFlags.Public);
    }

    public static void SetInstanceValue(object obj, string fieldName, object value)
    {
      SetInstanceValueUsingVisibilityFlags(obj, fieldName, BindingFlags.Public, value);
    }

    public static object GetStaticValueUsingVisibilityFlags(Type type, string fieldName, BindingFlags visibilityFlags)
    {
      // Static access passes no target object, and the empty argument array is what a field get
      // expects.
      return type.InvokeMember(fieldName,
          visibilityFlags | BindingFlags.Static | BindingFlags.GetField, null, null, new object[] { });
    }

    public static void SetStaticValueUsingVisibilityFlags(Type type, string fieldName, BindingFlags visibilityFlags, object value)
    {
      type.InvokeMember(fieldName,
          visibilityFlags | BindingFlags.Static | BindingFlags.SetField, null, null, new object[] { value });
    }

    public static object GetInstanceValueUsingVisibilityFlags(object obj, string fieldName, BindingFlags visibilityFlags)
    {
      // The field is looked up on the runtime type of obj, not on a declared type, so a field
      // declared by a derived class is found.
      return obj.GetType().InvokeMember(fieldName,
          visibilityFlags | BindingFlags.Instance | BindingFlags.GetField, null, obj, new object[] { });
    }

    public static void SetInstanceValueUsingVisibilityFlags(object obj, string fieldName, BindingFlags visibilityFlags, object value)
    {
      // A field set takes exactly one argument: the new value.
      obj.GetType().InvokeMember(fieldName,
          visibilityFlags | BindingFlags.Instance | BindingFlags.SetField, null, obj, new object[] { value });
    }

    static XFieldInfo()
    {
      Library.Access();
    }
  }
}
