using System;
using System.Globalization;
using System.Windows.Data;

namespace XHelpers
{
	// -----------------------------------------------------------------
	/// <summary>
	/// Converts the busy state of a window (<see cref="XWindow.IsBusy"/>) to <b>IsEnabled</b>: a busy window is disabled.
	/// </summary>
	[ValueConversion(typeof(Boolean), typeof(Boolean))]
	public class XBusyToIsEnabledConverter : IValueConverter
	{
		public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
		{
			return !(Boolean)value;
		}

		public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
		{
			return !(Boolean)value;
		}
	}
	// -----------------------------------------------------------------
}
