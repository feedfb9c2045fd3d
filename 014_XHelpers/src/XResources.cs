/*
 * Builds a ComponentResourceKey for each key property, owned by XResources: each getter passes its
 * own method to CreateKey, which uses the name returned for that getter. The static constructor
 * calls Library.Access before any key is built.
 */
using System;
using System.Windows;
using System.Reflection;
using System.Security.Permissions;

namespace XHelpers
{
	// -----------------------------------------------------------------
	/// <summary>
	/// Providex XHelpers resource keys.
	/// </summary>
	public static class XResources
	{
		//
		// RESOURCE KEYS
		//

		/// <exclude />
		public static ComponentResourceKey BusyOverlayDataTemplateKey		{ get { return CreateKey(MethodBase.GetCurrentMethod()); } }
		/// <exclude />
		public static ComponentResourceKey SimpleBusyOverlayDataTemplateKey	{ get { return CreateKey(MethodBase.GetCurrentMethod()); } }

		static XResources()
		{
			Library.Access();
		}

		//
		// HELPER METHODS
		//

		private static ComponentResourceKey CreateKey(MethodBase getMethod)
		{
			String key = XPropertyInfo.ExtractNameByGetMethod(getMethod);
			// Drops the last three characters, so a name of "BusyOverlayDataTemplateKey" becomes
			// "BusyOverlayDataTemplate"; a name shorter than three characters would make Substring
			// throw.
			return new ComponentResourceKey(typeof(XResources), key.Substring(0, key.Length - 3));
		}
	}
	// -----------------------------------------------------------------
}
