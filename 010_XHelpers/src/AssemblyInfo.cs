using System;

namespace XHelpers {
	internal static class AssemblyInfo {

		#region Constants

		public const string Title = "XHelpers.Console";
		public const string Description = "XHelpers Library — Console Application Support";

		#endregion

	}
}
