using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace XHelpers;

//: *** Хелпер-класс потоков выполнения.
public static class XThread
{
  //: ■■■ : XThread

  //:   *** Создает и запускает поток выполнения операции.
  //: [arg-in] operation операция
  public static void Start (Action operation) => Start (null, operation);


  //:   *** Создает и запускает поток выполнения операции.
  //: [arg-in] priority приоритет потока выполнения
  //: [arg-in] operation операция
  public static void Start ([Optional] ThreadPriority? priority, Action operation) => Start (priority, false, operation);


  //:   *** Создает и запускает поток выполнения операции.
  //: [arg-in] inheritCurrentCulture true, если поток наследует культуру текущего потока
  //: [arg-in] operation операция
  public static void Start (bool inheritCurrentCulture, Action operation) => Start (inheritCurrentCulture, false, operation);


  //:   *** Создает и запускает поток выполнения операции.
  //: [arg-in] inheritCurrentCulture true, если поток наследует культуру текущего потока
  //: [arg-in] inheritCurrentUICulture true, если поток наследует UI-культуру текущего потока
  //: [arg-in] operation операция
  public static void Start (bool inheritCurrentCulture, bool inheritCurrentUICulture, Action operation) => Start (null, inheritCurrentCulture, inheritCurrentUICulture, operation);


  //:   *** Создает и запускает поток выполнения операции.
  //: [arg-in] priority приоритет потока выполнения
  //: [arg-in] inheritCurrentCulture true, если поток наследует культуру текущего потока
  //: [arg-in] operation операция
  public static void Start ([Optional] ThreadPriority? priority, bool inheritCurrentCulture, Action operation) => Start (priority, inheritCurrentCulture, false, operation);


  //:   *** Создает и запускает поток выполнения операции.
  //: [arg-in] priority приоритет потока выполнения
  //: [arg-in] inheritCurrentCulture true, если поток наследует культуру текущего потока
  //: [arg-in] inheritCurrentUICulture true, если поток наследует UI-культуру текущего потока
  //: [arg-in] operation операция
  public static void Start ([Optional] ThreadPriority? priority, bool inheritCurrentCulture, bool inheritCurrentUICulture, Action operation) => StartEx (priority, inheritCurrentCulture, inheritCurrentUICulture, operation);


  //:   *** Создает и запускает поток выполнения операции, наследующий культуры текущего потока.
  //: [arg-in] operation операция
  public static void StartWithInheritedCultures (Action operation) => StartWithInheritedCultures (null, operation);


  //:   *** Создает и запускает поток выполнения операции, наследующий культуры текущего потока.
  //: [arg-in] priority приоритет потока выполнения
  //: [arg-in] operation операция
  public static void StartWithInheritedCultures ([Optional] ThreadPriority? priority, Action operation) => Start (priority, true, true, operation);


  //:   *** Бесконечно приостанавливает выполнение текущего потока.
  public static void HangExecution () => Thread.Sleep (Timeout.Infinite);


  //:   %% Инициализатор типа.
  static XThread ()
    { Library.Access ();
    } /* cctor */
  

  //:   %% Создает и запускает поток выполнения операции.
  //: [arg-in] priority приоритет потока выполнения
  //: [arg-in] inheritCurrentCulture true, если поток наследует культуру текущего потока
  //: [arg-in] inheritCurrentUICulture true, если поток наследует UI-культуру текущего потока
  //: [arg-in] operation операция
  private static  void StartEx (ThreadPriority? priority, bool inheritCurrentCulture, bool inheritCurrentUICulture, Action operation)
    {
      // A null priority means Normal. The thread is created as a foreground thread, so the process
      // does not exit while the operation is still running.
      Thread thread = new Thread (operation.Invoke)
        { Priority = priority ?? ThreadPriority.Normal
        };
      // When the cultures are not inherited, the new thread starts with the process default
      // culture, not the caller's culture. The cultures are assigned before Start, so the
      // operation never sees the default first.
      if (inheritCurrentCulture)
        thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
      if (inheritCurrentUICulture)
        thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
      Thread.MemoryBarrier ();
      // The Thread object is not returned, so callers cannot join it or change it after it starts.
      thread.Start ();
    } /* StartEx */

  //# ■■■ : XThread
} /* class XThread */
