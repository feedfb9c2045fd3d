using System;
using System.Reflection;

namespace XHelpers;

//: *** Хелпер-класс информации о свойстве.
public static class XPropertyInfo
{
  //: ■■■ : XPropertyInfo

  //:   *** Извлекает имя свойства по методу "__get__".
  //: [arg-in] getMethod  метод "__get__".
  //: [exception_root]
  //: [exception] System.ArgumentNullException Метод getMethod равен null.
  //: [exception] System.ArgumentException метод getMethod не является методом "__get__" свойства.
  //: [exception_end]
  //: [return] имя свойства.
  public static string ExtractNameByGetMethod (MethodBase getMethod)
  {
    // The null check comes before reading Name, so a null argument gives ArgumentNullException
    // rather than NullReferenceException.
    if (getMethod == null)
      throw new ArgumentNullException ();
    string name = getMethod.Name;
    // Only the name prefix is checked. Any method whose name starts with "get_" is accepted, and
    // an indexer getter "get_Item" yields "Item".
    if (!name.StartsWith ("get_"))
      throw new ArgumentException ("Method is not a \"get\"-method of the property.");
    // The 4 is the length of "get_". For example, "get_Count" gives "Count", and "get_" alone
    // gives an empty string.
    return name.Substring (4);
  } /*ExtractNameByGetMethod*/


  //:   *** Извлекает имя свойства по методу "__set__".
  //: [arg-in] setMethod метод "__set__".
  //: [exception_root]
  //: [exception] System.ArgumentNullException setMethod равен null.
  //: [exception] System.ArgumentException "Method is not a \"set\"-method of the property."
  //: [exception_end]
  //: [return] имя свойства.
  public static string ExtractNameBySetMethod (MethodBase setMethod)
  {
    if (setMethod == null)
      throw new ArgumentNullException ();
    string name = setMethod.Name;
    // Only the "set_" prefix is checked, so any method named that way passes, including an indexer
    // setter "set_Item".
    if (!name.StartsWith ("set_"))
      throw new ArgumentException ("Method is not a \"set\"-method of the property.");
    // The 4 is the length of "set_". For example, "set_Count" gives "Count".
    return name.Substring (4);
  } /*ExtractNameBySetMethod*/


  //:   *** Возвращает значение публичного статического свойства указанного типа по его имени.
  //: [arg-in] type тип.
  //: [arg-in] propertyName имя свойства.
  //: [exception_root]
  //: [exception] System.MissingFieldException Свойства с указанным именем не существует.
  //: [exception_end]
  //: [return] значение свойства.
  public static object GetStaticValue (Type type, string propertyName) => GetStaticValueUsingVisibilityFlags (type, propertyName, BindingFlags.Public);


  //:   *** Присваивает значение публичному статическому свойству указанного типа.
  //: [arg-in] type тип.
  //: [arg-in] propertyName имя свойства.
  //: [arg-in] value значение свойства.
  //: [exception_root]
  //: [exception] System.MissingFieldException Свойства с указанным именем не существует.
  //: [exception_end]
  public static void SetStaticValue (Type type, string propertyName, object value) => SetStaticValueUsingVisibilityFlags (type, propertyName, BindingFlags.Public, value);


  //:   *** Возвращает значение публичного свойства объекта по его имени.
  //: [arg-in] obj экземпляр объекта.
  //: [arg-in] propertyName имя свойства.
  //: [exception_root]
  //: [exception] System.MissingFieldException Свойства с указанным именем не существует.
  //: [exception_end]
  //: [return] значение свойства.
  public static object GetInstanceValue (object obj, string propertyName) => GetInstanceValueUsingVisibilityFlags (obj, propertyName, BindingFlags.Public);


  //:   *** Присваивает значение публичному свойству объекта.
  //: [arg-in] obj экземпляр объекта.
  //: [arg-in] propertyName имя свойства.
  //: [arg-in] value значение свойства.
  //: [exception_root]
  //: [exception] System.MissingFieldException Свойства с указанным именем не существует.
  //: [exception_end]
  public static void SetInstanceValue (object obj, string propertyName, object value) => SetInstanceValueUsingVisibilityFlags (obj, propertyName, BindingFlags.Public, value);


  //:   *** Возвращает значение статического свойства из указанного типа по его имени.
  //: [arg-in] type тип.
  //: [arg-in] propertyName имя свойства.
  //: [arg-in] visibilityFlags флаги доступности свойства.
  //: [exception_root]
  //: [exception] System.MissingFieldException Свойства с указанным именем не существует.
  //: [exception_end]
  //: [return] значение свойства.
  public static object GetStaticValueUsingVisibilityFlags (Type type, string propertyName, BindingFlags visibilityFlags) => type.InvokeMember (propertyName, visibilityFlags | BindingFlags.Static | BindingFlags.GetProperty, null, null, new object [0]);


  //:   *** Присваивает значение статическому свойству указанного типа.
  //: [arg-in] type тип.
  //: [arg-in] propertyName имя свойства.
  //: [arg-in] visibilityFlags флаги доступности свойства.
  //: [arg-in] value значение свойства.
  //: [exception_root]
  //: [exception] System.MissingFieldException Свойства с указанным именем не существует.
  //: [exception_end]
  public static void SetStaticValueUsingVisibilityFlags (Type type, string propertyName, BindingFlags visibilityFlags, object value) => type.InvokeMember (propertyName, visibilityFlags | BindingFlags.Static | BindingFlags.SetProperty, null, null, new object [1] { value });


  //:   *** Возвращает значение свойства объекта по его имени.
  //: [arg-in] obj экземпляр объекта.
  //: [arg-in] propertyName имя свойства.
  //: [arg-in] visibilityFlags флаги доступности свойства.
  //: [exception_root]
  //: [exception] System.MissingFieldException Свойства с указанным именем не существует.
  //: [exception_end]
  //: [return] значение свойства.
  public static object GetInstanceValueUsingVisibilityFlags (object obj, string propertyName, BindingFlags visibilityFlags) => obj.GetType ().InvokeMember (propertyName, visibilityFlags | BindingFlags.Instance | BindingFlags.GetProperty, null, obj, new object [0]);


  //:   *** Присваивает значение свойству объекта.
  //: [arg-in] obj экземпляр объекта.
  //: [arg-in] propertyName имя свойства.
  //: [arg-in] visibilityFlags флаги доступности свойства.
  //: [arg-in] value значение свойства.
  //: [exception_root]
  //: [exception] System.MissingFieldException Свойства с указанным именем не существует.
  //: [exception_end]
  public static void SetInstanceValueUsingVisibilityFlags (object obj, string propertyName, BindingFlags visibilityFlags, object value) => obj.GetType ().InvokeMember (propertyName, visibilityFlags | BindingFlags.Instance | BindingFlags.SetProperty, null, obj, new object [1] { value });


  //:   %% Инициализатор типа.
  static XPropertyInfo ()
    {
      // This runs once, before the first call to any member of XPropertyInfo.
      Library.Access ();
    } /*cctor*/

  //# ■■■ : XPropertyInfo
} /*class XPropertyInfo*/
