using System;
using System.Threading;

namespace XHelpers;

//: *** Хелпер-класс асинхронной операции.
public class XAsyncOperation
{
  //: ■■■ : XAsyncOperation

  //:   *** Состояние выполнения асинхронной операции
  public XAsyncOperationState State
    {
      // Every flag below (WasStarted, IsActive, IsFinished, ...) reads State once under this lock,
      // so each flag is consistent on its own. Two flags read one after the other may still see
      // different states.
      get { lock (this)
              { return _State_;
              }
          }
    } /* .State */


  //:   *** Начала выполнятся асинхронная операция
  public bool WasStarted => State != XAsyncOperationState.NotStarted;
   

  //:   *** Для состояний: Started, CancelationPending — Асинхронная операция находится в активном 
  //:       состоянии (ее выполнение начато и еще не завершено). Эта операция, возможно, 
  //:       еще не создала поток асинхронного исполнения.\
  //: [para]  *** Для остальных состояний — Асинхронная операция находится в пассивном состоянии
  //:       (ее выполнение еще не было начато или уже завершено). 
  public bool IsActive => XOps.IsOneOf ( State,
                                         XAsyncOperationState.Started, 
                                         XAsyncOperationState.CancellationPending );


  //:   *** Для состояний: Succeeded, Failed, Cancelled — Асинхронная операция находится в завершенном
  //:       состоянии (ее выполнение было завершено успешно, прервано по запросу
  //:       или вследствие исключения).\
  //: [para] *** Для остальных состояний — Асинхронная операция находится в не завершенном состоянии 
  //:       (ее выполнение не начато или пребывает в процессе выполнения). 
  public bool IsFinished => XOps.IsOneOf ( State,
                                           XAsyncOperationState.Succeeded,
                                           XAsyncOperationState.Failed,
                                           XAsyncOperationState.Cancelled );


  //:   *** Для состояния: CancellationPending — запрошено прерывание асинхронной операции,
  //:       которое еще не выполнено.\
  //: [para] *** Для остальных состояний — запрос прерывания отсутствует.
  public bool IsCancellationPending => State == XAsyncOperationState.CancellationPending; 


  //:   *** Для состояний: Succeeded — Асинхронная операция была выполнена успешно без исключений.
  public bool Succeeded => State == XAsyncOperationState.Succeeded;


  //:   *** Для состояний: Failed — Асинхронная операция была завершена исключением;
  //:       в поле: Error доступна информация об исключительной ситуации.
  public bool Failed => State == XAsyncOperationState.Failed;


  //:   *** Для состояний: Cancelled — Асинхронная операция была завершена после запроса прерывания.\
  //: [para] *** Для остальных состояний — Асинхронная операция не была прервана.
  public bool Cancelled => State == XAsyncOperationState.Cancelled;
  //: [[seealso Cancel()]]


  //:   *** Поток выполнения асинхронной операции
  //: [para] *** Если асинхронная операция не была начата, результат null.
  //: [seealso Priority]
  //: [seealso Start()]
  //: [seealso State]
  public Thread Thread
    {
      // This is null until DoOperation runs on the worker thread. It is never cleared, so after
      // completion it still refers to the last worker.
      get { lock (this)
              { return _Thread_;
              }
          }
    } /* .Thread */


  //:   *** Относительный приоритет потока выполнения асинхронной операции.
  //: [para] *** Если асинхронная операция активна (
  //:       @<term>IsActive</term>
  //:       = true), используется приоритет ее потока; иначе приоритет запоминается
  //:       и применяется при следующем запуске.
  //: [seealso State]
  public ThreadPriority Priority
    {
      // The lock is reentrant, so the nested State read in IsActive takes it again without
      // blocking. When the operation is inactive, the remembered value is returned, not the
      // priority of the finished thread.
      get { lock (this)
              return IsActive ? Thread.Priority : _InitialPriority_;
          }
      // Between Start and the worker's first step the state is still NotStarted. A value set then
      // goes into _InitialPriority_, which DoOperation reads under this same lock, so the value is
      // not lost.
      set { lock (this)
              if (IsActive)
                Thread.Priority = value;
              else
                _InitialPriority_ = value;
          }
    } /* .Priority */


  //:   *** Информация об исключении
  //: [para] *** Если асинхронная операция не завершена (@<term>IsFinished</term> == false), 
  //:       чтение свойства вызывает исключение. Если операция выполнена успешно ( 
  //:       @<term>State</term> == XAsyncOperationState.Succeeded) результат null, иначе объект, представляющий 
  //:       информацию об исключении.
  //: [seealso State]
  public Exception Error
    {
      // This throws until Finish has stored a terminal state. After Succeeded it returns null,
      // because Finish stores the null exception it was given.
      get { lock (this)
              { if (!IsFinished)
                  throw new InvalidOperationException ("Асинхронная операция не завершена.");
                return _Exception_;
              }
          }
    } /* .Error */
  //: [[seealso Wait()]]
  //: [[seealso Wait(Int32)]]
  //: [[seealso Wait(TimeSpan)]]


  //:   *** Обратный вызов, который выполняется после выполнения операции.
  private Action? FinishCallback
    { get { lock (this)
              { return _FinishCallback_;
              }
          }
      set { lock (this)
              { _FinishCallback_ = value;
              }
          }
    } /* .FinishCallback */

  //:   @ XAsyncOperationState _State_
  //:   *** Состояние выполнения асинхронной операции.
  private XAsyncOperationState _State_;


  //:   @ Action? _FinishCallback_
  //:   *** Обратный вызов, который выполняется после выполнения операции.
  private Action? _FinishCallback_;


  //:   @ Thread _Thread_
  //:   *** Поток для выполнения асинхронной операции.
  private Thread? _Thread_;


  //:   @ ManualResetEvent _StartedEvent_
  //:   *** Событие начала выполнения асинхронной операции.
  private volatile ManualResetEvent? _StartedEvent_;


  //:   @ ManualResetEvent _FinishedEvent_
  //:   *** Событие завершения выполнения асинхронной операции.
  private volatile ManualResetEvent? _FinishedEvent_;


  //:   @ Exception _Exception_
  //:   *** Исключение, которым завершилась операция.
  private Exception? _Exception_;


  //:   @ object _Operation_
  //:   *** Исходная операция.
  private object? _Operation_;


  //:   @ object[] _Parameters_
  //:   *** Набор параметров операции.
  private object[]? _Parameters_;


  //:   @ AsyncOperationDelegate _DoOperationCallback_
  //:   *** Функции, выполняющаяся операцией.
  private AsyncOperationDelegate? _DoOperationCallback_;


  //:   @ ThreadPriority _InitialPriority_
  //:   *** Приоритет, назначаемый потоку выполнения при запуске.
  private ThreadPriority _InitialPriority_ = ThreadPriority.Normal;


  //:   %% Конструктор.
  //: [arg-in] operation исходная операция.
  //: [code_example]
  //:   const int Num_Milliseconds = 0;
  //:   XAsyncOperation operation = new XAsyncOperation (() =>
  //:     { int numMilliseconds = Num_Milliseconds;
  //:       int quant = Math.Max (1, numMilliseconds / 10);
  //:       while (numMilliseconds > 0)
  //:         { int sleep = Math.Min (quant, numMilliseconds);
  //:           Thread.Sleep (sleep);
  //:           numMilliseconds -= sleep;
  //:         }
  //:     });
  //:   operation.Start ();  // Вызывается из главного потока
  //:   // Одновременно выполняется вычислительная сложная операция
  //:   operation.Wait ();
  //:   
  //:   const int Num_Milliseconds = 0;
  //:   XAsyncOperation operation = new XAsyncOperation ((paras) =>
  //:     { int numMilliseconds = (int) paras [0];
  //:       int quant = Math.Max (1, numMilliseconds / 10);
  //:       while (numMilliseconds > 0)
  //:         { int sleep = Math.Min (quant, numMilliseconds);
  //:           Thread.Sleep (sleep);
  //:           numMilliseconds -= sleep;
  //:         }
  //:     },
  //:     Num_Milliseconds);
  //:   operation.Start ();  // Вызывается из главного потока
  //:   // Одновременно выполняется вычислительная сложная операция
  //:   operation.Wait ();
  //: [/code_example]
  public XAsyncOperation (Action operation) => Prepare (operation);


  //:   *** Конструктор.
  //: [arg-in] operation исходная операция.
  //: [arg-in] parameters набор параметров, используемых при выполнении начатой операции.
  public XAsyncOperation (XMultiargDelegate operation, params object [] parameters) => Prepare (operation, parameters);


  //:   *** Начать эту операцию.
  //:   *** Метод возвращает управление вызывающей стороне после запуска выполнения операции, когда
  //:       @<term>IsActive</term> == true.
  //: [see_also] event BackgroundWorker.DoWork
  public void Start ()
    {
      // Start may be called again after the operation has finished. It throws only while a run is
      // Started or CancellationPending.
      lock (this)
        { if (IsActive)
            throw new InvalidOperationException ("Asyncronous operation is already active.");
          // State goes back to NotStarted so that WasStarted stays false until the worker itself
          // sets Started.
          _State_ = XAsyncOperationState.NotStarted;
          // Both events are reset before the new run. Otherwise Start and Wait would return at
          // once, because the previous run left the events set.
          _StartedEvent_.Reset ();
          _FinishedEvent_.Reset ();
          Thread.MemoryBarrier ();
          // The delegate instance is also passed as AsyncState, so EndOperation can call EndInvoke
          // on the same instance that began the call.
          _DoOperationCallback_ = DoOperation;
          _DoOperationCallback_.BeginInvoke (_Operation_, _Parameters_, EndOperation, _DoOperationCallback_);
        }
      // This waits outside the lock, because DoOperation must take lock(this) before it sets
      // Started and signals. Waiting inside the lock would deadlock. On return, IsActive is true
      // and Thread is not null.
      _StartedEvent_.WaitOne ();
    } /* .Start() */


  //:   *** Запросить прерывание операции, не ожидая ее полного завершения.
  public void Cancel () => Cancel (false);


  //:   *** Запросить прерывание операции и, при указании, ждать ее полного завершения.
  //: [arg-in] wait true, если вызывающая сторона ожидает полного завершения выполнения операции.
  public void Cancel (bool wait)
    {
      lock (this)
        { VerifyWasStarted ();
          // Cancel only marks the request; the operation keeps running until its own code checks
          // IsCancellationPending. A finished operation or a repeated request leaves State
          // unchanged.
          if (_State_ == XAsyncOperationState.Started)
            _State_ = XAsyncOperationState.CancellationPending;  
        }
      // This waits after the lock is released, because Finish needs the lock to publish the final
      // state.
      if (wait) Wait ();
    } /* .Cancel(bool) */


  //:   *** Заблокировать текущий поток до завершения этой операции.
  public void Wait ()
    {
      VerifyWasStarted ();
      // _FinishedEvent_ stays set until the next Start, so waiting on a finished operation returns
      // at once.
      _FinishedEvent_.WaitOne ();
    } /* .Wait() */


  //:   *** Заблокировать текущий поток до завершения этой операции, но не дольше указанного времени.
  //: [arg-in] timeout указанное время, в течение которого операция может оставаться в активном состоянии (@<term>IsActive</term>).
  public void Wait (TimeSpan timeout)
    {
      VerifyWasStarted ();
      // The WaitOne result is not returned, so a timeout ends the call silently. Callers check
      // IsFinished afterwards.
      _FinishedEvent_.WaitOne (timeout);
    } /* .Wait(TimeSpan) */


  //:   *** Заблокировать текущий поток до завершения этой операции, но не дольше указанного времени.
  //: [arg-in] millisecondsTimeout число миллисекунд, в течение которых операция может оставаться в активном состоянии 
  //:       (@<term>IsActive</term>).
  public void Wait (int millisecondsTimeout)
    {
      VerifyWasStarted ();
      // As above, a timeout of 0 just polls, and Timeout.Infinite (-1) behaves like Wait().
      // Callers tell timeout from completion by IsFinished.
      _FinishedEvent_.WaitOne (millisecondsTimeout);
    } /* .Wait(Int32) */


  //:   *** Проверка того, что операция была начата.
  //: [exception_root]
  //: [exception] InvalidOperationException Asyncronous operation was not started.
  //: [exception_end]
  private void VerifyWasStarted () { if (!WasStarted) throw new InvalidOperationException ("Asyncronous operation was not started."); }


  //:   %% Подготовить объекты для проведения операций.
  private void Prepare (object operation, params object[] parameters)
    { _Operation_ = operation;
      _Parameters_ = parameters;
      // The events are created once per instance and reused by every restart; Start resets them.
      _StartedEvent_ = new ManualResetEvent (false);
      _FinishedEvent_ = new ManualResetEvent (false);
    } /*Prepare*/


  //:   @ AsyncOperationDelegate(object) _DoOperation
  //:   *** Выполнять эту операцию.
  //: [arg-in] callback выполняемая операция.
  //: [arg-in] parameters параметры, используемые при выполнении асинхронной операции.
  private void DoOperation (object callback, object[] parameters)
    {
      // Thread, priority and Started are all set under the lock before _StartedEvent_ is set. A
      // caller released from Start therefore never sees NotStarted or a null Thread.
      lock (this)
        { _Thread_ = Thread.CurrentThread;
          _Thread_.Priority = _InitialPriority_;
          _State_ = XAsyncOperationState.Started;
          _StartedEvent_.Set ();
        }
      // The operation runs outside the lock, so property reads, Cancel and Priority changes are
      // not blocked during the run.
      if (callback is XMultiargDelegate multiargDelegate)
        multiargDelegate (parameters);
      else
        ((Action) callback) ();
    } /*DoOperation*/


  //:   @ EndOperation(IAsyncResult) _EndOperation
  //:   *** Вызывается после завершения операции.
  //: [arg-in] ar объект, представляющий состояние асинхронной операции.
  private void EndOperation (IAsyncResult ar)
    {
      // EndInvoke rethrows whatever the operation threw, and that exception becomes Error.
      try
        { ((AsyncOperationDelegate) ar.AsyncState).EndInvoke (ar);
        }
      catch (Exception e)
      { Finish (e);
          // The return keeps Finish to a single call per run.
          return;
      }
      Finish ();
    } /*EndOperation*/


  //:   %% Завершить асинхронную операцию.
  private void Finish () => Finish (null);


  //:   %% Завершить асинхронную операцию.
  //: [arg-in] e исключение.
  private void Finish (Exception? e)
    {
      Thread.MemoryBarrier ();
      lock (this)
        { _State_ = IsCancellationPending ? XAsyncOperationState.Cancelled : (_Exception_ = e) != null ? XAsyncOperationState.Failed : XAsyncOperationState.Succeeded;
          // The callback runs while the lock is held and before the finished event is set. Waiters
          // resume only after it returns, and callers of State block while it runs.
          _FinishCallback_?.Invoke ();
        }
      // The event is set last and outside the lock. A released waiter therefore always reads a
      // terminal State, and Error does not throw.
      _FinishedEvent_.Set ();
    } /*Finish*/


  //:   %% Инициализатор типа.
  static XAsyncOperation ()
    {
      // The static constructor runs once, before the first instance is created or any static
      // member is used.
      Library.Access ();
    } /*cctor*/


  //:     *** Внутренний делегат, выполняющий операцию.
  //: [arg-in] callback выполняемая операция.
  private delegate void AsyncOperationDelegate (object callback, object[] parameters);

  //# ■■■ : XAsyncOperation
} /*class XAsyncOperation*/
