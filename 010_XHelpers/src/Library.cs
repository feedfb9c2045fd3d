namespace XHelpers
{
	/// <summary>
	/// Access point of XHelpers.Console: initializes XHelpers.Core before the console classes are used.
	/// </summary>
	internal static class Library
	{
		internal static void Access()
		{
			// For checking environment only...
		}

		static Library()
		{
			XHelpersLibrary.Initialize();
		}
	}
}
