using System.Reflection;

using XHelpers;

[assembly: AssemblyTitle(        AssemblyInfo.Title                 )]
[assembly: AssemblyDescription(  AssemblyInfo.Description           )]

namespace XHelpers
{
    // ******************************************************************************************** //

    internal static class           AssemblyInfo
    {
        public const           string Title         = "XHelpers.PAccess";
        public const           string Description   = "XHelpers Library — Platform Access Utilities";
    }

    // ******************************************************************************************** //
}
