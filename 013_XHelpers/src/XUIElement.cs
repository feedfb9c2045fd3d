using System;
using System.Windows;
using System.Windows.Media;
using XHelpers;

namespace XHelpers
{
    /// <summary>
    /// Provides methods related to operations with <see cref="UIElement"/>
    /// class instances.
    /// </summary>
    public static class XUIElement
    {
        static XUIElement() { Library.Access(); }

        /// <summary>
        /// Determines position of specified coordinates relative to the
        /// specified parent within the boundaries of the specified element.
        /// </summary>
        /// 
        /// <exception cref="InvalidOperationException">
        /// Element is not a descendant of parent.
        /// </exception>
        public static Point GetRelativePoint(
            UIElement element, UIElement parent, Point point)
        {
            // Throws when the two elements are not in an ancestor relation, as documented above.
            var transform = element.TransformToVisual(parent);
            return transform.Transform(point);
        }

        /// <summary>
        /// Determines position of the top-left corner of the specified element
        /// relative to the specified parent within the boundaries of the parent element.
        /// </summary>
        /// 
        /// <exception cref="InvalidOperationException">
        /// Element is not a descendant of parent.
        /// </exception>
        public static Point GetRelativeOffset(UIElement element, UIElement parent)
        {
            // Point() is (0,0), so the result is the element's top-left corner in the parent's
            // coordinates; for example, (10,20) for an untransformed element placed 10 right and
            // 20 down.
            return GetRelativePoint(element, parent, new Point());
        }
    }
}
