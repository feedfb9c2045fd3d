using System.Windows;

namespace XHelpers
{
	/// <summary>
	/// Represents the method that <see cref="XLogicalTreeHelper"/> calls for each visited element of a logical tree.
	/// </summary>
	public delegate void XProcessElementCallback(FrameworkElement element);
}
