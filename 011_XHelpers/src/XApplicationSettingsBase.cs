/*
 * Serves as a base for settings classes whose typed properties read through GetValue and write
 * through SetValue. A read returns either the stored settings value or the value parsed from the
 * property's DefaultSettingValueAttribute string. Constructor first runs the derived ProbeValues
 * in default mode. Unless defaults are requested, it then runs ProbeValues again reading stored
 * values. If that stored-value pass fails, the exception is kept in InitializationException and
 * reads switch back to defaults.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace XHelpers
{
  public class XApplicationSettingsBase : ApplicationSettingsBase
  {
    private enum ValueSource
    {
      Default,
      Storage,
      Field
    }


    private Boolean _ReadActualValues_;
    private Exception _InitializationException_;

    static XApplicationSettingsBase()
    {
      Library.Access();
    }

    public Exception InitializationException
    {
      get { return _InitializationException_; }
    }


    /// <summary>
    /// In stored-value mode a non-null stored value is cast to T. A null stored value, or default
    /// mode, falls through to the attribute default. A property without that attribute yields
    /// default(T).
    /// </summary>
    public T GetValue<T>(MethodBase getMethod)
    {
      if (_ReadActualValues_) {
        var name = XPropertyInfo.ExtractNameByGetMethod(getMethod);

        var ret = this[name];
        if (ret != null) return (T)ret;
      }

      var valueString = GetDefaultValueString(getMethod);
      return valueString == null ? default(T) : (T)Parse<T>(getMethod, valueString);
    }

    public void SetValue(MethodBase setMethod, Object value)
    {
      this[XPropertyInfo.ExtractNameBySetMethod(setMethod)] = value;
    }

    /// <summary>
    /// An empty sink. NoInlining keeps the runtime from inlining calls to it away.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ProbeValue(Object value)
    {
    }


    protected virtual Type ActualType
    {
      get { throw new NotSupportedException(); }
    }

    protected virtual void ProbeValues()
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// The first default-mode pass lets any exception escape, so broken defaults fail construction.
    /// If the stored-value pass then fails, the second Prepare(true) sets reads back to defaults.
    /// </summary>
    protected void Constructor(Boolean useDefaultValues)
    {
      Prepare(true);
      if (!useDefaultValues)
      if (!Prepare(false))
      Prepare(true);
    }


    private Boolean Prepare(Boolean useDefaultValues)
    {
      _ReadActualValues_ = !useDefaultValues;
      try {
        ProbeValues();
      }
      catch (Exception e) {
        // Only a stored-value pass records its failure; in default mode the exception propagates
        // to the caller.
        if (useDefaultValues) throw;

        _InitializationException_ = e;
        return false;
      }

      return true;
    }


    private String GetDefaultValueString(MethodBase getMethod)
    {
      var            name     = XPropertyInfo.ExtractNameByGetMethod(getMethod);
      var            property = ActualType.GetProperty(name);
      var            attrs    = property.GetCustomAttributes(typeof(DefaultSettingValueAttribute), false);
      const String   fmt1     = "Ambigous default value of application settings property: \"{0}\".";
      // More than one DefaultSettingValueAttribute on a property is an error rather than a choice
      // between them.
      if (attrs.Length > 1) throw new XOperationFailedException(String.Format(fmt1, name));
      return attrs.Length > 0 ? ((DefaultSettingValueAttribute)attrs[0]).Value : null;
    }


    /// <summary>
    /// Strings pass through, enums use Enum.Parse, and any other type needs a public static
    /// Parse(String). For example, Int32 with "42" calls Int32.Parse and yields 42.
    /// </summary>
    private static Object Parse<T>(MethodBase getMethod, String valueString)
    {
      if (typeof(T) == typeof(String)) return valueString;
      if (typeof(T).IsEnum) return Enum.Parse(typeof(T), valueString);

      var method = typeof(T).GetMethod("Parse",
        BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, null, new Type[] { typeof(String) },
        null);

      if (method == null)
        throw new XOperationFailedException(
          String.Format(
            "Necessary static method \"Parse\" of type \"{0}\" is not found.\r\n(Application settings property: \"{1}\".)",
            typeof(T), XPropertyInfo.ExtractNameByGetMethod(getMethod)));

      return method.Invoke(null, new Object[] { valueString });
    }
  }
}
