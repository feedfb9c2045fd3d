namespace XHelpers;

//: *** Звуковые оповещения.
public class XSounds
{
  //: ■■■ : XSounds

  //:   *** Звуковое оповещение отсутствует.
  public static readonly XSound None = new ();

  //:   *** Звуковое оповещение по умолчанию.
  public static readonly XSound Default = new ();

  //:   *** Успешное выполнение или завершение операции.
  public static readonly XSound Success = new ();

  //:   *** Не успешное выполнение, завершение операции для внутренней обработки особыми случаями или ожидаемыми событиями,
  //:       остальную работу можно проигнорировать.
  public static readonly XSound NotSuccess = new ();

  //:   *** Сообщение информационного характера, не являющееся условием для внутренней обработки.
  public static readonly XSound Information = new ();

  //:   *** Ошибка (непредвиденная ситуация, ошибка пользователя или внутренняя обработка).
  public static readonly XSound Error = new ();

  //:   *** Предупреждение.
  public static readonly XSound Warning = new ();

  //:   *** Восклицание.
  public static readonly XSound Exclamation = new ();

  //:   *** Запрос информации у пользователя.
  public static readonly XSound Question = new ();

  //:   *** Недоступность действия.
  public static readonly XSound Disabled = new ();

  //:   # ■■■ : XSounds

  //:   ■■■ : Private members

  //:     *** Макет последовательности звуковых сигналов.
  internal static readonly BeepsLayout[] DefaultBeepsLayouts
    = new BeepsLayout []
      {
        new BeepsLayout (Success, new double[] { 1, 1, 2, 1 }),
        new BeepsLayout (NotSuccess, new double[] { .5, 3 }),
        new BeepsLayout (Information, new double[] { 1, 1 }),
        new BeepsLayout (Error, new double[] { 2, 2 }),
        new BeepsLayout (Warning, new double[] { 1, 1 }),
        new BeepsLayout (Exclamation, new double[] { 1, 1 }),
        new BeepsLayout (Question, new double[] { 1, 1 }),
        new BeepsLayout (Disabled, new double[] { 2, 1 })
      };


  //:   %% Инициализатор типа.
  static XSounds ()
    {
      // The static field initializers run in textual order before this body. DefaultBeepsLayouts
      // is declared after the sounds it refers to, so moving it above them would put null into the
      // layouts. None and Default have no entry in this table.
      Library.Access ();
    } /*cctor*/

  //# ■■■ : Private members

  //# ■■■ : XSounds
} /*class XSounds*/


//: *** Макет последовательности звуковых сигналов.
internal class BeepsLayout
{
  //: ■■■ : BeepsLayout

  //:   %% Конструктор.
  //: [arg-in] sound звуковое оповещение
  //: [arg-in] beeps временные интервалы в последовательности звуковых сигналов
  public BeepsLayout (XSound sound, double[] beeps)
    {
      // The same XSound instance can appear in more than one layout; nothing here enforces
      // uniqueness.
      Sound = sound;
      // The array is stored by reference. readonly protects only the field, so anyone holding the
      // array can still change its intervals.
      Beeps = beeps;
    } /*ctor*/


  //:   *** Звуковое оповещение, которое проигрывается по этой модели.
  public readonly XSound Sound;


  //:   *** Временные интервалы в последовательности звуковых сигналов.
  public readonly double[] Beeps;

  //# ■■■ : BeepsLayout
} /*class BeepsLayout*/
