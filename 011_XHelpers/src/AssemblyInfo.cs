namespace XHelpers
{
    /// <summary>
    /// Contains information about XHelpers Core library.
    /// </summary>
    internal class AssemblyInfo
    {
        /// <summary>
        /// Title of XHelpers Core library.
        /// </summary>
        public const string Title = "XHelpers.Core";

        /// <summary>
        /// Description of XHelpers Core library.
        /// </summary>
        public const string Description = "XHelpers Library — Core Utilities";

        /// <summary>
        /// Dummy constructor. Don't call.
        /// </summary>
        public AssemblyInfo()
        { }
    }
}
