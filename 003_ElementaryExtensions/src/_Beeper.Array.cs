using System;
using System.Runtime.InteropServices;
using ElementaryExtensions.Internal;
using ElementaryExtensions.Properties;

namespace ElementaryExtensions
{
	public static partial class ЄBeeper
	{
		
		// Альтернативный вариант вызова Beep, принимающий в качестве параметров последовательности сигналов,
		// записанные в виде массива интервалов (октав) и массива нот в них
		public static void Play(int? originNoteFrequency, int nTactDuration, int nTactNumerator, int nTactDenominator,
			[Optional] int[,] tonality, int[,] notes)
		{
			PlayEx(false, false, originNoteFrequency, nTactDuration, nTactNumerator, nTactDenominator, tonality, notes);
		}
		// Альтернативный вариант вызова Beep, принимающий в качестве параметров последовательности сигналов,
		// записанные в виде массива интервалов (октав) и массива нот в них
		// Ожидает завершения воспроизведения звука
		public static void PlaySync(int? originNoteFrequency, int nTactDuration, int nTactNumerator, int nTactDenominator,
			[Optional] int[,] tonality, int[,] notes)
		{
			PlayEx(true, false, originNoteFrequency, nTactDuration, nTactNumerator, nTactDenominator, tonality, notes);
		}
		// Альтернативный вариант вызова Beep, принимающий в качестве параметров последовательности сигналов,
		// записанные в виде массива интервалов (октав) и массива нот в них
		public static void PlayEx(bool bSynchronous, bool bIgnoreMuteFlag,
			int? originNoteFrequency, int nTactDuration, int nTactNumerator, int nTactDenominator,
			[Optional] int[,] tonality, int[,] notes)
		{

			if (!Mute || bIgnoreMuteFlag)
			{
				if (bSynchronous)
				{
					PlaySoundSync(PrepareSoundArray(originNoteFrequency, nTactDuration, nTactNumerator, nTactDenominator, tonality, notes));
				}
				else
				{
					AsyncPlayback.PlaySound(bIgnoreMuteFlag, PrepareSoundArray(originNoteFrequency, nTactDuration, nTactNumerator, nTactDenominator, tonality, notes));
				}
			}
			
		}

		// Подготавливает массив сигналов, используя целочисленные параметры
		// notes вида {{номер октавы, номер ноты, числитель длительности, знаменатель длительности, поправка длительности}, ..}
		// tonality вида {{номер ноты в октаве, повышение/понижение}, ..},
		// где номер ноты от 0 до 11, повышение (+1), понижение (-1), без изменения (0)
		private static int[,] PrepareSoundArray(
			Nullable<int> originNoteFrequency, int nTactDuration, int nTactNumerator, int nTactDenominator,
			[Optional] int[,] tonality, int[,] notes)
		{
			
			// A null originNoteFrequency is checked as 0, which CheckFrequency accepts, so null
			// always passes here and is replaced by OriginNoteFrequency further down.
			if (!CheckFrequency(originNoteFrequency ?? 0) ||
				nTactDuration <= 0 || nTactNumerator <= 0 || nTactDenominator <= 0)
			{
				throw new ArgumentOutOfRangeException(RBeeper.msg_IncorrectSoundParameters);
			}
			
			if (tonality != null)
			{
				
				if (tonality.GetLength(1) != 2)
				{
					throw new ArgumentException(RBeeper.msg_Nx2ArrayWasExpectedForTonality);
				}
				
				for (int i = tonality.GetLowerBound(0); i <= tonality.GetUpperBound(0); i++)
				{
					
					int nNoteNo = tonality[i, 0];
					int nChange = tonality[i, 1];

					// Each row must name a note 0..11 and a change of -1..1. Notes 1, 3, 6, 8 and
					// 10 take no change, Mi and Si cannot be raised, and Do and Fa cannot be
					// lowered. So any altered index stays within 0..11; for example, Mi+1 would
					// give Fa and is refused.
					if (ЄOps.Between(nNoteNo, Do, Si) && ЄOps.Between(nChange, -1, 1) &&
						!(nChange != 0 && ЄOps.IsOneOf(nNoteNo, 1, 3, 6, 8, 10)) &&
						!(nChange == 1 && ЄOps.IsOneOf(nNoteNo, Si, Mi)) &&
						!(nChange == -1 && ЄOps.IsOneOf(nNoteNo, Do, Fa)))
					{
						continue;
					}
				
					// The reported position is 1-based and counted from the array's lower bound.
					throw ЄArgCheck.ArgumentOutOfRangeException(RBeeper.msg_IncorrectTonalityElement,
						i - tonality.GetLowerBound(0) + 1);

				}
				
			}
			
			ЄArgCheck.VerifyNotNull(notes);

			if (notes.GetLength(1) != 5)
			{
				throw new ArgumentException(RBeeper.msg_Nx5ArrayWasExpectedForNotes);
			}
			
			int nOriginNoteFrequency = originNoteFrequency ?? OriginNoteFrequency;
			// A whole note lasts one tact scaled to four quarters. For example, a 1500 ms tact in
			// 3/4 gives 1500*4/3 = 2000 ms. Overflow in the product is not caught and propagates
			// as OverflowException.
			int nWholeNoteDuration = checked(nTactDuration * nTactDenominator) / nTactNumerator;
			int[,] soundArray = new int[notes.GetLength(0), 2];
			
			// The output array is zero-based, while source rows are read from the notes array's
			// own lower bound.
			for (int i = 0; i <= unchecked(notes.GetLength(0) - 1); i++)
			{
				
				int[] note = ЄArray.ExtractSubarray(notes, false, i + notes.GetLowerBound(0));
				
				int nOctaveNo = note[0];
				int nNoteNo = note[1];
				int nDurationNumerator = note[2];
				int nDurationDenominator = note[3];
				int nDurationCorrection = note[4];
				
				// For invariant notes 100..111 this yields 0..11; notes 0..11 are unchanged. It is
				// computed before validation, and out-of-range notes are rejected just below.
				int nNoteNoMod = unchecked(nNoteNo % InvariantDo);
				
				if (!ЄOps.Between(nNoteNo, Do, Si) && !ЄOps.Between(nNoteNo, InvariantDo, InvariantSi) ||
					nDurationNumerator <= 0 || nDurationDenominator <= 0 ||
					!ЄOps.Between(nDurationCorrection, 0, 2))
				{

					throw ЄArgCheck.ArgumentOutOfRangeException(RBeeper.msg_IncorrectNoteElement, i + 1);

				}
				
				// Invariant notes (100..111) deliberately bypass the tonality, so they always
				// sound unaltered.
				if (nNoteNo < 12 && tonality != null)
				{
					int? nOffs = ЄArray.IndexOf<int>(tonality, true, 0, nNoteNoMod);
				    if (nOffs.HasValue)
				    {
				    	nNoteNoMod = checked(nNoteNoMod + tonality[nOffs.Value, 1]);
				    }
				}
				
				// With a 2000 ms whole note, 1/4 gives 500 ms, correction 1 gives 500*3/2 = 750,
				// and correction 2 gives 500*7/4 = 875. Integer division truncates each step.
				int nDuration = checked(nWholeNoteDuration * nDurationNumerator) / nDurationDenominator;
				switch (nDurationCorrection)
				{
					case 1:
						nDuration = checked(nDuration * 3) / 2;
						break;
					case 2:
						nDuration = checked(nDuration * 7) / 4;
						break;
				}

				int nFrequency;
				try
				{
					nFrequency = NoteToFrequency(nOriginNoteFrequency, nOctaveNo, nNoteNoMod);
					// Очевидно, что ошибка возникнет и из-за превышения верхнего значения частоты,
					// однако сообщение будет ссылаться не на нагромождение CheckSoundValues,
					// а на конкретный элемент массива
					if (!CheckSoundValues(nFrequency, nDuration))
					{
						throw new ArgumentOutOfRangeException();
					}
				}
				catch (Exception ex)
				{
					// Only range and overflow failures are turned into the element-specific
					// message with a 1-based index; any other exception is rethrown unchanged.
					if (ex is ArgumentOutOfRangeException || ex is OverflowException)
					{
						throw ЄArgCheck.ArgumentOutOfRangeException(RBeeper.msg_IncorrectSoundElement, i + 1);
					}
					throw;
				}
				soundArray[i, 0] = nFrequency;
				soundArray[i, 1] = nDuration;
				
			}
			
			return soundArray;
			
		}

		public static int OriginNoteFrequency
		{
			get
			{
				return RBeeper.Int32_OriginNoteFrequency;
			}
		}

		// Вычисляет значение частоты ноты для интервала
		// (используя для этого формуплу f = nOriginFrequency * (2 в степени (nNoteIdx / 12)))
		public static int NoteToFrequency(int nOriginFrequency, int nNoteIdx)
		{
			
			if (nOriginFrequency < 0)
			{
				throw new ArgumentOutOfRangeException();
			}
			
			// A frequency of 0 denotes a pause and is passed through without scaling.
			if (nOriginFrequency == 0)
			{
				return 0;
			}

			// This is 2^(nNoteIdx/12). For example, 440 with 12 gives 880, and 440 with -12 gives
			// 220. The cast truncates, so 440 with 1 gives 466.
			double d = nOriginFrequency * Math.Exp(nNoteIdx / 12.0 * Math.Log(2));
			
			if (double.IsNaN(d))
			{
				throw new ArgumentOutOfRangeException();
			}
			
			try
			{
				return checked((int)d);
			}
			catch (OverflowException)
			{
				throw new ArgumentOutOfRangeException();
			}
			
		}

		// Вычисляет значение частоты ноты для октавы
		// (используя для этого формуплу
		// temp = (nOctaveNo > 0 ? nOctaveNo - 1 : nOctaveNo) * 12 + nNoteIdx;
		// f = nOriginFrequency * (2 в степени (temp / 12)))
		public static int NoteToFrequency(int nOriginFrequency, int nOctaveNo, int nNoteIdx)
		{
			
			if (!ЄOps.Between(nNoteIdx, Do, Si))
			{
				throw new ArgumentOutOfRangeException();
			}
			
			// Octave 0 always yields frequency 0, which plays as a pause.
			if (nOctaveNo == 0)
			{
				return 0;
			}

			try
			{
				// There is no zero shift between octaves -1 and 1. Octave 1 starts at the origin,
				// octave 2 starts 12 semitones up, and octave -1 starts 12 down. For example,
				// octave 2, La gives 21.
				return NoteToFrequency(nOriginFrequency, checked(((nOctaveNo > 0 ? nOctaveNo - 1 : nOctaveNo) * 12 + nNoteIdx)));
			}
			catch (OverflowException)
			{
				throw new ArgumentOutOfRangeException();
			}
			
		}

	}
}
