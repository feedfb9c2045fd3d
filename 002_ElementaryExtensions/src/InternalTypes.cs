using System;

namespace ElementaryExtensions
{
	internal static class InternalTypes
	{
		public static readonly Type Library;
		public static readonly Type Thread;
		public static readonly Type FatalError;

		static InternalTypes()
		{
			ЄLibrary.DemandFullFunctionalMode();

			Library    = LoadType("Library");
			Thread     = LoadType("Thread");
			FatalError = LoadType("FatalError");
		}

		private static Type LoadType(string strTypeNameWithoutNamespace)
		{
			return ЄLibrary.InternalAssembly.GetType("ElementaryExtensions.Internal." + strTypeNameWithoutNamespace, true);
		}

		public static void Access()
		{ }
	}
}
