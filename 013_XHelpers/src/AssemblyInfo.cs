namespace XHelpers
{
    /// <summary>
    /// Assembly information.
    /// </summary>
    internal static class AssemblyInfo
    {
        public const string Title = "XHelpers.Silverlight";
        public const string Description = "XHelpers Library — Silverlight Utilities";
    }
}
