using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace XHelpers;

//: *** Хелпер-класс вызовов платформо-зависимого кода.
//: [para] *** Загружает сборку XHelpers.PAccess и передает вызовы ее классу UnsafeHelpers.
internal static class UnsafeHelpers
{
  //: ■■■ : UnsafeHelpers

  //:   *** Тип UnsafeHelpers платформо-зависимой сборки.
  private static readonly Type _UnsafeHelpersClass_;


  //:   *** Открыть доступ.
  public static void Access () { }


  //:   %% Инициализатор типа.
  static UnsafeHelpers ()
    { //:   ① Найти платформо-зависимую сборку среди загруженных или загрузить ее:
      // The loaded assemblies are searched first. The loop keeps the first one whose simple name
      // matches, and the explicit load below runs only when none matched.
      Assembly? pinvoke = null;
      foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies ())
        if (assembly.GetName ().Name == "XHelpers.PAccess")
          { pinvoke = assembly;
            break;
          }
      // The ??= runs the strong-named load only when the scan found nothing. FileNotFoundException
      // and FileLoadException both derive from IOException, so either one falls back to a load by
      // simple name. Any other exception, or a failing fallback, escapes the type initializer and
      // leaves UnsafeHelpers unusable for the rest of the process.
      try { pinvoke ??= Assembly.Load ("XHelpers.PAccess, Version=0.0.0.0, Culture=neutral, PublicKeyToken=c475c4a794479202"); }
      catch (System.IO.IOException) { pinvoke = Assembly.Load ("XHelpers.PAccess"); } // сборка без строгого имени рядом с программой

      //:   ② Найти тип UnsafeHelpers платформо-зависимой сборки:
      _UnsafeHelpersClass_ = pinvoke.GetType ("XHelpers.UnsafeHelpers", throwOnError: true);

      //:   ③ Инициализировать класс платформо-зависимой сборки:
      XMethodInfo.InvokeStaticMethod (_UnsafeHelpersClass_, nameof (Access));
    } /* cctor */
    

  //:   %% Выполнить статический метод класса платформо-зависимой сборки.
  //: [arg-in] methodName имя метода
  //: [arg-in] parameters параметры
  private static object? Invoke (string methodName, params object?[] parameters) => XMethodInfo.InvokeStaticMethod (_UnsafeHelpersClass_, methodName, parameters);

  //# ■■■ : UnsafeHelpers
} /* class UnsafeHelpers */


//: *** Вызовы Win32 API.
internal static class Win32
{
  //: [output] STD_OUTPUT_HANDLE[]
  public const uint STD_OUTPUT_HANDLE    = 0xFFFFFFF5; 

  //: [output] MB_ICONERROR[]
  public const uint MB_ICONERROR         = 0x00000010; // Иконка ошибки

  //: [output] MB_YESNO[]
  public const uint MB_YESNO             = 0x00000004; // Отображать кнопки Да и Нет

  //: [output] MB_OK[]
  public const uint MB_OK                = 0x00000000; // Отображать кнопку ОК

  //: [output] MB_SYSTEMMODAL[]
  public const uint MB_SYSTEMMODAL       = 0x00001000; // Окно сообщения поверх остальных окон

  //: [output] IDYES[]
  public const uint IDYES                = 0x00000006; // Нажата кнопка Да


  //: [output] INVALID_HANDLE_VALUE[]
  public static readonly      nint INVALID_HANDLE_VALUE             = (nint)(-1);
  /// <summary>
  /// This is a Win32 cursor identifier passed to LoadCursor as ipCursorId. It stands in for a
  /// resource name pointer, which is why it is typed nint.
  /// </summary>
  public static readonly      nint IDC_WAIT                         = (nint)32514;


  //: [output] MessageBox[]
  [DllImport ("User32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
  public static extern int MessageBox (nint hWnd, string strText, string strCaption, uint uType);


  //: [output] LoadCursor[]
  [DllImport ("User32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
  public static extern nint LoadCursor (nint hInstance, nint ipCursorId);


  //: [output] SetCursor[]
  [DllImport ("User32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
  public static extern nint SetCursor (nint hCursor);


  //: [output] GetStdHandle[]
  [DllImport ("Kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
  public static extern nint GetStdHandle (uint uStdHandle);
} /* class Win32 */
