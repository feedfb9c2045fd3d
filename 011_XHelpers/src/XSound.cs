namespace XHelpers
{
	#region Using directives

	using System.Security.Permissions;

	#endregion

	/// <summary>
	/// Class providing methods for sound playing.
	/// </summary>
	public sealed class XSound
	{
		// Volatiles.

		static volatile bool _IsMute_;
		/// <summary>
		/// Volatile fields mean each read sees the latest write from any thread without taking a
		/// lock.
		/// </summary>
		static volatile bool _IsInitialized_;

		static volatile XPlaySoundCallback _PlaySoundCallback_;
		static volatile XAbortSoundCallback _AbortSoundCallback_;

		static XSound()
		{
			// Runs Library.Access before any member of this class is first used.
			Library.Access();
		}

		/// <summary>
		/// Gets/sets value indicating whether to ignore all sound playbacks.
		/// </summary>
		/// <value>
		/// Default value is <see langword="false"/>.
		/// This value is volatile.
		/// </value>
		public static bool IsMute
		{
			get { return _IsMute_; }
			set { _IsMute_ = value; }
		}

		/// <summary>
		/// Gets/sets callback that is used to play specified sound.
		/// </summary>
		/// <value>
		/// Callback that is used to play specified sound.
		/// This value is volatile.
		/// </value>
		public static XPlaySoundCallback PlaySoundCallback
		{
			get { return _PlaySoundCallback_; }
			set { _PlaySoundCallback_ = value; }
		}

		/// <summary>
		/// Gets/sets callback that is used to abort active sound playback.
		/// </summary>
		/// <value>
		/// Callback that is used to abort active sound playback.
		/// This value is volatile.
		/// </value>
		public static XAbortSoundCallback AbortSoundCallback
		{
			get { return _AbortSoundCallback_; }
			set { _AbortSoundCallback_ = value; }
		}

		/// <summary>
		/// Gets value indicating whether module is initialized or not.
		/// </summary>
		/// <value>
		/// Whether this module is initialized.
		/// </value>
		public static bool IsInitialized
		{
			get { return _IsInitialized_; }
		}

		/// <summary>
		/// Initializes this module.
		/// </summary>
		public static void Initialize()
		{
			// Locking on the type object serializes Initialize, and the flag check inside turns
			// repeat calls into no-ops.
			lock (typeof(XSound))
			{
				if (!_IsInitialized_)
				{
					XBeeper.Initialize();
					// Set only after XBeeper.Initialize returns. If that call throws, the flag
					// stays false and the next call tries again.
					_IsInitialized_ = true;
				}
			}
		}

		/// <summary>
		/// Plays specified sound asynchronously with default settings.
		/// </summary>
		/// <param name="sound">
		/// Sound that need to be played.
		/// </param>
		public static void Play(XSound sound)
		{
			Play(sound, false);
		}

		/// <summary>
		/// Plays specified sound asynchronously with default settings and
		/// specified mute ignorance behavior.
		/// </summary>
		/// <param name="sound">
		/// Sound that need to be played.
		/// </param>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		public static void Play(XSound sound, bool ignoreMute)
		{
			Play(sound, ignoreMute, false);
		}

		/// <summary>
		/// Plays specified sound with default settings
		/// and specified mute ignorance and synchronicity behaviors.
		/// </summary>
		/// <param name="sound">
		/// Sound that need to be played.
		/// </param>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		/// <param name="synchronously">
		/// Whether to play sound synchronously or asynchronously.
		/// </param>
		public static void Play(XSound sound, bool ignoreMute, bool synchronously)
		{
			// None and mute are checked before the callback. A muted sound reaches neither the
			// callback nor the beeper unless ignoreMute is set.
			if (sound == XSounds.None || (!ignoreMute && IsMute)) return;

			// Read once into a local so that a concurrent change of the property cannot swap or
			// null the delegate between the test and the call.
			XPlaySoundCallback callback = PlaySoundCallback;
			// A callback that returns true has handled the sound. A false result falls through to
			// the built-in beeps.
			if (callback != null && callback(sound, synchronously)) return;

			// Only the first layout for the sound is played. A sound with no layout plays nothing
			// and raises no error.
			foreach (BeepsLayout beeps in XSounds.DefaultBeepsLayouts)
			{
				if (beeps.Sound != sound) continue;

				XBeeper.Play(synchronously, beeps.Beeps);
				return;
			}
		}

		/// <summary>
		/// Plays specified sound synchronously with default settings.
		/// </summary>
		/// <param name="sound">
		/// Sound that need to be played.
		/// </param>
		public static void SyncPlay(XSound sound)
		{
			SyncPlay(sound, false);
		}

		/// <summary>
		/// Plays specified sound synchronously with default settings and
		/// specified mute ignorance behavior.
		/// </summary>
		/// <param name="sound">
		/// Sound that need to be played.
		/// </param>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		public static void SyncPlay(XSound sound, bool ignoreMute)
		{
			Play(sound, ignoreMute, true);
		}

		/// <summary>
		/// Aborts active sound palyback.
		/// </summary>
		public static void Abort()
		{
			// Copied into a local for the same reason as in Play.
			XAbortSoundCallback callback = AbortSoundCallback;
			// The beeper is stopped unless a callback exists and returns true.
			if (callback == null || !callback())
				XBeeper.StopActivePlayback(false);
		}

		/// <summary>
		/// Plays success sound asynchronously.
		/// </summary>
		public static void PlaySuccess()
		{
			PlaySuccess(false);
		}

		/// <summary>
		/// Plays not success sound asynchronously.
		/// </summary>
		public static void PlayNotSuccess()
		{
			PlayNotSuccess(false);
		}

		/// <summary>
		/// Plays information sound asynchronously.
		/// </summary>
		public static void PlayInformation()
		{
			PlayInformation(false);
		}

		/// <summary>
		/// Plays error sound asynchronously.
		/// </summary>
		public static void PlayError()
		{
			PlayError(false);
		}

		/// <summary>
		/// Plays warning sound asynchronously.
		/// </summary>
		public static void PlayWarning()
		{
			PlayWarning(false);
		}

		/// <summary>
		/// Plays exclamation sound asynchronously.
		/// </summary>
		public static void PlayExclamation()
		{
			PlayExclamation(false);
		}

		/// <summary>
		/// Plays question sound asynchronously.
		/// </summary>
		public static void PlayQuestion()
		{
			PlayQuestion(false);
		}

		/// <summary>
		/// Plays disabled sound asynchronously.
		/// </summary>
		public static void PlayDisabled()
		{
			PlayDisabled(false);
		}

		// Mute ignorance.

		/// <summary>
		/// Plays success sound asynchronously and specified mute ignorance
		/// behavior.
		/// </summary>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		public static void PlaySuccess(bool ignoreMute)
		{
			Play(XSounds.Success, ignoreMute);
		}

		/// <summary>
		/// Plays not success sound asynchronously and specified mute ignorance
		/// behavior.
		/// </summary>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		public static void PlayNotSuccess(bool ignoreMute)
		{
			Play(XSounds.NotSuccess, ignoreMute);
		}

		/// <summary>
		/// Plays information sound asynchronously and specified mute ignorance
		/// behavior.
		/// </summary>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		public static void PlayInformation(bool ignoreMute)
		{
			Play(XSounds.Information, ignoreMute);
		}

		/// <summary>
		/// Plays error sound asynchronously and specified mute ignorance
		/// behavior.
		/// </summary>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		public static void PlayError(bool ignoreMute)
		{
			Play(XSounds.Error, ignoreMute);
		}

		/// <summary>
		/// Plays warning sound asynchronously and specified mute ignorance
		/// behavior.
		/// </summary>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		public static void PlayWarning(bool ignoreMute)
		{
			Play(XSounds.Warning, ignoreMute);
		}

		/// <summary>
		/// Plays exclamation sound asynchronously and specified mute ignorance
		/// behavior.
		/// </summary>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		public static void PlayExclamation(bool ignoreMute)
		{
			Play(XSounds.Exclamation, ignoreMute);
		}

		/// <summary>
		/// Plays question sound asynchronously and specified mute ignorance
		/// behavior.
		/// </summary>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		public static void PlayQuestion(bool ignoreMute)
		{
			Play(XSounds.Question, ignoreMute);
		}

		/// <summary>
		/// Plays disabled sound asynchronously and specified mute ignorance
		/// behavior.
		/// </summary>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		public static void PlayDisabled(bool ignoreMute)
		{
			Play(XSounds.Disabled, ignoreMute);
		}
	}
}
