namespace XHelpers
{
	#region Using directives

	using System;
	using System.IO;

	#endregion

	/// <summary>
	/// Static class providing methods for path string manipulation.
	/// </summary>
	public static class XPath
	{
		static XPath()
		{
			// Runs Library.Access before any member of this class is first used.
			Library.Access();
		}

		/// <summary>
		/// Gets array of wildcard chars which can not be placed in path in some cases.
		/// </summary>
		public static char[] WildcardChars
		{
			// Returns a new array on every call, so a caller changing its copy cannot change what
			// ContainsWildcardChar tests.
			get { return new char[] { '*', '?' }; }
		}

		/// <summary>
		/// Gets the directory separator.
		/// </summary>
		/// <value>
		/// Separator between the directories in a path
		/// (<see cref="Path.DirectorySeparatorChar"/> in a string form).
		/// </value>
		/// <remarks>
		/// Use <see cref="GetDirectorySeparator"/> to get string containing
		/// given char.
		/// </remarks>
		public static string DirectorySeparator
		{
			get { return Path.DirectorySeparatorChar.ToString(); }
		}

		#region Get...Separator, Contains...Separator, Contains...Char

		/// <summary>
		/// Gets the directory separator.
		/// </summary>
		/// <param name="useAltSeparatorChar">
		/// Whether to use alternate chararacter to compose string
		/// or not.
		/// </param>
		/// <returns>
		/// Separator between the directories in a path
		/// (<see cref="Path.DirectorySeparatorChar"/> or
		/// <see cref="Path.AltDirectorySeparatorChar"/>
		/// in a string form).
		/// </returns>
		/// <remarks>
		/// Use <see cref="DirectorySeparator"/> to get only the basic directory separator.
		/// </remarks>
		public static string GetDirectorySeparator(bool useAltSeparatorChar)
		{
			return (useAltSeparatorChar ?
				Path.AltDirectorySeparatorChar :
				Path.DirectorySeparatorChar).ToString();
		}

		/// <summary>
		/// Determines whether path contains volume separator char.
		/// </summary>
		/// <param name="path">
		/// Path to check.
		/// </param>
		/// <returns>
		/// Whether path contains volume separator char.
		/// </returns>
		/// <remarks>
		/// Use this method if you want to validate path.
		/// </remarks>
		public static bool ContainsVolumeSeparatorChar(string path)
		{
			// There is no null check here or in the sibling Contains methods, so a null path
			// throws NullReferenceException.
			return path.IndexOf(Path.VolumeSeparatorChar) >= 0;
		}

		/// <summary>
		/// Determines whether path contains directory separator char.
		/// </summary>
		/// <param name="path">
		/// Path to check.
		/// </param>
		/// <returns>
		/// Whether path contains directory separator char.
		/// </returns>
		/// <remarks>
		/// Use this method if you want to validate path.
		/// </remarks>
		public static bool ContainsDirectorySeparatorChar(string path)
		{
			return
				path.IndexOf(Path.DirectorySeparatorChar) >= 0 ||
				path.IndexOf(Path.AltDirectorySeparatorChar) >= 0;
		}

		/// <summary>
		/// Determines whether path contains path separator char.
		/// </summary>
		/// <param name="path">
		/// Path to check.
		/// </param>
		/// <returns>
		/// Whether path contains path separator char.
		/// </returns>
		/// <remarks>
		/// Use this method if you want to validate path.
		/// </remarks>
		public static bool ContainsPathSeparatorChar(string path)
		{
			return path.IndexOf(Path.PathSeparator) >= 0;
		}

		/// <summary>
		/// Determines whether path contains wildcard char which
		/// can not be placed in path in some cases.
		/// </summary>
		/// <param name="path">
		/// Path to check.
		/// </param>
		/// <returns>
		/// Whether path contains wildcard char.
		/// </returns>
		public static bool ContainsWildcardChar(string path)
		{
			return path.IndexOfAny(WildcardChars) >= 0;
		}

		#endregion

		#region ContainsInvalidChar, ContainsInvalidFileNameChar, ContainsInvalidPathChar

		/// <summary>
		/// Determines whether path string contains any of invalid chars.
		/// </summary>
		/// <param name="path">
		/// Path to check.
		/// </param>
		/// <returns>
		/// Whether path contains invalid char.
		/// </returns>
		public static bool ContainsInvalidChar(string path)
		{
			// The invalid file-name set contains the directory separators, so any path with more
			// than one segment makes this true.
			return
				ContainsInvalidFileNameChar(path) ||
				ContainsInvalidPathChar(path);
		}

		/// <summary>
		/// Determines whether path contains char which isn't allowed in
		/// file names.
		/// </summary>
		/// <param name="path">
		/// Path to check.
		/// </param>
		/// <returns>
		/// Whether path contains char which isn't allowed in file names.
		/// </returns>
		public static bool ContainsInvalidFileNameChar(string path)
		{
			return path.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0;
		}

		/// <summary>
		/// Determines whether path contains char which isn't allowed in paths.
		/// </summary>
		/// <param name="path">
		/// Path to check.
		/// </param>
		/// <returns>
		/// Whether path contains char which isn't allowed in paths.
		/// </returns>
		public static bool ContainsInvalidPathChar(string path)
		{
			return path.IndexOfAny(Path.GetInvalidPathChars()) >= 0;
		}

		#endregion

		/// <summary>
		/// Determines whether path has trailing directory
		/// separator char.
		/// </summary>
		/// <param name="path">
		/// Path to check.
		/// </param>
		/// <returns>
		/// Whether path has trailing directory separator char.
		/// </returns>
		/// <remarks>
		/// Use <see cref="AppendTrailingDirSeparator(string)"/> to append
		/// trailing directory separator to path only if it doesn't
		/// have such separator.
		/// </remarks>
		public static bool HasTrailingDirSeparator(string path)
		{
			// Empty is tested first so that reading the last char cannot go out of range.
			if (path == "") return false;
			char ch = path[path.Length - 1];
			return
				ch == Path.DirectorySeparatorChar ||
				ch == Path.AltDirectorySeparatorChar;
		}

		/// <summary>
		/// Appends trailing directory separator char to path only if it doesn't
		/// contain this char at the end.
		/// </summary>
		/// <param name="path">
		/// Path to modify (empty means current folder).
		/// </param>
		/// <returns>
		/// Modified path.
		/// </returns>
		/// <remarks>
		/// Use this method to create path for begin search operation.
		/// </remarks>
		public static string AppendTrailingDirSeparator(string path)
		{
			return AppendTrailingDirSeparator(path, false);
		}

		/// <summary>
		/// Appends trailing directory separator char to path only if it doesn't
		/// contain this char at the end.
		/// </summary>
		/// <param name="path">
		/// Path to modify (empty means current folder).
		/// </param>
		/// <param name="useAltSeparatorChar">
		/// Whether to use alternate chararacter to compose string
		/// or not.
		/// </param>
		/// <returns>
		/// Modified path.
		/// </returns>
		/// <remarks>
		/// Use this method to create path for begin search operation.
		/// </remarks>
		public static string AppendTrailingDirSeparator(
			string path, bool useAltSeparatorChar)
		{
			string pathSeparator = GetDirectorySeparator(useAltSeparatorChar);
			// An empty path means the current folder and gives "." plus the separator, for example
			// ".\" on Windows.
			if (path == "") return "." + pathSeparator;
			// Either separator counts as already present, and the flag only chooses which one is
			// appended. Example: "C:\temp" becomes "C:\temp\", while "C:\temp/" is returned
			// unchanged.
			return (HasTrailingDirSeparator(path) ? path : path + pathSeparator);
		}

		/// <summary>
		/// Provides path by specified absolute path with UNC prefix.
		/// </summary>
		/// <param name="path">
		/// Path without UNC prefix.
		/// </param>
		/// <returns>
		/// Path with UNC prefix.
		/// </returns>
		/// <remarks>
		/// Use this method to create path which can exceed 260 char length.
		/// <para>
		/// If path is UNC path, begins with a drive letter or is relative
		/// (starts with <c>.</c>) then path without changes will be returned.
		/// Otherwise path is prefixed with <c>\\?\</c>.
		/// For disadvantages of UNC paths see
		/// http://www.autohotkey.com/forum/viewtopic.php?p=59747#59747.
		/// </para>
		/// </remarks>
		public static string ProvideWithUNCPrefix(string path)
		{
			// Paths shorter than two chars skip the UNC and drive tests.
			if (path.Length >= 2)
			{
				string start = path.Substring(0, 2);

				// A leading "\\" or "//" marks a UNC or already prefixed path. A first char
				// passing XAscii.IsLetter followed by the volume separator, as in "C:\data", marks
				// a drive path. Both are returned unchanged.
				if (
					start == @"\\" ||
					start == "//" ||
					(XAscii.IsLetter(start[0]) && start[1] == Path.VolumeSeparatorChar))
				{
					return path;
				}
			}

			// Relative paths starting with '.', such as "..\x", are returned unchanged.
			if (path.Length > 0 && path[0] == '.') return path;

			// Everything else gets the prefix, including an empty string. Example: "data\x"
			// becomes "\\?\data\x".
			return @"\\?\" + path;
		}

		/// <summary>
		/// Verifies that path does not contain wildcard characters.
		/// </summary>
		/// <param name="path">
		/// Path to check.
		/// </param>
		/// <exception cref="ArgumentException">
		/// <paramref name="path"/> contains wildcard characters.
		/// </exception>
		public static void VerifyNotContainsWildcardChars(string path)
		{
			XArgCheck.VerifyNotNull(path);

			// Only '*' and '?' are checked, so an empty string passes.
			if (ContainsWildcardChar(path))
				throw new ArgumentException(
					"Path to single file must not contain wildcard characters.");
		}
	}
}
