namespace XHelpers
{
	#region Using directives

	using System;
	using System.IO;

	#endregion

	/// <summary>
	/// Class describing file.
	/// Provides attributes and set of methods for its managing.
	/// </summary>
	public static class XFile
	{
		static XFile()
		{
			// Runs Library.Access before any member of this class is first used.
			Library.Access();
		}

		#region Exists

		/// <summary>
		/// Checks whether file exists.
		/// </summary>
		/// <param name="path">
		/// Path to file that need to be verified.
		/// </param>
		/// <param name="e">
		/// Verification exception.
		/// </param>
		/// <returns>
		/// Whether file by path <paramref name="path"/> exists.
		/// </returns>
		public static bool CheckExists(string path, out Exception e)
		{
			// Passes directory as false, so a folder path counts as not existing.
			return CheckExists(path, false, out e);
		}

		/// <summary>
		/// Verifies that file exists.
		/// </summary>
		/// <param name="path">
		/// Path to file that need to be verified.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="path"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="path"/> is empty string -or-
		/// <paramref name="path"/> contains wildcard characters.
		/// </exception>
		/// <exception cref="FileNotFoundException">
		/// Verification failed.
		/// </exception>
		public static void VerifyExists(string path)
		{
			VerifyExists(path, false);
		}

		#endregion


		#region Readonly attribute

		/// <summary>
		/// Determines whether specified file has
		/// <see cref="FileAttributes.ReadOnly"/> attribute or not.
		/// </summary>
		/// <param name="path">
		/// Path to file to check.
		/// </param>
		/// <returns>
		/// Whether <see cref="FileAttributes.ReadOnly"/> is present
		/// or not.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="path"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="path"/> is empty string -or-
		/// <paramref name="path"/> contains wildcard characters.
		/// </exception>
		/// <exception cref="IOException">
		/// An I/O error occurred.
		/// -or-
		/// <paramref name="path"/> is invalid, or directory, or
		/// path does not exist.
		/// </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// Caller does not have required permissions.
		/// </exception>
		public static bool IsReadonly(string path)
		{
			return IsReadonly(path, false);
		}

		/// <summary>
		/// Sets up <see cref="FileAttributes.ReadOnly"/> attribute
		/// to file by specified path.
		/// </summary>
		/// <param name="path">
		/// Path to file that attribute must be set to.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="path"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="path"/> is empty string -or-
		/// <paramref name="path"/> contains wildcard characters.
		/// </exception>
		/// <exception cref="IOException">
		/// An I/O error occurred.
		/// -or-
		/// <paramref name="path"/> is invalid, or directory, or
		/// path does not exist.
		/// </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// Caller does not have required permissions.
		/// </exception>
		/// <exception cref="XOperationFailedException">
		/// <see cref="FileAttributes.ReadOnly"/> attribute was not
		/// correctly set.
		/// </exception>
		public static void SetReadonlyAttribute(string path)
		{
			SetReadonlyAttribute(path, false);
		}

		/// <summary>
		/// Resets <see cref="FileAttributes.ReadOnly"/> attribute
		/// to file by specified path.
		/// </summary>
		/// <param name="path">
		/// Path to file that attribute must be reset to.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="path"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="path"/> is empty string -or-
		/// <paramref name="path"/> contains wildcard characters.
		/// </exception>
		/// <exception cref="IOException">
		/// An I/O error occurred.
		/// -or-
		/// <paramref name="path"/> is invalid, or directory, or
		/// path does not exist.
		/// </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// Caller does not have required permissions.
		/// </exception>
		/// <exception cref="XOperationFailedException">
		/// <see cref="FileAttributes.ReadOnly"/> attribute was not
		/// correctly reset.
		/// </exception>
		public static void ResetReadonlyAttribute(string path)
		{
			ResetReadonlyAttribute(path, false);
		}

		#endregion


		#region Attributes

		/// <summary>
		/// Gets attributes of specified file.
		/// </summary>
		/// <param name="path">
		/// Path to file that attributes must be get for.
		/// </param>
		/// <returns>
		/// Attributes of specified file.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="path"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="path"/> is empty string -or-
		/// <paramref name="path"/> contains wildcard characters.
		/// </exception>
		/// <exception cref="IOException">
		/// An I/O error occurred.
		/// -or-
		/// <paramref name="path"/> is invalid, or directory, or
		/// path does not exist.
		/// </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// Caller does not have required permissions.
		/// </exception>
		public static FileAttributes GetAttributes(string path)
		{
			return GetAttributes(path, false);
		}

		/// <summary>
		/// Sets attributes to specified file.
		/// </summary>
		/// <param name="path">
		/// Path to file that attributes must be set to.
		/// </param>
		/// <param name="attributes">
		/// Attributes that need to be set.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="path"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="path"/> is empty string -or-
		/// <paramref name="path"/> contains wildcard characters.
		/// </exception>
		/// <exception cref="IOException">
		/// An I/O error occurred.
		/// -or-
		/// <paramref name="path"/> is invalid, or directory, or
		/// path does not exist.
		/// </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// Caller does not have required permissions.
		/// </exception>
		/// <exception cref="XOperationFailedException">
		/// Attributes of specified file does not contain
		/// specified file attributes.
		/// </exception>
		public static void SetAttributes(
			string path, FileAttributes attributes)
		{
			SetAttributes(path, false, attributes);
		}

		/// <summary>
		/// Sets additional attributes to specified file.
		/// </summary>
		/// <param name="path">
		/// Path to file that attributes must be set to.
		/// </param>
		/// <param name="attributes">
		/// Attributes that need to be set.
		/// </param>
		/// <returns>
		/// Resulting attributes of specified file.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="path"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="path"/> is empty string -or-
		/// <paramref name="path"/> contains wildcard characters.
		/// </exception>
		/// <exception cref="IOException">
		/// An I/O error occurred.
		/// -or-
		/// <paramref name="path"/> is invalid, or directory, or
		/// path does not exist.
		/// </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// Caller does not have required permissions.
		/// </exception>
		/// <exception cref="XOperationFailedException">
		/// Attributes of specified file does not contain
		/// specified file attributes.
		/// </exception>
		public static FileAttributes AddAttributes(
			string path, FileAttributes attributes)
		{
			return AddAttributes(path, false, attributes);
		}

		/// <summary>
		/// Removes attributes from specified file.
		/// </summary>
		/// <param name="path">
		/// Path to file that attributes must be removed from.
		/// </param>
		/// <param name="attributes">
		/// Attributes that need to be removed.
		/// </param>
		/// <returns>
		/// Resulting attributes of specified file.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="path"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="path"/> is empty string -or-
		/// <paramref name="path"/> contains wildcard characters.
		/// </exception>
		/// <exception cref="IOException">
		/// An I/O error occurred.
		/// -or-
		/// <paramref name="path"/> is invalid, or directory, or
		/// path does not exist.
		/// </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// Caller does not have required permissions.
		/// </exception>
		/// <exception cref="XOperationFailedException">
		/// Attributes of specified file contains
		/// specified file attributes.
		/// </exception>
		public static FileAttributes RemoveAttributes(
			string path, FileAttributes attributes)
		{
			return RemoveAttributes(path, false, attributes);
		}

		/// <summary>
		/// Sets additional attributes and removes the others
		/// to specified file.
		/// </summary>
		/// <param name="path">
		/// Path to file that attributes must be set to
		/// and removed from.
		/// </param>
		/// <param name="attributesToAdd">
		/// Attributes that need to be set.
		/// </param>
		/// <param name="attributesToRemove">
		/// Attributes that need to be removed.
		/// </param>
		/// <returns>
		/// Resulting attributes of specified file.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="path"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="path"/> is empty string -or-
		/// <paramref name="path"/> contains wildcard characters.
		/// -or-
		/// Some attributes that are need to be set also
		/// intersect with attributes that are need to be removed.
		/// </exception>
		/// <exception cref="IOException">
		/// An I/O error occurred.
		/// -or-
		/// <paramref name="path"/> is invalid, or directory, or
		/// path does not exist.
		/// </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// Caller does not have required permissions.
		/// </exception>
		/// <exception cref="XOperationFailedException">
		/// Attributes of specified file does not contain
		/// specified file attributes.
		/// </exception>
		public static FileAttributes ModifyAttributes(
			string path, FileAttributes attributesToAdd,
			FileAttributes attributesToRemove)
		{
			return ModifyAttributes(
				path, false, attributesToAdd, attributesToRemove);
		}

		#endregion


		#region Delete

		/// <summary>
		/// Deletes specified file.
		/// </summary>
		/// <param name="path">
		/// Path to file that needs to be deleted.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="path"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="path"/> is empty string -or-
		/// <paramref name="path"/> contains wildcard characters.
		/// </exception>
		/// <exception cref="IOException">
		/// An I/O error occurred.
		/// -or-
		/// <paramref name="path"/> is invalid, or directory, or
		/// path does not exist.
		/// </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// Caller does not have required permissions.
		/// </exception>
		public static void Delete(string path)
		{
			Delete(path, false);
		}

		/// <summary>
		/// Deletes specified file.
		/// </summary>
		/// <param name="path">
		/// Path to file that needs to be deleted.
		/// </param>
		/// <param name="ignoreNotFoundError">
		/// Whether to ignore file not found error.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="path"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="path"/> is empty string -or-
		/// <paramref name="path"/> contains wildcard characters.
		/// </exception>
		/// <exception cref="IOException">
		/// An I/O error occurred.
		/// -or-
		/// <paramref name="path"/> is invalid, or directory, or
		/// path does not exist.
		/// </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// Caller does not have required permissions.
		/// </exception>
		public static void Delete(string path, bool ignoreNotFoundError)
		{
			// The literal 0 converts to any enum type and stands for no options here.
			Delete(
				path,
				(ignoreNotFoundError ? XFileDirDeletionOptions.IgnoreNotFoundError : 0));
		}

		/// <summary>
		/// Deletes specified file.
		/// </summary>
		/// <param name="path">
		/// Path to file that needs to be deleted.
		/// </param>
		/// <param name="options">
		/// Additional deletion options.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="path"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="path"/> is empty string -or-
		/// <paramref name="path"/> contains wildcard characters.
		/// </exception>
		/// <exception cref="IOException">
		/// An I/O error occurred.
		/// -or-
		/// <paramref name="path"/> is invalid, or directory, or
		/// path does not exist.
		/// </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// Caller does not have required permissions.
		/// </exception>
		public static void Delete(string path, XFileDirDeletionOptions options)
		{
			// Rejects null, empty and wildcard paths even when not-found errors are ignored.
			VerifyPath(path);

			// Without the option, a missing path or a folder path throws FileNotFoundException
			// before anything is deleted.
			if ((options & XFileDirDeletionOptions.IgnoreNotFoundError) == 0)
				VerifyExists(path);

			// File.Exists guards the attribute call, so under IgnoreNotFoundError a missing file
			// does not make RemoveAttributes throw.
			if ((options & XFileDirDeletionOptions.RemoveReadonly) != 0 && File.Exists(path))
				RemoveAttributes(path, FileAttributes.ReadOnly);

			// File.Delete does nothing when the file is missing, which is what lets
			// IgnoreNotFoundError pass through.
			File.Delete(path);
		}

		/// <summary>
		/// Deletes specified file.
		/// Ignores possible "this file is readonly" error.
		/// </summary>
		/// <param name="path">
		/// Path to file that needs to be deleted.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="path"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="path"/> is empty string -or-
		/// <paramref name="path"/> contains wildcard characters.
		/// </exception>
		/// <exception cref="IOException">
		/// An I/O error occurred.
		/// -or-
		/// <paramref name="path"/> is invalid, or directory, or
		/// path does not exist.
		/// </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// Caller does not have required permissions.
		/// </exception>
		public static void DeleteReadonly(string path)
		{
			DeleteReadonly(path, false);
		}

		/// <summary>
		/// Deletes specified file.
		/// Ignores possible "this file is readonly" error.
		/// </summary>
		/// <param name="path">
		/// Path to file that needs to be deleted.
		/// </param>
		/// <param name="ignoreNotFoundError">
		/// Whether to ignore file not found error.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="path"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="ArgumentException">
		/// <paramref name="path"/> is empty string -or-
		/// <paramref name="path"/> contains wildcard characters.
		/// </exception>
		/// <exception cref="IOException">
		/// An I/O error occurred.
		/// -or-
		/// <paramref name="path"/> is invalid, or directory, or
		/// path does not exist.
		/// </exception>
		/// <exception cref="UnauthorizedAccessException">
		/// Caller does not have required permissions.
		/// </exception>
		public static void DeleteReadonly(string path, bool ignoreNotFoundError)
		{
			Delete(
				path,
				XFileDirDeletionOptions.RemoveReadonly |
				(ignoreNotFoundError ? XFileDirDeletionOptions.IgnoreNotFoundError : 0));
		}

		#endregion

		/// <summary>
		/// Shared guard for the public entry points. XArgCheck rejects null and empty, then '*' and
		/// '?' are rejected.
		/// </summary>
		internal static void VerifyPath(string path)
		{
			XArgCheck.VerifyStringNotEmpty(path);
			XPath.VerifyNotContainsWildcardChars(path);
		}


		/// <summary>
		/// Turns VerifyExists into a test. It never throws and returns false with the exception in
		/// e.
		/// </summary>
		internal static bool CheckExists(string path, bool directory, out Exception e)
		{
			try
			{
				VerifyExists(path, directory);
			}
			catch (Exception ex)
			{
				e = ex;
				return false;
			}

			e = null;
			return true;
		}

		internal static void VerifyExists(string path, bool directory)
		{
			VerifyPath(path);

			// File.GetAttributes works for files and folders alike and throws when the path does
			// not exist. A missing path therefore surfaces as the framework's not-found exception.
			FileAttributes fileAttributes = File.GetAttributes(path);
			bool isDirectory = (fileAttributes & FileAttributes.Directory) != 0;

			// Passes only when the kind of the entry matches the request. A file asked for as a
			// folder, or the reverse, falls through to the throw.
			if ((directory && isDirectory) || (!directory && !isDirectory))
				return;

			throw CreateNotFoundException(path, directory);
		}

		internal static bool IsReadonly(string path, bool directory)
		{
			// Example: ReadOnly|Archive gives true, while Archive alone gives false.
			return (GetAttributes(path, directory) & FileAttributes.ReadOnly) != 0;
		}

		internal static void SetReadonlyAttribute(string path, bool directory)
		{
			// Adds ReadOnly and removes nothing. Because ModifyAttributes returns early when
			// nothing changes, an already read-only entry is not written.
			ModifyAttributes(path, directory, FileAttributes.ReadOnly, 0);
		}

		internal static void ResetReadonlyAttribute(string path, bool directory)
		{
			// Removes ReadOnly only. An entry without it is left untouched.
			ModifyAttributes(path, directory, 0, FileAttributes.ReadOnly);
		}

		internal static FileAttributes GetAttributes(
			string path, bool directory)
		{
			// A kind mismatch throws the same exception type as a missing entry, so callers cannot
			// tell the two apart by type.
			FileAttributes fileAttributes = File.GetAttributes(path);
			bool isDirectory = (fileAttributes & FileAttributes.Directory) != 0;

			if ((directory && !isDirectory) || (!directory && isDirectory))
				throw CreateNotFoundException(path, directory);

			return fileAttributes;
		}

		internal static void SetAttributes(
			string path, bool directory, FileAttributes attributes)
		{
			VerifyExists(path, directory);
			// Replaces all attributes rather than merging them.
			File.SetAttributes(path, attributes);
			// Requires only that every requested bit except Normal is now set. Normal is left out
			// because it is reported only when no other bit is set, and extra bits the system
			// keeps are tolerated. Example: asking for ReadOnly|Normal passes as soon as ReadOnly
			// is set.
			if ((File.GetAttributes(path) & attributes & ~FileAttributes.Normal) != (attributes & ~FileAttributes.Normal))
				throw CreateCantSetAttributesException(path, directory);
		}

		public static FileAttributes AddAttributes(
			string path, bool directory, FileAttributes attributes)
		{
			return ModifyAttributes(path, directory, attributes, 0);
		}

		public static FileAttributes RemoveAttributes(
			string path, bool directory, FileAttributes attributes)
		{
			return ModifyAttributes(path, directory, 0, attributes);
		}

		public static FileAttributes ModifyAttributes(
			string path, bool directory, FileAttributes attributesToAdd,
			FileAttributes attributesToRemove)
		{
			// Existence and kind are checked before the arguments, so a missing path is reported
			// ahead of conflicting sets.
			VerifyExists(path, directory);

			// A bit in both sets is rejected because the result would depend on the order in which
			// the sets are applied.
			if ((attributesToRemove & attributesToAdd) != 0)
			{
				throw new ArgumentException(
					"File attributes to set intersect with attributes to remove.");
			}

			FileAttributes originalFileAttributes = GetAttributes(path, directory);
			// Adds first, then removes. Example: original Archive|ReadOnly, add Hidden, remove
			// ReadOnly gives Archive|Hidden.
			FileAttributes newFileAttributes = (FileAttributes)(
				(int)(originalFileAttributes | attributesToAdd) &
				~(int)attributesToRemove);

			// Nothing is written or verified when the result equals the current attributes, for
			// example when removing ReadOnly from a file that lacks it.
			if (originalFileAttributes == newFileAttributes) return originalFileAttributes;

			File.SetAttributes(path, newFileAttributes);
			// Stricter than SetAttributes: apart from Normal, the stored set must match exactly. A
			// bit the system refuses to set or clear raises XOperationFailedException after the
			// write.
			if ((File.GetAttributes(path) & ~FileAttributes.Normal) != (newFileAttributes & ~FileAttributes.Normal))
				throw CreateCantSetAttributesException(path, directory);

			return newFileAttributes;
		}

		private static FileNotFoundException CreateNotFoundException(
			string path, bool directory)
		{
			// Also used for a kind mismatch, so a file passed as a folder is reported as "Folder
			// not found".
			return new FileNotFoundException(string.Format(
				(directory ? "Folder not found: \"{0}\"." : "File not found: \"{0}\"."),
				path));
		}

		private static XOperationFailedException CreateCantSetAttributesException(
			string path, bool directory)
		{
			return new XOperationFailedException(string.Format(
				(directory ?
				"Can not correctly set some of attributes to folder: \"{0}\"." :
				"Can not correctly set some of attributes to file: \"{0}\"."),
				path));
		}
	}
}
