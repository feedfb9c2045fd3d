using System;
using System.Resources;
using System.Reflection;
using System.Windows;
using System.Security.Permissions;

[assembly: AssemblyTitle(XHelpers.AssemblyInfo.Title)]
[assembly: AssemblyDescription(XHelpers.AssemblyInfo.Description)]

namespace XHelpers
{
	// -----------------------------------------------------------------
	/// <exclude />
	internal static class AssemblyInfo
	{
		public const String Title = "XHelpers.Windows";
		public const String Description = "XHelpers Library — Window Utilities";
	}
	// -----------------------------------------------------------------
}
