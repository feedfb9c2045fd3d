using System.Text;

namespace XHelpers;

//: *** Хелпер-класс генерации текста.
public static class XTextBuilder
{
  //: ■■■ : XTextBuilder

  //:   *** Добавляет перевод строки в строковый построитель, если он не пустой.
  //: [arg-in_out] sb построитель строки (на стороне вызова созданный new).
  public static void AppendLine (StringBuilder sb)
    {
      // An empty builder gets nothing, so the first line never starts with a line break.
      if (sb.Length != 0)
        sb.AppendLine ();
    } /*AppendLine*/


  //:   *** Добавляет строку в строковый построитель, если объект не пустой,
  //:       иначе добавляет только указанную строку.
  //: [arg-in_out] sb построитель строки (на стороне вызова созданный new).
  //: [arg-in] str строка.
  public static void AppendLine (StringBuilder sb, string str) => AppendLine (sb, false, str);


  //:   *** Добавляет строку в строковый построитель, если объект не пустой, 
  //:       иначе добавляет только указанную строку,
  //:       и при указании добавляет пустую строку в начале.
  //: [arg-in_out] sb построитель строки (на стороне вызова созданный new).
  //: [arg-in] separate true, чтобы добавить пустую строку в начале, если объект не пустой.
  //: [arg-in] str строка.
  public static void AppendLine (StringBuilder sb, bool separate, string str)
    {
      // Worked example: sb "a", separate true, str "b" gives "a", newline, newline, "b". With an
      // empty sb the result is just "b", whatever separate is.
      if (sb.Length != 0)
        {
          AppendLine (sb);
          // The first AppendLine already made sb non-empty, so this second call always adds the
          // blank line.
          if (separate)
            AppendLine (sb);
        }
      // str is appended without a trailing line break. A null str appends nothing.
      sb.Append (str);
    } /*AppendLine*/


  //:   *** Добавляет строку в строковый построитель, если объект не пустой, 
  //:       иначе добавляет только указанную строку,
  //:       созданную по указанному шаблону.
  //: [arg-in_out] sb построитель строки (на стороне вызова созданный new).
  //: [arg-in] format шаблон строки.
  //: [arg-in] parameters параметры шаблона.
  public static void AppendLine (StringBuilder sb, string format, params object [] parameters) => AppendLine (sb, false, format, parameters);


  //:   *** Добавляет строку в строковый построитель, если объект не пустой, 
  //:       иначе добавляет только указанную строку,
  //:       созданную по указанному шаблону,
  //:       и при указании добавляет пустую строку в начале.
  //: [arg-in_out] sb построитель строки (на стороне вызова созданный new).
  //: [arg-in] separate true, чтобы добавить пустую строку в начале, если объект не пустой.
  //: [arg-in] format шаблон строки.
  //: [arg-in] parameters параметры шаблона.
  //: [exception_group] Любые исключения при оформлении шаблона.
  public static void AppendLine (StringBuilder sb, bool separate, string format, params object [] parameters) => AppendLine (sb, separate, string.Format (format, parameters));


  //:   *** Объединяет строки с разделением переносом строк.
  //: [arg-in] strings строки.
  //: [rdesc] результирующая строка.
  public static string CombineLines (params string [] strings) => CombineLines (false, strings);


  //:   *** Объединяет строки с разделением переносом строк,
  //:       и при указании разделяет их пустой строкой.
  //: [arg-in] separate true, чтобы разделитель был пустой строкой.
  //: [arg-in] strings строки.
  //: [rdesc] результирующая строка.
  public static string CombineLines (bool separate, params string [] strings)
    {
      // An empty first string leaves sb empty, so the next string gets no separator. For example,
      // CombineLines("", "b") gives "b", while CombineLines("a", "", "b") gives "a", newline,
      // newline, "b".
      StringBuilder sb = new ();
      foreach (var item in strings)
        AppendLine (sb, separate, item);
      // An empty array gives an empty string.
      return sb.ToString ();
    } /*CombineLines*/


  //:   %% Инициализатор типа.
  static XTextBuilder ()
    {
      // This runs once, before the first call to any member of XTextBuilder.
      Library.Access ();
    } /*cctor*/

  //# ■■■ : XTextBuilder
} /*class XTextBuilder*/
