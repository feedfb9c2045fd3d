namespace XHelpers
{
	// -----------------------------------------------------------------
	/// <summary>
	/// Access point of XHelpers.Windows: initializes XHelpers.Core.
	/// </summary>
	internal static class Library
	{
		internal static void Access() { }

		static Library()
		{
			XHelpersLibrary.Initialize();
		}
	}
	// -----------------------------------------------------------------
}
