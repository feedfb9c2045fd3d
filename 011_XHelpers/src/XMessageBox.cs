using System;
using System.Diagnostics;
using System.Reflection;

namespace XHelpers;

//: *** Настройки трассировки.
[AttributeUsage (AttributeTargets.Assembly)]
public sealed class XTraceConfigurationAttribute : Attribute
{
  //: ■■■ : XTraceConfigurationAttribute

  //# ■■■ : XTraceConfigurationAttribute
} /*class XTraceConfigurationAttribute*/


//: *** Хелпер-класс трассировщика.
[XSyncOnlyDisposable]
public class XTrace : XDisposable
{
  //: ■■■ : XTrace

  //:   @@@ : Tracer
  //:   *** Внутренний экземпляр средства трассировки.
  internal static Tracer Tracer = new Tracer (false);


  //: # ■■■ : Lifetime management

  //:   *** Создает блок трассировки с указанным именем.
  //: [arg-in] blockName имя блока трассировки
  //: [code_example]
  //:   using (XTrace b = new XTrace ("GetFactories")) {
  //:     XTrace.PrintFormatted ("Returned {0} factories for location \"{1}\"", ss.Length, objectLocation);
  //:   }
  //: [/code_example]
  //: [see_also] PrintFormatted
  public XTrace (string blockName)
  {
    // Tracing is decided by the assembly whose code called this constructor, not by this library.
    // When that assembly is not configured, _BlockTracer_ stays null and the block writes nothing.
    // A caller inlined by the JIT into another assembly's method can report that other assembly
    // instead.
    if (XAssembly.IsConfiguredForTrace (Assembly.GetCallingAssembly ()))
      _BlockTracer_ = new (false, blockName);
    // This is called in every constructor after _BlockTracer_ has been assigned or left null,
    // whether or not tracing is configured.
    ValidateDisposable ();
  } /*XTrace*/


  //:   *** Создает блок трассировки с указанным форматом имени в соответствии с объекту индикации строк.
  //: [arg-in] blockNameFmt формат имени блока трассировки в соответствии с объекту индикации строк
  //: [arg-in] parameters набор параметров, используемых объекту индикации строк при формировании имени
  //: [code_example]
  //:   using (XTrace b = new XTrace ("Method {0}::{1}:{2}", "XHelpers.Collections", "XMap", method.Name)) {
  //:     ...
  //:   }
  //: [/code_example]
  //: [see_also] PrintFormatted PrintFormattedInformation PrintFormattedWarning PrintFormattedError
  //: [see_also] PrintFormattedOperation PrintFormattedDetails PrintFormattedDetailsInformation
  //: [see_also] PrintFormattedDetailsWarning PrintFormattedDetailsError
  public XTrace (string blockNameFmt, params object[] parameters)
  {
    // The name format and its parameters reach BlockTracer only when the caller's assembly is
    // configured for trace; otherwise they are ignored.
    if (XAssembly.IsConfiguredForTrace (Assembly.GetCallingAssembly ()))
      _BlockTracer_ = new (false, blockNameFmt, parameters);
    ValidateDisposable ();
  } /*XTrace*/


  //:   *** Создает блок трассировки для указанного метода.
  //: [arg-in] method метод
  public XTrace (MethodBase method)
  {
    // This follows the same per-caller rule as the other constructors; the method is passed on
    // only when tracing is enabled.
    if (XAssembly.IsConfiguredForTrace (Assembly.GetCallingAssembly ()))
      _BlockTracer_ = new (false, method);
    ValidateDisposable ();
  } /*XTrace*/

  //:   @ BlockTracer _BlockTracer_
  //:   *** Трассировщик блоков.
  private BlockTracer _BlockTracer_;

  //# ■■■ : Lifetime management


  //:   ■■■ : Tracing
  //:     *** Записывает заданное сообщение.
  //: [arg-in] message сообщение
  //: [see_also] PrintWrite PrintWriteLine PrintInformation PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrint DetailedPrintOperation
  [Conditional ("TRACE")] public static void Print (string message) => Tracer.Print (message);


  //:   *** Записывает объект в соответствии с его форматом, преобразованным в строку.
  //: [arg-in] messageFmt формат сообщения
  //: [arg-in] parameters набор параметров, используемых при формировании сообщения
  //: [see_also] PrintWrite PrintWriteLine PrintInformation PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrint DetailedPrintOperation
  [Conditional ("TRACE")] public static void Print (string messageFmt, params object[] parameters) => Tracer.Print (messageFmt, parameters);


  //:   *** Записывает в трассировку объект с указанным значеним заданной категории.
  //: [arg-in] obj объект, записываемый в трассировку
  //: [seealso] Print Print Print PrintInformation PrintWarning PrintError PrintOperation DetailedPrint DetailedPrintOperation
  [Conditional ("TRACE")] public static void Print (object obj) => Tracer.Print (obj);


  //:   *** Записывает заданное сообщение заданной категории.
  //: [arg-in] messageCategory категория сообщения
  //: [arg-in] message сообщение
  //: [see_also] PrintWrite PrintWriteLine PrintInformation PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrint DetailedPrintOperation
  [Conditional ("TRACE")] public static void Print (XTraceMessageCategory messageCategory, string message) => Tracer.Print (messageCategory, message);


  //:   *** Записывает сообщение в соответствии с его форматом, преобразованным в строку, заданной категории.
  //: [arg-in] messageCategory категория сообщения
  //: [arg-in] messageFmt формат сообщения в соответствии с object.ToString()
  //: [arg-in] parameters набор параметров, используемых при формировании сообщения
  //: [see_also] PrintWrite PrintWriteLine PrintInformation PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrint DetailedPrintOperation
  [Conditional ("TRACE")] public static void Print (XTraceMessageCategory messageCategory, string messageFmt, params object[] parameters) => Tracer.Print (messageCategory, messageFmt, parameters);


  //:   *** Записывает заданное сообщение соответствующей категории.
  //: [arg-in] message сообщение
  //: [see_also] Print PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrintInformation DetailedPrintOperation
  [Conditional ("TRACE")] public static void PrintInformation (string message) => Tracer.PrintInformation (message);


  //:   *** Записывает сообщение в соответствии с его форматом, преобразованным в строку,
  //:       в соответствии с объекту значения с объекту индикации строк.
  //: [arg-in] messageFmt формат сообщения
  //: [arg-in] parameters набор параметров, используемых при формировании сообщения
  //: [see_also] Print PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrintInformation DetailedPrintOperation
  [Conditional ("TRACE")] public static void PrintInformation (string messageFmt, params object[] parameters) => Tracer.PrintInformation (messageFmt, parameters);


  //:   *** Записывает заданное предупреждение.
  //: [arg-in] message предупреждение
  //: [see_also] Print PrintInformation PrintError PrintOperation
  //: [see_also] DetailedPrintWarning DetailedPrintOperation
  [Conditional ("TRACE")] public static void PrintWarning (string message) => Tracer.PrintWarning (message);


  //:   *** Записывает предупреждение в соответствии с его форматом, преобразованным в строку.
  //: [arg-in] messageFmt формат в соответствии с ToObject
  //: [arg-in] parameters набор параметров, используемых при формировании сообщения
  //: [see_also] Print PrintInformation PrintError PrintOperation
  //: [see_also] DetailedPrintWarning DetailedPrintOperation
  [Conditional ("TRACE")] public static void PrintWarning (string messageFmt, params object[] parameters) => Tracer.PrintWarning (messageFmt, parameters);


  //:   *** Записывает заданное сообщение об ошибке.
  //: [arg-in] message сообщение об ошибке
  //: [see_also] Print PrintInformation PrintWarning PrintOperation
  //: [see_also] DetailedPrintError DetailedPrintOperation
  [Conditional ("TRACE")] public static void PrintError (string message) => Tracer.PrintError (message);


  //:   *** Записывает сообщение об ошибке в соответствии с его форматом, преобразованным в строку.
  //: [arg-in] messageFmt формат сообщения
  //: [arg-in] parameters набор параметров, используемых при формировании сообщения
  //: [see_also] Print PrintInformation PrintWarning PrintOperation
  //: [see_also] DetailedPrintError DetailedPrintOperation
  [Conditional ("TRACE")] public static void PrintError (string messageFmt, params object[] parameters) => Tracer.PrintError (messageFmt, parameters);


  //:   *** Записывает в трассировку сообщение об исключении, возникшем при выполнении операции.
  //: [arg-in] e исключение
  //: [see_also] Print PrintInformation PrintWarning PrintOperation
  //: [see_also] DetailedPrintError DetailedPrintOperation
  [Conditional ("TRACE")] public static void PrintError (Exception e) => Tracer.PrintError (e);


  //:   *** Записывает заданное сообщение об операции.
  //: [arg-in] message сообщение об операции
  //: [see_also] Print PrintInformation PrintWarning PrintError
  //: [see_also] DetailedPrintOperation
  [Conditional ("TRACE")] public static void PrintOperation (string message) => Tracer.PrintOperation (message);


  //:   *** Записывает сообщение об операции в соответствии с его форматом, преобразованным в строку.
  //: [arg-in] messageFmt формат сообщения
  //: [arg-in] parameters набор параметров, используемых при формировании сообщения
  //: [see_also] Print PrintInformation PrintWarning PrintError
  //: [see_also] DetailedPrintOperation
  [Conditional ("TRACE")] public static void PrintOperation (string messageFmt, params object[] parameters) => Tracer.PrintOperation (messageFmt, parameters);


  //:   *** Записывает сообщение об операции в заданную категорию.
  //: [arg-in] informationCategory категория трассировки
  //: [arg-in] message сообщение
  //: [see_also] Print PrintInformation PrintWarning PrintError
  //: [see_also] DetailedPrintOperation
  [Conditional ("TRACE")] public static void PrintOperation (bool informationCategory, string message) => Tracer.PrintOperation (informationCategory, message);


  //:   *** Записывает сообщение об операции в соответствии с его форматом, преобразованным в строку, заданной категории.
  //: [arg-in] informationCategory категория трассировки
  //: [arg-in] messageFmt формат сообщения
  //: [arg-in] parameters набор параметров, используемых при формировании сообщения
  //: [see_also] Print PrintInformation PrintWarning PrintError
  //: [see_also] DetailedPrintOperation
  [Conditional ("TRACE")] public static void PrintOperation (bool informationCategory, string messageFmt, params object[] parameters) => Tracer.PrintOperation (informationCategory, messageFmt, parameters);


  //:   *** Записывает в трассировку подробную запись с указанием категории по умолчанию.
  //: [arg-in] caption заголовок записи
  //: [arg-in] details подробное описание
  //: [see_also] Print PrintInformation PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrintInformation DetailedPrintWarning DetailedPrintError DetailedPrintOperation
  [Conditional ("TRACE")] public static void DetailedPrint (string caption, string details) => Tracer.DetailedPrint (caption, details);


  //:   *** Записывает подробную запись с указанием категории по умолчанию в соответствии с его форматом, 
  //:       преобразованным в строку.
  //: [arg-in] caption заголовок записи
  //: [arg-in] detailsFmt формат подробного описания
  //: [arg-in] parameters набор параметров, используемых при формировании подробного описания
  //: [see_also] Print PrintInformation PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrintInformation DetailedPrintWarning DetailedPrintError DetailedPrintOperation
  [Conditional ("TRACE")] public static void DetailedPrint (string caption, string detailsFmt, params object[] parameters) => Tracer.DetailedPrint (caption, detailsFmt, parameters);


  //:   *** Записывает подробное описание в трассировку с указанием заданной категории.
  //: [arg-in] messageCategory категория записи
  //: [arg-in] caption заголовок записи
  //: [arg-in] details подробное описание
  //: [see_also] Print PrintInformation PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrintInformation DetailedPrintWarning DetailedPrintError DetailedPrintOperation
  [Conditional ("TRACE")] public static void DetailedPrint (XTraceMessageCategory messageCategory, string caption, string details) => Tracer.DetailedPrint (messageCategory, caption, details);


  //:   *** Записывает подробное описание в трассировку с указанием заданной категории в соответствии с его форматом, 
  //:       преобразованным в строку.
  //: [arg-in] messageCategory категория записи
  //: [arg-in] caption заголовок записи
  //: [arg-in] detailsFmt формат подробного описания
  //: [arg-in] parameters набор параметров, используемых при формировании подробного описания
  //: [see_also] Print PrintInformation PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrintInformation DetailedPrintWarning DetailedPrintError DetailedPrintOperation
  [Conditional ("TRACE")] public static void DetailedPrint (XTraceMessageCategory messageCategory, string caption, string detailsFmt, params object[] parameters) => Tracer.DetailedPrint (messageCategory, caption, detailsFmt, parameters);


  //:   *** Записывает в трассировку подробные сведения с указанием соответствующей категории.
  //: [arg-in] caption заголовок записи
  //: [arg-in] details подробное описание
  //: [see_also] Print PrintInformation PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrint DetailedPrintWarning DetailedPrintError DetailedPrintOperation
  [Conditional ("TRACE")] public static void DetailedPrintInformation (string caption, string details) => Tracer.DetailedPrintInformation (caption, details);


  //:   *** Записывает подробные сведения с указанием соответствующей категории в соответствии с его форматом, 
  //:       преобразованным в строку.
  //: [arg-in] caption заголовок сведений
  //: [arg-in] detailsFmt формат подробного описания
  //: [arg-in] parameters набор параметров, используемых при формировании подробного описания
  //: [see_also] Print PrintInformation PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrint DetailedPrintWarning DetailedPrintError DetailedPrintOperation
  [Conditional ("TRACE")] public static void DetailedPrintInformation (string caption, string detailsFmt, params object[] parameters) => Tracer.DetailedPrintInformation (caption, detailsFmt, parameters);


  //:   *** Записывает подробное предупреждение с указанием соответствующей категории.
  //: [arg-in] caption заголовок предупреждения
  //: [arg-in] details подробное описание
  //: [see_also] Print PrintInformation PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrint DetailedPrintInformation DetailedPrintError DetailedPrintOperation
  [Conditional ("TRACE")] public static void DetailedPrintWarning (string caption, string details) => Tracer.DetailedPrintWarning (caption, details);


  //:   *** Записывает подробное предупреждение с указанием соответствующей категории в соответствии с его форматом, 
  //:       преобразованным в строку.
  //: [arg-in] caption заголовок предупреждения
  //: [arg-in] detailsFmt формат подробного описания
  //: [arg-in] parameters набор параметров, используемых при формировании подробного описания
  //: [see_also] Print PrintInformation PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrint DetailedPrintInformation DetailedPrintError DetailedPrintOperation
  [Conditional ("TRACE")] public static void DetailedPrintWarning (string caption, string detailsFmt, params object[] parameters) => Tracer.DetailedPrintWarning (caption, detailsFmt, parameters);


  //:   *** Записывает в трассировку подробное описание ошибки с указанием соответствующей категории.
  //: [arg-in] caption заголовок записи
  //: [arg-in] details подробное описание
  //: [see_also] Print PrintInformation PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrint DetailedPrintInformation DetailedPrintWarning DetailedPrintOperation
  [Conditional ("TRACE")] public static void DetailedPrintError (string caption, string details) => Tracer.DetailedPrintError (caption, details);


  //:   *** Записывает подробное описание ошибки с указанием соответствующей категории в соответствии с его форматом, преобразованным в строку.
  //: [arg-in] caption заголовок записи
  //: [arg-in] detailsFmt формат подробного описания
  //: [arg-in] parameters набор параметров, используемых при формировании подробного описания
  //: [see_also] Print PrintInformation PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrint DetailedPrintInformation DetailedPrintWarning DetailedPrintOperation
  [Conditional ("TRACE")] public static void DetailedPrintError (string caption, string detailsFmt, params object[] parameters) => Tracer.DetailedPrintError (caption, detailsFmt, parameters);


  //:   *** Записывает в трассировку подробное описание исключения заданной категории.
  //: [arg-in] messageCategory категория записи
  //: [arg-in] caption заголовок записи
  //: [arg-in] e исключение
  //: [see_also] Print PrintInformation PrintWarning PrintError PrintOperation
  //: [see_also] DetailedPrint DetailedPrintInformation DetailedPrintWarning DetailedPrintOperation
  [Conditional ("TRACE")] public static void DetailedPrintError (XTraceMessageCategory messageCategory, string caption, Exception e) => Tracer.DetailedPrintError (messageCategory, caption, e);

  //:   # ■■■ : Tracing


  //: # ■■■ : Resource management

  //:   %% Освобождает ресурсы трассировщика блоков. Должен вызываться только синхронно (метод замещения класса).
  //: [arg-in] synchronous true, если вызов синхронный
  protected override void OnDispose (bool synchronous)
  {
    // A dispose with synchronous false raises an exception. An XTrace block must be ended by an
    // explicit Dispose, normally through a using statement, on the path that created it.
    if (!synchronous) throw XInvOpExceptionCreation.ObjectMustBeDisposedSynchronously (this);
    // _BlockTracer_ is passed even when it is null, which happens when tracing was not configured
    // for the caller.
    BlockTracer.Dispose (_BlockTracer_);
  } /*OnDispose*/

  //# ■■■ : Resource management


  //:   %% Инициализатор типа.
  static XTrace ()
    {
      // Static field initializers run before this body, so Tracer already exists when
      // Library.Access is called.
      Library.Access ();
    } /*cctor*/

  //# ■■■ : XTrace
} /*class XTrace*/
