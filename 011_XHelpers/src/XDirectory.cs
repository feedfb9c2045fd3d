namespace XHelpers
{
	#region Using directives

	using System;
	using System.IO;

	#endregion

	/// <summary>
	/// Class describing directory.
	/// Provides attributes and set of methods for its managing.
	/// </summary>
	public static class XDirectory
	{
	/// <summary>
	/// Runs Library.Access before any member of this class is first used.
	/// </summary>
	static XDirectory()
	{
		Library.Access();
	}

	#region Exists

	/// <summary>
	/// Checks whether folder exists.
	/// </summary>
	/// <param name="path">
	/// Path to folder that need to be verified.
	/// </param>
	/// <param name="e">
	/// Verification exception.
	/// </param>
	/// <returns>
	/// Whether folder by path <paramref name="path"/> exists.
	/// </returns>
	public static bool CheckExists(string path, out Exception e)
	{
		// Passes directory as true, so a path that names a file counts as not existing. Never
		// throws: any failure, including a null or wildcard path, comes back in e with false.
		return XFile.CheckExists(path, true, out e);
	}

	/// <summary>
	/// Verifies that folder exists.
	/// </summary>
	/// <param name="path">
	/// Path to folder that need to be verified.
	/// </param>
	/// <exception cref="ArgumentNullException">
	/// <paramref name="path"/> is <see langword="null"/>.
	/// </exception>
	/// <exception cref="ArgumentException">
	/// <paramref name="path"/> contains wildcard chars.
	/// </exception>
	/// <exception cref="FileNotFoundException">
	/// Verification failed.
	/// </exception>
	public static void VerifyExists(string path)
	{
		// A path that exists but names a file throws FileNotFoundException with a folder message.
		XFile.VerifyExists(path, true);
	}

	#endregion


	#region Readonly attribute

	/// <summary>
	/// Determines whether specified folder has
	/// <see cref="FileAttributes.ReadOnly"/> attribute or not.
	/// </summary>
	/// <param name="path">
	/// Path to folder to check.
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
	/// <paramref name="path"/> is invalid, or file, or
	/// path does not exist.
	/// </exception>
	/// <exception cref="UnauthorizedAccessException">
	/// Caller does not have required permissions.
	/// </exception>
	public static bool IsReadonly(string path)
	{
		// A path naming a file throws FileNotFoundException rather than returning false.
		return XFile.IsReadonly(path, true);
	}

	/// <summary>
	/// Sets up <see cref="FileAttributes.ReadOnly"/> attribute
	/// to folder by specified path.
	/// </summary>
	/// <param name="path">
	/// Path to folder that attribute must be set to.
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
	/// <paramref name="path"/> is invalid, or file, or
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
		// Goes through ModifyAttributes, so nothing is written when the folder is already
		// read-only.
		XFile.SetReadonlyAttribute(path, true);
	}

	/// <summary>
	/// Resets <see cref="FileAttributes.ReadOnly"/> attribute
	/// to folder by specified path.
	/// </summary>
	/// <param name="path">
	/// Path to folder that attribute must be reset to.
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
	/// <paramref name="path"/> is invalid, or file, or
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
		// Goes through ModifyAttributes, so nothing is written when the folder is not read-only.
		XFile.ResetReadonlyAttribute(path, true);
	}

	#endregion


	#region Attributes

	/// <summary>
	/// Gets attributes of specified folder.
	/// </summary>
	/// <param name="path">
	/// Path to folder that attributes must be get for.
	/// </param>
	/// <returns>
	/// Attributes of specified folder.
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
	/// <paramref name="path"/> is invalid, or file, or
	/// path does not exist.
	/// </exception>
	/// <exception cref="UnauthorizedAccessException">
	/// Caller does not have required permissions.
	/// </exception>
	public static FileAttributes GetAttributes(string path)
	{
		// Returns the raw attributes, which always include the Directory bit for a folder.
		return XFile.GetAttributes(path, true);
	}

	/// <summary>
	/// Sets attributes to specified folder.
	/// </summary>
	/// <param name="path">
	/// Path to folder that attributes must be set to.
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
	/// <paramref name="path"/> is invalid, or file, or
	/// path does not exist.
	/// </exception>
	/// <exception cref="UnauthorizedAccessException">
	/// Caller does not have required permissions.
	/// </exception>
	/// <exception cref="XOperationFailedException">
	/// Attributes of specified folder does not contain
	/// specified file attributes.
	/// </exception>
	public static void SetAttributes(
		string path, FileAttributes attributes)
	{
		// The given attributes replace the current set rather than being merged. The check
		// afterwards ignores bits the caller did not request, such as the Directory bit the folder
		// keeps.
		XFile.SetAttributes(path, true, attributes);
	}

	/// <summary>
	/// Sets additional attributes to specified folder.
	/// </summary>
	/// <param name="path">
	/// Path to folder that attributes must be set to.
	/// </param>
	/// <param name="attributes">
	/// Attributes that need to be set.
	/// </param>
	/// <returns>
	/// Resulting attributes of specified folder.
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
	/// <paramref name="path"/> is invalid, or file, or
	/// path does not exist.
	/// </exception>
	/// <exception cref="UnauthorizedAccessException">
	/// Caller does not have required permissions.
	/// </exception>
	/// <exception cref="XOperationFailedException">
	/// Attributes of specified folder does not contain
	/// specified file attributes.
	/// </exception>
	public static FileAttributes AddAttributes(
		string path, FileAttributes attributes)
	{
		// Merges with the current attributes. If all requested bits are already set, the current
		// value is returned without a write.
		return XFile.AddAttributes(path, true, attributes);
	}

	/// <summary>
	/// Removes attributes from specified folder.
	/// </summary>
	/// <param name="path">
	/// Path to folder that attributes must be removed from.
	/// </param>
	/// <param name="attributes">
	/// Attributes that need to be removed.
	/// </param>
	/// <returns>
	/// Resulting attributes of specified folder.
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
	/// <paramref name="path"/> is invalid, or file, or
	/// path does not exist.
	/// </exception>
	/// <exception cref="UnauthorizedAccessException">
	/// Caller does not have required permissions.
	/// </exception>
	/// <exception cref="XOperationFailedException">
	/// Attributes of specified folder contains
	/// specified file attributes.
	/// </exception>
	public static FileAttributes RemoveAttributes(
		string path, FileAttributes attributes)
	{
		// Removing bits the folder lacks is a no-op that returns the current attributes.
		return XFile.RemoveAttributes(path, true, attributes);
	}

	/// <summary>
	/// Sets additional attributes and removes the others
	/// to specified folder.
	/// </summary>
	/// <param name="path">
	/// Path to folder that attributes must be set to
	/// and removed from.
	/// </param>
	/// <param name="attributesToAdd">
	/// Attributes that need to be set.
	/// </param>
	/// <param name="attributesToRemove">
	/// Attributes that need to be removed.
	/// </param>
	/// <returns>
	/// Resulting attributes of specified folder.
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
	/// <paramref name="path"/> is invalid, or file, or
	/// path does not exist.
	/// </exception>
	/// <exception cref="UnauthorizedAccessException">
	/// Caller does not have required permissions.
	/// </exception>
	/// <exception cref="XOperationFailedException">
	/// Attributes of specified folder does not contain
	/// specified file attributes.
	/// </exception>
	public static FileAttributes ModifyAttributes(
		string path, FileAttributes attributesToAdd,
		FileAttributes attributesToRemove)
	{
		// Throws ArgumentException when the two sets share any bit. This is checked only after the
		// folder is found.
		return XFile.ModifyAttributes(
			path, true, attributesToAdd, attributesToRemove);
	}

	#endregion


	#region Delete

	/// <summary>
	/// Deletes specified folder with all subfolders and files.
	/// </summary>
	/// <param name="path">
	/// Path to folder that needs to be deleted.
	/// </param>
	/// <exception cref="ArgumentNullException">
	/// <paramref name="path"/> is <see langword="null"/>.
	/// </exception>
	/// <exception cref="ArgumentException">
	/// <paramref name="path"/> is empty string -or-
	/// <paramref name="path"/> contains wildcard characters.
	/// -or-
	/// <paramref name="path"/> specifies file instead of folder.
	/// </exception>
	/// <exception cref="IOException">
	/// An I/O error occurred.
	/// -or-
	/// <paramref name="path"/> is invalid, or file, or
	/// path does not exist.
	/// </exception>
	/// <exception cref="UnauthorizedAccessException">
	/// Caller does not have required permissions.
	/// </exception>
	/// <exception cref="XOperationFailedException">
	/// <paramref name="path"/> specifies folder that is readonly
	/// or specified folder contains readonly subfolder.
	/// </exception>
	public static void Delete(string path)
	{
		Delete(path, false);
	}

	/// <summary>
	/// Deletes specified folder with all subfolders and files.
	/// </summary>
	/// <param name="path">
	/// Path to folder that needs to be deleted.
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
	/// -or-
	/// <paramref name="path"/> specifies file instead of folder.
	/// </exception>
	/// <exception cref="IOException">
	/// An I/O error occurred.
	/// -or-
	/// <paramref name="path"/> is invalid, or file, or
	/// path does not exist.
	/// </exception>
	/// <exception cref="UnauthorizedAccessException">
	/// Caller does not have required permissions.
	/// </exception>
	/// <exception cref="XOperationFailedException">
	/// <paramref name="path"/> specifies folder that is readonly
	/// or specified folder contains readonly subfolder.
	/// </exception>
	public static void Delete(string path, bool ignoreNotFoundError)
	{
		// The literal 0 converts to any enum type and stands for no options here.
		Delete(
			path,
			(ignoreNotFoundError ?
			XFileDirDeletionOptions.IgnoreNotFoundError : 0));
	}

	/// <summary>
	/// Deletes specified folder with all subfolders and files.
	/// </summary>
	/// <param name="path">
	/// Path to folder that needs to be deleted.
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
	/// -or-
	/// <paramref name="path"/> specifies file instead of folder.
	/// </exception>
	/// <exception cref="IOException">
	/// An I/O error occurred.
	/// -or-
	/// <paramref name="path"/> is invalid, or file, or
	/// path does not exist.
	/// </exception>
	/// <exception cref="UnauthorizedAccessException">
	/// Caller does not have required permissions.
	/// </exception>
	/// <exception cref="XOperationFailedException">
	/// <paramref name="path"/> specifies folder that is readonly
	/// or specified folder contains readonly subfolder.
	/// </exception>
	public static void Delete(string path,
		XFileDirDeletionOptions options)
	{
		// Rejects null, empty and wildcard paths before any file system call.
		XFile.VerifyPath(path);

		// CheckExists also returns false when the path names a file or cannot be read. With this
		// option, those cases return silently without deleting or throwing.
		if ((options & XFileDirDeletionOptions.IgnoreNotFoundError) != 0)
		{
			Exception e;
			// e is discarded, so the reason for absence is not reported.
			if (!CheckExists(path, out e)) return;
		}

		// The whole tree is listed before anything changes, so the read-only handling below covers
		// every nested folder and file. Without IgnoreNotFoundError, a missing folder fails here
		// with the framework's own exception.
		string[] subDirs = Directory.GetDirectories(
			path, "*", SearchOption.AllDirectories);
		string[] subFiles = Directory.GetFiles(
			path, "*", SearchOption.AllDirectories);

		if ((options & XFileDirDeletionOptions.RemoveReadonly) != 0)
		{
			// The root is cleared first, then the subfolders, then the files. A failure partway
			// through leaves the earlier attributes cleared and nothing deleted.
			ResetReadonlyAttribute(path);
			foreach (string dir in subDirs) ResetReadonlyAttribute(dir);
			foreach (string file in subFiles) XFile.ResetReadonlyAttribute(file);
		}
		else
		{
			// In this branch every item is checked before deletion, so a read-only item anywhere
			// aborts with nothing deleted. Messages for nested items name the root folder, not the
			// item itself.
			if (IsReadonly(path))
				throw new XOperationFailedException(
					string.Format("Folder is readonly: \"{0}\".", path));

			foreach (string dir in subDirs)
			{
				if (IsReadonly(dir)) throw new XOperationFailedException(
					string.Format("Folder \"{0}\" contains readonly subfolders.", path));
			}

			foreach (string file in subFiles)
			{
				if (XFile.IsReadonly(file)) throw new XOperationFailedException(
					string.Format("Folder \"{0}\" contains readonly files.", path));
			}
		}

		// Recursive delete, reached only after the read-only checks or resets above have passed
		// for every item.
		Directory.Delete(path, true);
	}

	/// <summary>
	/// Deletes specified folder with all subfolders and files.
	/// Ignores possible "this folder is readonly" error.
	/// </summary>
	/// <param name="path">
	/// Path to folder that needs to be deleted.
	/// </param>
	/// <exception cref="ArgumentNullException">
	/// <paramref name="path"/> is <see langword="null"/>.
	/// </exception>
	/// <exception cref="ArgumentException">
	/// <paramref name="path"/> is empty string -or-
	/// <paramref name="path"/> contains wildcard characters.
	/// -or-
	/// <paramref name="path"/> specifies file instead of folder.
	/// </exception>
	/// <exception cref="IOException">
	/// An I/O error occurred.
	/// -or-
	/// <paramref name="path"/> is invalid, or file, or
	/// path does not exist.
	/// </exception>
	/// <exception cref="UnauthorizedAccessException">
	/// Caller does not have required permissions.
	/// </exception>
	/// <exception cref="XOperationFailedException">
	/// Folder <paramref name="path"/> contains readonly subfolder.
	/// </exception>
	public static void DeleteReadonly(string path)
	{
		DeleteReadonly(path, false);
	}

	/// <summary>
	/// Deletes specified folder with all subfolders and files.
	/// Ignores possible "this folder is readonly" error.
	/// </summary>
	/// <param name="path">
	/// Path to folder that needs to be deleted.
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
	/// -or-
	/// <paramref name="path"/> specifies file instead of folder.
	/// </exception>
	/// <exception cref="IOException">
	/// An I/O error occurred.
	/// -or-
	/// <paramref name="path"/> is invalid, or file, or
	/// path does not exist.
	/// </exception>
	/// <exception cref="UnauthorizedAccessException">
	/// Caller does not have required permissions.
	/// </exception>
	/// <exception cref="XOperationFailedException">
	/// Folder <paramref name="path"/> contains readonly subfolder.
	/// </exception>
	public static void DeleteReadonly(string path, bool ignoreNotFoundError)
	{
		// With ignoreNotFoundError set, both flags are passed as RemoveReadonly |
		// IgnoreNotFoundError.
		Delete(
			path,
			XFileDirDeletionOptions.RemoveReadonly |
			(ignoreNotFoundError ?
			XFileDirDeletionOptions.IgnoreNotFoundError : 0));
	}

	#endregion
	}
}
