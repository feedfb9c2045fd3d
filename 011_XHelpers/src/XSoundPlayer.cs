namespace XHelpers
{
	#region Using directives

	using System.IO;
	using System.Media;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	#endregion

	/// <summary>
	/// Static class providing methods for playing sounds from .wav files.
	/// </summary>
	/// <remarks>
	/// If speaker is not connected to system, nothing will be played.
	/// <para>
	/// Sound of pre-first call can be cutted on not high-productive systems because
	/// for this system performs environment and sound system initialization.
	/// </para>
	/// </remarks>
	public static class XSoundPlayer
	{
		static XSoundPlayer()
		{
			// Runs Library.Access before any member of this class is first used.
			Library.Access();
		}

		#region Stream

		/// <summary>
		/// Plays sound stored in stream asynchronously and
		/// doesn't block calling thread.
		/// </summary>
		/// <param name="stream">
		/// Stream containing sound.
		/// </param>
		public static void PlayStream([Optional] Stream stream)
		{
			PlayStream(stream, false);
		}

		/// <summary>
		/// Plays sound stored in stream asynchronously and
		/// doesn't block calling thread.
		/// </summary>
		/// <param name="stream">
		/// Stream containing sound.
		/// </param>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		public static void PlayStream(
			[Optional] Stream stream, bool ignoreMute)
		{
			PlayStream(stream, ignoreMute, false);
		}

		/// <summary>
		/// Plays sound stored in stream.
		/// </summary>
		/// <param name="stream">
		/// Stream containing sound.
		/// </param>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		/// <param name="synchronously">
		/// Whether to play sound synchronously or asynchronously.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PlayStream(
			[Optional] Stream stream, bool ignoreMute, bool synchronously)
		{
			// A null stream or an active mute returns before any player is created.
			if (stream == null || (!ignoreMute && XSound.IsMute)) return;

			SoundPlayer player = new SoundPlayer();
			// A new player is created on every call. This method neither rewinds nor disposes the
			// stream.
			player.Stream = stream;

			// Play returns at once while the sound continues on another thread. PlaySync blocks
			// until playback ends.
			if (synchronously) player.PlaySync();
			else player.Play();
		}

		#endregion

		#region File

		/// <summary>
		/// Plays sound stored in file asynchronously and
		/// doesn't block calling thread.
		/// </summary>
		/// <param name="entryModuleRelativeLocation">
		/// Entry module relative location of file containing sound.
		/// </param>
		/// <returns>
		/// Whether sound is played successfully or absent sound file blocked playback.
		/// </returns>
		public static bool PlayFile(
			[Optional] string entryModuleRelativeLocation)
		{
			return PlayFile(entryModuleRelativeLocation, false);
		}

		/// <summary>
		/// Plays sound stored in file asynchronously and
		/// doesn't block calling thread.
		/// </summary>
		/// <param name="entryModuleRelativeLocation">
		/// Entry module relative location of file containing sound.
		/// </param>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		/// <returns>
		/// Whether sound is played successfully or absent sound file blocked playback.
		/// </returns>
		public static bool PlayFile(
			[Optional] string entryModuleRelativeLocation, bool ignoreMute)
		{
			return PlayFile(entryModuleRelativeLocation, ignoreMute, false);
		}

		/// <summary>
		/// Plays sound stored in file.
		/// </summary>
		/// <param name="entryModuleRelativeLocation">
		/// Entry module relative location of file containing sound.
		/// </param>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		/// <param name="synchronously">
		/// Whether to play sound synchronously or asynchronously.
		/// </param>
		/// <returns>
		/// Whether sound is played successfully or absent sound file blocked playback.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool PlayFile(
			[Optional] string entryModuleRelativeLocation,
			bool ignoreMute, bool synchronously)
		{
			// A null location or an active mute skips playback but still returns true. False is
			// kept only for a missing file.
			if (entryModuleRelativeLocation != null && (ignoreMute || !XSound.IsMute))
			{
				// Path.Combine returns the second part unchanged when it is rooted, so an absolute
				// location bypasses the entry module folder.
				string path = Path.Combine(
					XProgram.EntryModuleDirectoryName,
					entryModuleRelativeLocation);

				// Checked before the player is created, so a missing file returns false instead of
				// failing inside SoundPlayer.
				if (!File.Exists(path)) return false;

				SoundPlayer player = new SoundPlayer(path);

				if (synchronously) player.PlaySync();
				else player.Play();
			}

			return true;
		}

		#endregion

		#region Synchronous forms

		// Mute ignorance.

		/// <summary>
		/// Plays sound stored in stream synchronously and
		/// blocks calling thread until sound will finish playback.
		/// </summary>
		/// <param name="stream">
		/// Stream containing sound.
		/// </param>
		public static void SyncPlayStream([Optional] Stream stream)
		{
			SyncPlayStream(stream, false);
		}

		/// <summary>
		/// Plays sound stored in stream synchronously and
		/// blocks calling thread until sound will finish playback.
		/// </summary>
		/// <param name="stream">
		/// Stream containing sound.
		/// </param>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		public static void SyncPlayStream(
			[Optional] Stream stream, bool ignoreMute)
		{
			PlayStream(stream, ignoreMute, true);
		}

		/// <summary>
		/// Plays sound stored in file synchronously and
		/// blocks calling thread until sound will finish playback.
		/// </summary>
		/// <param name="entryModuleRelativeLocation">
		/// Entry module relative location of file containing sound.
		/// </param>
		/// <returns>
		/// Whether sound is played successfully or absent sound file blocked playback.
		/// </returns>
		public static bool SyncPlayFile(
			[Optional] string entryModuleRelativeLocation)
		{
			return SyncPlayFile(entryModuleRelativeLocation, false);
		}

		/// <summary>
		/// Plays sound stored in file synchronously and
		/// blocks calling thread until sound will finish playback.
		/// </summary>
		/// <param name="entryModuleRelativeLocation">
		/// Entry module relative location of file containing sound.
		/// </param>
		/// <param name="ignoreMute">
		/// Whether to ignore sound muting or not.
		/// </param>
		/// <returns>
		/// Whether sound is played successfully or absent sound file blocked playback.
		/// </returns>
		public static bool SyncPlayFile(
			[Optional] string entryModuleRelativeLocation, bool ignoreMute)
		{
			return PlayFile(entryModuleRelativeLocation, ignoreMute, true);
		}

		#endregion
	}
}
