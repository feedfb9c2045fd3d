/*
 * Maps program events to fixed beep sequences and hands them to ЄBeeper, either without waiting or
 * blocking until done. Callers can honour or bypass the mute flag.
 */
using ElementaryExtensions;

namespace ShaperTerminal
{
    internal enum SoundSignal
    {
        Statrup,
        Exit,
        Success,
        Error,
        NotSuccess
    }

    internal static class Sound
    {
        #region Public and external

        public static void Play(SoundSignal signal)
        {
            PlayEx(false, false, signal);
        }

        public static void PlaySync(SoundSignal signal)
        {
            PlayEx(true, false, signal);
        }

        /// <summary>
        /// Only this overload lets callers set bIgnoreMuteFlag; Play and PlaySync always pass
        /// false.
        /// </summary>
        public static void PlayEx(bool bSynchronous, bool bIgnoreMuteFlag, SoundSignal signal)
        {
            // Rows are indexed by the SoundSignal ordinal, so row order must follow enum order,
            // from Statrup in row 0 to NotSuccess in row 4. An enum member added without a row
            // makes the lookup throw IndexOutOfRangeException. Each row holds an even count of
            // values: 8, 8, 4, 2, 2.
            double[][] arrSignals = new[] {
                                              new[] {0.5, 1d, 1d, 1d,
                                                     2d, 1d, 4d, 1d
                                              },
                                              new[] {4d, 1d, 2d, 1d,
                                                     1d, 1d, 0.5, 1d
                                              },
                                              new[] {1d, 1d, 2d, 1d
                                              },
                                              new[] {2d, 2d
                                              },
                                              new[] {0.5, 3d
                                              }
                                          };

            ЄBeeper.RelativeBeepEx(bSynchronous, bIgnoreMuteFlag, arrSignals[(int)signal]);
        }

        #endregion
    }
}
