using System.Windows;
using System.Security.Permissions;

namespace XHelpers
{
	// -----------------------------------------------------------------
	/// <summary>
	/// Provides values used to lay out the stock busy overlay associated to an element.
	/// </summary>
	public static class XBusyOverlayHelpers
	{
		//
		// METHODS
		//

		static XBusyOverlayHelpers()
		{
			// Runs once, before the first read of HorizontalAlignment, so Library.Access always
			// precedes any use of this type.
			Library.Access();
		}

		/// <exclude />
		public static HorizontalAlignment HorizontalAlignment		{ get { return XDesignHelpers.UseActualStyles? HorizontalAlignment.Stretch: HorizontalAlignment.Left; } }
	}
	// -----------------------------------------------------------------
}
