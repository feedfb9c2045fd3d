/*
 * Plays sequences of beeps on a single background thread. Each sequence is a run of frequency and
 * duration pairs given as multiples of the shared base frequency and base duration. Play first
 * converts and validates the whole sequence. It starts the thread through Initialize, hands the
 * array over under the activity monitor and pulses the thread, then waits until the thread holds
 * the playback lock. The thread keeps that lock for a whole sequence, which is what
 * IsPlaybackActive and WaitActivePlayback observe. A newer Play or a waiting StopActivePlayback
 * interrupts the running sequence between pairs by holding the stop-signal lock, which the thread
 * probes before each pair.
 */
using System;
using System.Threading;

namespace XHelpers
{

    public static class XBeeper
    {

        #region Constants

        private const ThreadPriority _DefaultPriority_ = ThreadPriority.AboveNormal;

        /// <summary>
        /// The frequency limits match the range Console.Beep accepts. Both the base setter and the
        /// converted frequencies of each sequence are checked against them.
        /// </summary>
        public const int
            MinFrequency = 37,
            MaxFrequency = 32767,
            MinDuration = 0,
            MaxDuration = Int32.MaxValue;

        public const int
            BaseFrequencyDefault = 440,
            BaseDurationDefault = 100;

        #endregion

        #region Static Fields

        private static volatile int
            _BaseFrequency_ = BaseFrequencyDefault,
            _BaseDuration_ = BaseDurationDefault;

        private static volatile bool
            _IsMute_,
            _IsInitialized_,
            _StopFlag_;

        /// <summary>
        /// Written only while Play holds the activity monitor, and read by the thread only after it
        /// reacquires that monitor.
        /// </summary>
        private static volatile int[] _PlaybackBeeps_;

        private static volatile AutoResetEvent _StartedEvent_;

        private static volatile Thread
            _PlaybackThread_,
            _StopInitiatorThread_,
            _StopOwnerThread_;

        private static readonly object
            _InitializationSyncObject_ = new object(),
            _StartSyncObject_ = new object(),
            _ThreadActivitySyncObject_ = new object(),
            _PlaybackSyncObject_ = new object(),
            _StopSignalSyncObject_ = new object(),
            _StopControlSyncObject_ = new object();

        #endregion

        #region Private Methods

        /// <summary>
        /// Ends early when the stop flag is set or when another thread holds the stop-signal lock.
        /// The probe is a TryEnter followed at once by Exit, so it never blocks. If the
        /// stop-control lock is held as well, a waiting stop is in progress and the interruption is
        /// credited to its initiator thread.
        /// </summary>
        private static void PlayBeeps(int[] beeps)
        {
            for (int i = 0; (i < beeps.Length) && !_StopFlag_; i += 2)
            {
                if (Monitor.TryEnter(_StopSignalSyncObject_))
                    Monitor.Exit(_StopSignalSyncObject_);
                else
                {
                    if (Monitor.TryEnter(_StopControlSyncObject_))
                        Monitor.Exit(_StopControlSyncObject_);
                    else
                        _StopOwnerThread_ = _StopInitiatorThread_;
                    return;
                }

                int frequency = beeps[i], duration = beeps[i+1];

                // A zero frequency or a zero duration makes the pair a pause of that many
                // milliseconds; for example, {0, 200} sleeps for 200 ms.
                if ((frequency > 0) && (duration > 0))
                    Console.Beep(frequency, duration);
                else
                    Thread.Sleep(duration);
            }
        }

        /// <summary>
        /// Multiplies each rate by its base: with bases of 440 Hz and 100 ms, the pair {2, 0.5}
        /// gives 880 Hz for 50 ms. This runs under the type lock, so the bases cannot change
        /// partway through a sequence.
        /// </summary>
        private static int[] PrepareBeeps(double[] beeps)
        {
            if (!XArith.IsEven(beeps.Length))
                throw new ArgumentException("Beep sequence must be of pari length.");

            int[] result = new int[beeps.Length];
            
            lock (typeof(XBeeper))
            {
                for (int i = 0; i < beeps.Length; i += 2)
                {
                    double frequencyRate = beeps[i];
                    double durationRate = beeps[i + 1];

                    int frequency, duration;
                    try
                    {
                        // checked turns a product outside the int range into an OverflowException,
                        // which is reported as an ArgumentException. The cast truncates, so 440 ×
                        // 0.999 gives 439.
                        frequency = checked((int) (BaseFrequency * frequencyRate));
                        duration = checked((int) (BaseDuration * durationRate));
                    }
                    catch (Exception e)
                    {
                        if (e is OverflowException)
                            throw new ArgumentException("Incorrect beep sequence.");
                        throw;
                    }

                    // A zero rate means silence and skips the range check. A non-zero rate that
                    // lands outside 37..32767 fails, for example 440 × 0.05 = 22 Hz. A product
                    // that truncates to 0 gets the message without a value.
                    if ((frequencyRate != 0) && !IsValidFrequency(frequency))
                    {
                        if (frequency != 0)
                            throw new ArgumentException(string.Format("Incorrect beep frequency: {0} (Hz).\r\nValid range: {1}..{2} (Hz) or 0 (for silence).", frequency, MinFrequency, MaxFrequency));
                        throw new ArgumentException(string.Format("Incorrect beep frequency.\r\nValid range: {0}..{1} (Hz) or 0 (for silence).", MinFrequency, MaxFrequency));

                    }
                    VerifyDuration(duration);

                    result[i] = frequency;
                    result[i+1] = duration;
                }
            }

            return result;
        }

        /// <summary>
        /// Pulses once so that Initialize can return. The thread holds the activity monitor while
        /// playing and releases it only inside Wait, so a Play that obtains the monitor always
        /// finds the thread waiting. Its Pulse therefore cannot be lost, and sequences never
        /// overlap.
        /// </summary>
        private static void PlaybackThread()
        {
            lock (_ThreadActivitySyncObject_)
            {
                Monitor.Pulse(_ThreadActivitySyncObject_);

                for (;;)
                {
                    Monitor.Wait(_ThreadActivitySyncObject_);
                    lock (_PlaybackSyncObject_)
                    {
                        _StopFlag_ = false;
                        _StartedEvent_.Set();
                        PlayBeeps(_PlaybackBeeps_);
                        _PlaybackThread_.Priority = _DefaultPriority_;
                    }
                }
            }
        }
        #endregion

        #region Static Constructor

        static XBeeper()
        {
            Library.Access();
        }

        #endregion

        #region Public Methods

        public static int BaseFrequency
        {
            get { return _BaseFrequency_; }

            set
            {
                VerifyFrequency(value);
                lock (typeof(XBeeper))
                    _BaseFrequency_ = value;
            }
        }

        public static int BaseDuration
        {
            get { return _BaseDuration_; }

            set
            {
                VerifyDuration(value);
                lock (typeof(XBeeper))
                    _BaseDuration_ = value;
            }
        }

        public static bool IsMute
        {
            get { return _IsMute_; }

            set
            {
                lock (typeof(XBeeper))
                    _IsMute_ = value;
            }
        }

        public static bool IsInitialized
        {
            get { return _IsInitialized_; }
        }

        /// <summary>
        /// True while another thread holds the playback lock, as the playback thread does for the
        /// length of a sequence. The probe never blocks.
        /// </summary>
        public static bool IsPlaybackActive
        {
            get
            {
                if (Monitor.TryEnter(_PlaybackSyncObject_))
                {
                    Monitor.Exit(_PlaybackSyncObject_);
                    return false;
                }
                return true;
            }
        }

        public static bool IsValidFrequency(int frequency)
        {
            return XOps.IsBetween(frequency, MinFrequency, MaxFrequency);
        }

        public static bool IsValidDuration(int duration)
        {
            return XOps.IsBetween(duration, 0, MaxDuration);
        }

        public static void VerifyFrequency(int frequency)
        {
            if (!IsValidFrequency(frequency))
                throw new ArgumentException(string.Format("Incorrect beep frequency: {0} (Hz).\r\nValid range: {1}..{2} (Hz).", frequency, MinFrequency, MaxFrequency));
        }

        public static void VerifyDuration(int duration)
        {
            if (!IsValidDuration(duration))
                throw new ArgumentException(string.Format("Incorrect beep duration: {0} (ms).\r\nValid range: {1}..{2}.", duration, 0, MaxDuration));
        }

        /// <summary>
        /// Calling this again has no effect. The first call creates the background thread and
        /// blocks in Wait until the thread has pulsed and is itself waiting, so Play can pulse it
        /// right away.
        /// </summary>
        public static void Initialize()
        {
            lock (_InitializationSyncObject_)
            {
                if (!_IsInitialized_)
                {
                    _PlaybackThread_ = new Thread(PlaybackThread);
                    _PlaybackThread_.Priority = ThreadPriority.AboveNormal;
                    _PlaybackThread_.IsBackground = true;
                    _StartedEvent_ = new AutoResetEvent(false);
                    lock (_ThreadActivitySyncObject_)
                    {
                        _PlaybackThread_.Start();
                        Monitor.Wait(_ThreadActivitySyncObject_);
                    }
                    _IsInitialized_ = true;
                }
            }
        }

        public static void Play(params double[] beeps)
        {
            Play(false, beeps);
        }

        public static void Play(bool synchronously, params double[] beeps)
        {
            int[] _beeps;

            lock (typeof(XBeeper))
            {
                if ((beeps == null) || IsMute)
                    return;

                _beeps = PrepareBeeps(beeps);
            }

            // Holding the stop-signal lock until the hand-over makes a running sequence quit at
            // its next pair. The activity monitor below is granted only once the thread is back in
            // Wait.
            Monitor.Enter(_StopSignalSyncObject_);
            lock (_StartSyncObject_)
            {
                Initialize();

                lock (_ThreadActivitySyncObject_)
                {
                    Monitor.Exit(_StopSignalSyncObject_);
                    _PlaybackBeeps_ = _beeps;
                    _PlaybackThread_.Priority =
                        XOps.IsOneOf(Thread.CurrentThread.Priority, ThreadPriority.AboveNormal, ThreadPriority.Highest)
                            ? ThreadPriority.Highest
                            : ThreadPriority.AboveNormal;
                    Monitor.Pulse(_ThreadActivitySyncObject_);
                }
                // Returns only after the thread holds the playback lock, so a following wait or
                // activity check sees this sequence.
                _StartedEvent_.WaitOne();
                if (synchronously)
                    WaitActivePlayback();
            }
        }

        public static void SyncPlay(params double[] beeps)
        {
            Play(true, beeps);
        }

        public static bool StopActivePlayback()
        {
            return StopActivePlayback(true);
        }

        /// <summary>
        /// Without waiting, this only raises the flag that PlayBeeps checks before each pair, and
        /// returns false. With waiting, it holds the stop-signal lock while waiting for the
        /// playback lock, which makes the running sequence stop at its next pair. It returns true
        /// only if PlayBeeps credited that stop to this thread, and false when, for example,
        /// nothing was playing.
        /// </summary>
        public static bool StopActivePlayback(bool waitPlaybackFinish)
        {
            bool result;

            if (!waitPlaybackFinish)
            {
                _StopFlag_ = true;
                result = false;
            }
            else
            {
                lock (_StopControlSyncObject_)
                {
                    _StopInitiatorThread_ = Thread.CurrentThread;
                    _StopOwnerThread_ = null;
                    lock (_StopSignalSyncObject_)
                        WaitActivePlayback();
                    result = (_StopOwnerThread_ == Thread.CurrentThread);
                }
            }

            return result;
        }

        public static void WaitActivePlayback()
        {
            lock (_PlaybackSyncObject_)
                ;
        }
        #endregion
    }
}
