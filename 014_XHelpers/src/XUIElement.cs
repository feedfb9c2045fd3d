using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using System.Windows.Controls.Primitives;

namespace XHelpers
{
	public static class XUIElement
	{
		/*
		 * Gets an element rendering area offset relative to its parent or a
		 * different element.
		 */

		public static Point GetRelativePoint(UIElement element, UIElement parent, Point point)
		{
			// TransformToVisual throws when the two elements share no common visual ancestor.
			GeneralTransform transform = element.TransformToVisual(parent);
			return transform.Transform(point);
		}

		public static Point GetRelativeOffset(UIElement element, UIElement parent)
		{
			// new Point() is (0,0), so the result is element's top-left corner in parent's
			// coordinates.
			return GetRelativePoint(element, parent, new Point());
		}

		static XUIElement()
		{
			Library.Access();
		}
	}
}
