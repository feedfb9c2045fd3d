/*
 * Declares three list-numbering modes; without explicit values they are 0, 1 and 2.
 */
namespace ElementaryExtensions {
    /// <preliminary>X</preliminary>
    public enum ЄConsoleDialogListNumeration {
        Normal,
        StartFromZero,
        EndWithZero,
    }

}
