using System;
using System.Threading;
using ElementaryExtensions.Internal;
using ElementaryExtensions.Properties;
using Thread = System.Threading.Thread;

namespace ElementaryExtensions
{
	// Класс для воспроизведения звуковых сигналов
	public static partial class ЄBeeper
	{
		public const int Do = 0;
		public const int Re = 2;
		public const int Mi = 4;
		public const int Fa = 5;
		public const int Sol = 7;
		public const int La = 9;
		public const int Si = 11;
		
		/// <summary>
		/// The 100..111 range marks notes that ignore tonality; taking the value modulo InvariantDo
		/// gives the same 0..11 index.
		/// </summary>
		public const int InvariantDo = 100;
		public const int InvariantRe = 102;
		public const int InvariantMi = 104;
		public const int InvariantFa = 105;
		public const int InvariantSol = 107;
		public const int InvariantLa = 109;
		public const int InvariantSi = 111;
		
		/// <summary>
		/// SyncObject serializes starting and waiting. sr_BackgroundSyncObject is held for a whole
		/// sequence, so acquiring it means waiting for the current sound to end.
		/// </summary>
		internal static readonly object SyncObject = new object();
		private static readonly ЄRuntimeParametersContainer<RuntimeParameters> sr_Settings;
		private static readonly object sr_BackgroundSyncObject = new object();
		
		/// <summary>
		/// This is written by the playing thread and read without a lock, hence volatile.
		/// </summary>
		private static volatile bool s_vbProgressFlag;
		// Возвращает значение, указывающее, идёт ли в данный момент воспроизведение какого-либо звука
		public static bool IsInProgress
		{
			get
			{
				return s_vbProgressFlag;
			}
		}
		
		// Возвращает ожидаемые параметры работы
		public static RuntimeParameters GetExpectedParameters()
		{
			return (RuntimeParameters)ЄRuntimeParametersAltering.GetExpectedParameters(sr_Settings);
		}

		// Альтернативный вариант вызова Beep, принимающий один сигнал в качестве параметра
		public static void Sound(int nFrequency, int nDuration)
		{
			SoundEx(false, false, nFrequency, nDuration);
		}
		// Альтернативный вариант вызова Beep, принимающий один сигнал в качестве параметра
		// Ожидает завершения воспроизведения звука
		public static void SoundSync(int nFrequency, int nDuration)
		{
			SoundEx(true, false, nFrequency, nDuration);
		}
		// Альтернативный вариант вызова Beep, принимающий один сигнал в качестве параметра
		public static void SoundEx(bool bSynchronous, bool bIgnoreMuteFlag, int nFrequency, int nDuration)
		{

			BeepEx(bSynchronous, bIgnoreMuteFlag, nFrequency, nDuration);
			
		}
		
		// Альтернативный вариант вызова Beep, принимающий в качестве параметра любое число сигналов
		// (число элементов ожидается чётным)
		public static void Beep(params int?[] freqDuratPairs)
		{
			BeepEx(false, false, freqDuratPairs);
		}
		// Альтернативный вариант вызова Beep, принимающий в качестве параметра любое число сигналов
		// (число элементов ожидается чётным)
		// Ожидает завершения воспроизведения звука
		public static void BeepSync(params int?[] freqDuratPairs)
		{
			BeepEx(true, false, freqDuratPairs);
		}
		// Альтернативный вариант вызова Beep, принимающий в качестве параметра любое число сигналов
		// (число элементов ожидается чётным)
		public static void BeepEx(bool bSynchronous, bool bIgnoreMuteFlag, params int?[] freqDuratPairs)
		{

			if (!Mute || bIgnoreMuteFlag)
			{
				if (bSynchronous)
				{
					PlaySoundSync(PrepareSoundArray(freqDuratPairs));
				}
				else
				{
					AsyncPlayback.PlaySound(bIgnoreMuteFlag, PrepareSoundArray(freqDuratPairs));
				}
			}
			
		}
		
		// Выдаёт сигнал со стандартной частотой и продолжительностью
		public static void NormalBeep()
		{
			NormalBeepEx(false, false);
		}
		// Выдаёт сигнал со стандартной частотой и продолжительностью
		// Ожидает завершения воспроизведения звука
		public static void NormalBeepSync()
		{
			NormalBeepEx(true, false);
		}
		// Выдаёт сигнал со стандартной частотой и продолжительностью
		public static void NormalBeepEx(bool bSynchronous, bool bIgnoreMuteFlag)
		{

			BeepEx(bSynchronous, bIgnoreMuteFlag, NormalFrequency, NormalDuration);
			
		}
		
		// Альтернативный вариант вызова Beep, принимающий в качестве параметра любое число сигналов
		// (число элементов ожидается чётным), частоты и продолжительности которых задаются
		// множителями относительно стандартных частоты и продолжительности
		public static void RelativeBeep(params double[] freqDuratPairs)
		{
			RelativeBeepEx(false, false, freqDuratPairs);
		}
		// Альтернативный вариант вызова Beep, принимающий в качестве параметра любое число сигналов
		// (число элементов ожидается чётным), частоты и продолжительности которых задаются
		// множителями относительно стандартных частоты и продолжительности
		// Ожидает завершения воспроизведения звука
		public static void RelativeBeepSync(params double[] freqDuratPairs)
		{
			RelativeBeepEx(true, false, freqDuratPairs);
		}
		// Альтернативный вариант вызова Beep, принимающий в качестве параметра любое число сигналов
		// (число элементов ожидается чётным), частоты и продолжительности которых задаются
		// множителями относительно стандартных частоты и продолжительности
		public static void RelativeBeepEx(bool bSynchronous, bool bIgnoreMuteFlag, params double[] freqDuratPairs)
		{

			if (!Mute || bIgnoreMuteFlag)
			{
				if (bSynchronous)
				{
					PlaySoundSync(PrepareSoundArray(freqDuratPairs));
				}
				else
				{
					AsyncPlayback.PlaySound(bIgnoreMuteFlag, PrepareSoundArray(freqDuratPairs));
				}
			}
			
		}

		// Ожидает завершения воспроизведения звука
		public static void WaitForSoundFinish()
		{
			AsyncPlayback.WaitForSoundFinish();
		}
		


		// Осуществляет проверку частоты на корректность
		internal static bool CheckFrequency(int nFrequency)
		{
			// Zero is valid and means a pause of the given duration.
			return
				(nFrequency == 0) ||
				ЄOps.Between(nFrequency, RBeeper.Int32_MinBeepFrequency, RBeeper.Int32_MaxBeepFrequency);
		}
		// Осуществляет проверку значений параметров звука на корректность
		internal static bool CheckSoundValues(int nFrequency, int nDuration)
		{
			return CheckFrequency(nFrequency) && nDuration >= 0;
		}
		// Выполняет собственно сигнал
		internal static void PerformSoundSignal(int nFrequency, int nDuration)
		{

			if (!CheckSoundValues(nFrequency, nDuration))
			{
				throw new ArgumentOutOfRangeException();
			}
				
			// A zero duration plays nothing; a zero frequency just sleeps for the duration.
			if (nDuration != 0)
			{
				
				if (nFrequency != 0)
				{
					Beeper.PerformSoundSignal(nFrequency, nDuration);
				}
				else
				{
					Thread.Sleep(nDuration);
				}
				
			}
			
		}
		
		// Подготавливает массив сигналов, используя параметры как целого, так и вещественного типов
		private static int[,] PrepareSoundArray(int?[] freqDuratPairs)
		{
			
			ЄArgCheck.VerifyNotNull(freqDuratPairs);
			if (ЄArith.IsOdd(freqDuratPairs.Length))
			{
				throw new ArgumentException(RBeeper.msg_ArrayOfEvenLengthWasExpected);
			}
			
			int nSoundsCount = unchecked(freqDuratPairs.Length / 2);
			// The input may have a non-zero lower bound; pairs are read relative to it.
			int nOffset = freqDuratPairs.GetLowerBound(0);
			int[,] soundArray = new int[nSoundsCount, 2];
			for (int i = 0; i <= unchecked(nSoundsCount - 1); i++)
			{
				
				// Null entries take the normal values current at the time of the call.
				soundArray[i, 0] = freqDuratPairs[unchecked(nOffset + i * 2)] ?? NormalFrequency;
				soundArray[i, 1] = freqDuratPairs[unchecked(nOffset + i * 2 + 1)] ?? NormalDuration;

				if (!CheckSoundValues(soundArray[i, 0], soundArray[i, 1]))
				{
					throw ЄArgCheck.ArgumentOutOfRangeException(RBeeper.msg_IncorrectSoundElement, unchecked(i + 1));
				}
				
			}
			
			return soundArray;
			
		}
		private static int[,] PrepareSoundArray(double[] freqDuratPairs)
		{
			
			ЄArgCheck.VerifyNotNull(freqDuratPairs);
			if (ЄArith.IsOdd(freqDuratPairs.Length))
			{
				throw new ArgumentException(RBeeper.msg_ArrayOfEvenLengthWasExpected);
			}
			
			int nSoundsCount = unchecked(freqDuratPairs.Length / 2);
			int nOffset = freqDuratPairs.GetLowerBound(0);
			int[,] soundArray = new int[nSoundsCount, 2];
			for (int i = 0; i <= unchecked(nSoundsCount - 1); i++)
			{

				bool bFail = false;
				try
				{
					// NaN, infinity and out-of-range products throw OverflowException in the
					// checked cast. For example, a NormalFrequency of 800 times 1.5 gives 1200.
					// Negative multipliers are rejected by CheckSoundValues.
					soundArray[i, 0] = checked((int)(NormalFrequency * freqDuratPairs[unchecked(nOffset + i * 2)]));
					soundArray[i, 1] = checked((int)(NormalDuration * freqDuratPairs[unchecked(nOffset + i * 2 + 1)]));
				}
				catch (OverflowException)
				{
					bFail = true;
				}
				
				if (bFail || !CheckSoundValues(soundArray[i, 0], soundArray[i, 1]))
				{
					throw ЄArgCheck.ArgumentOutOfRangeException(RBeeper.msg_IncorrectSoundElement, unchecked(i + 1));
				}
				
			}
			
			return soundArray;
			
		}

		private static void PlaySoundSync(int[,] soundArray)
		{
			
			lock (SyncObject)
			{
				
				// A synchronous call first stops any asynchronous playback, then waits on the
				// background lock until that thread exits.
				AsyncPlayback.AbortAndReset();

				lock (sr_BackgroundSyncObject)
				{
					s_vbProgressFlag = true;
					try
					{
						for (int i = 0; i <= unchecked(soundArray.GetLength(0) - 1); i++)
						{
							PerformSoundSignal(soundArray[i, 0], soundArray[i, 1]);
						}
					}
					finally
					{
						s_vbProgressFlag = false;
					}
				}
				
			}

		}
		
		class AsyncExchange
		{
			public int[,] SoundArray;
			/// <summary>
			/// This is written by the playback thread and read by the caller's thread.
			/// </summary>
			public volatile Exception Exception;
		}
		
		// Класс, содержащий методы, которые управляют асинхронным сигналом
		public static class AsyncPlayback
		{
			private static Thread s_Thread;
			private static ManualResetEvent s_ActivationEvent = new ManualResetEvent(false);
			private static volatile bool s_vbAbortFlag;
			
			[ThreadStatic]
			private static AsyncExchange st_Exchange;

			// Возвращает исключение, произошедшее при асинхронном сигнале в текущем потоке,
			// или ссылку на nothing
			public static Exception Exception
			{
				get
				{
					
					if (st_Exchange == null)
					{
						return null;
					}
					
					return st_Exchange.Exception;
					
				}
			}

			// Осуществляет попытку прервать асинхронное воспроизведение звука
			// (не применимо к синхронному воспроизведению звука)
			public static void Abort()
			{
				s_vbAbortFlag = true;
			}
			// Осуществляет попытку прервать асинхронное воспроизведение звука
			// (не применимо к синхронному воспроизведению звука)
			public static void Abort(bool bWaitForSoundFinish)
			{
				
				Abort();
				if (bWaitForSoundFinish)
				{
					WaitForSoundFinish();
				}
				
			}

			// Ожидает завершения воспроизведения звука
			internal static void WaitForSoundFinish()
			{

				lock (SyncObject)
				{
					lock (sr_BackgroundSyncObject)
					{
						
						if (s_Thread != null)
						{
							// The lock above already guarantees the thread has finished its loop;
							// Join waits for the thread itself to exit.
							s_Thread.Join();
							s_Thread = null;
						}
						
					}
				}
				
			}
			
			// Выполняет прерывание и сброс текущего потока
			internal static void AbortAndReset()
			{
				
				Abort();
				// This clears the exchange of the calling thread only.
				st_Exchange = null;
				
			}

			// Альтернативный вариант вызова Beep, принимающий 2-мерный массив сигналов
			// (аналогично PlaySoundSync, но с возможностью прерывания и сброса текущего потока,
			// а также асинхронный)
			internal static void PlaySound(int[,] soundArray)
			{
				PlaySound(false, soundArray);
			}
			// Альтернативный вариант вызова Beep, принимающий 2-мерный массив сигналов
			// (аналогично PlaySoundSync, но с возможностью прерывания и сброса текущего потока,
			// а также асинхронный)
			internal static void PlaySound(bool bIgnoreMuteFlag, int[,] soundArray)
			{

				// Mute is rechecked here because this is also reached directly through the
				// overload without a flag.
				if (Mute && !bIgnoreMuteFlag)
				{
					return;
				}
				
				lock (SyncObject)
				{
					
					AbortAndReset();

					// The empty lock blocks until the previous playback thread releases this
					// object. That happens only after the abort flag set above is seen between
					// signals, so at most one signal remains.
					lock (sr_BackgroundSyncObject)
					{
					}
					
					s_Thread = new Thread(PlaybackRoutine);
					s_Thread.Priority = ThreadPriority.AboveNormal;
					s_Thread.IsBackground = true;
					
					AsyncExchange asyncExchange = new AsyncExchange();
					asyncExchange.SoundArray = soundArray;

					// The flag must be cleared only after the old thread has left; clearing it
					// earlier would let the old thread play on.
					s_vbAbortFlag = false;
					s_ActivationEvent.Reset();

					s_Thread.Start(asyncExchange);
					// This waits until the new thread holds sr_BackgroundSyncObject and has set
					// the progress flag. Once the method returns, IsInProgress is true and
					// WaitForSoundFinish or a synchronous call blocks until playback ends.
					s_ActivationEvent.WaitOne();

					// st_Exchange is per thread, so Exception reports failures only to the thread
					// that started this playback.
					st_Exchange = asyncExchange;
				}
				
			}

			private static void PlaybackRoutine(object obAsyncExchange)
			{
				
				lock (sr_BackgroundSyncObject)
				{
					
					s_vbProgressFlag = true;
					s_ActivationEvent.Set();
					
					AsyncExchange asyncExchange = (AsyncExchange)obAsyncExchange;
					
					try
					{
						// Abort is checked only between signals; a signal already sounding always
						// plays to its end.
						for (int i = 0; i <= unchecked(asyncExchange.SoundArray.GetLength(0) - 1) && !s_vbAbortFlag; i++)
						{
							PerformSoundSignal(asyncExchange.SoundArray[i, 0], asyncExchange.SoundArray[i, 1]);
						}
					}
					catch (Exception ex)
					{
						// Playback errors are stored rather than rethrown, since nobody waits on
						// this thread; the caller reads them through AsyncPlayback.Exception.
						asyncExchange.Exception = ex;
					}
					finally
					{
						s_vbProgressFlag = false;
					}
				}
				
			}
		}

		public class RuntimeParameters : ЄIRuntimeParameters, ICloneable
		{
			public int NormalFrequency;
			public int NormalDuration;
			public bool Mute;

			public RuntimeParameters()
			{
				NormalFrequency = RBeeper.Int32_NormalFrequency;
				NormalDuration = RBeeper.Int32_NormalDuration;
			}

			public object Clone()
			{
				// The copy is shallow, but every field is a value type, so the clone is
				// independent.
				return this.MemberwiseClone();
			}

			public void Verify()
			{
				if (!CheckSoundValues(NormalFrequency, NormalDuration))
					throw new ЄIncorrectSettingsException(RBeeper.msg_IncorrectBeepValues);
			}
		}
		
		static ЄBeeper()
		{
			Library.Access();
			sr_Settings = new ЄRuntimeParametersContainer<RuntimeParameters>();
		}
	}

}
