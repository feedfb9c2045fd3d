/*
 * Keyboard-focus helpers. The Strict variants turn a failed Focus or MoveFocus call into an
 * XOperationFailedException instead of a false result.
 */
using System.Windows;
using System.Windows.Input;

namespace XHelpers
{
	public static class XFocus
	{
		/*
		 * XFocus.StrictFocus() focuses the given element. If the focusing
		 * fails, an exception is thrown.
		 */

		public static void StrictFocus(UIElement element)
		{
			StrictFocusEx(element);
		}

		public static bool MoveToFirstElementOf(UIElement element)
		{
            // Asks element to move focus to its first focusable descendant and returns whether
            // that succeeded.
            return
              element.MoveFocus(
                new TraversalRequest(FocusNavigationDirection.First));
		}

		public static void StrictMoveToFirstElementOf(UIElement element)
		{
			if (!MoveToFirstElementOf(element))
				throw new XOperationFailedException("Can not move keyboard focus.");
		}

		public static void StrictFocusEx(object element)
        {
			XArgCheck.VerifyNotNull(element);

			// A non-UIElement argument throws InvalidCastException here. On failure, the message
			// includes the element's ToString text.
			if (!((UIElement)element).Focus())
				throw new XOperationFailedException(
					string.Format("Can not set keyboard focus to element: \"{0}\".",
					              element));
		}

		static XFocus()
		{
			Library.Access();
		}
	}
}
