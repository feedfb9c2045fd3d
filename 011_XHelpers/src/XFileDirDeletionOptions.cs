using System;

namespace XHelpers
{
    /// <summary>
    /// Specifies behavior of file system deletion methods.
    /// </summary>
    [
        Flags
    ]
    public enum XFileDirDeletionOptions
    {
        /// <summary>
        /// No options specified; readonly files and folders will not be deleted, and nonexistent entries will raise errors.
        /// </summary>
        None = 0,

        /// <summary>
        /// Specifies that readonly flag should be removed from deleted files, folders and their content.
        /// </summary>
        RemoveReadonly = 0x01,

        /// <summary>
        /// Specifies that lack of target entry to delete should not be considered an error.
        /// </summary>
        IgnoreNotFoundError = 0x02,
    }
}
