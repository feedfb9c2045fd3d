using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Documents;

namespace XHelpers
{
	public static class XInput
	{
		/*
		 * Returns true if the key down with the modifier keys
		 * is the only one complete keys stroke.
		 */
		public static bool IsSoleKey(KeyEventArgs e, Key key)
		{
			// Modifiers must be exactly None, so Shift+Enter or Ctrl+Enter does not match.
			return e.Key == key
				&& e.KeyboardDevice.Modifiers == ModifierKeys.None;
		}

		/*
		 * Returns true if the key down is the ENTER key press only.
		 */
		public static bool IsSoleEnterKey(KeyEventArgs e)
		{
			return IsSoleKey(e, Key.Return);
		}

		/*
		 * Returns true if the key down is the ESCAPE key press only.
		 */
		public static bool IsSoleEscapeKey(this KeyEventArgs e)
		{
			return IsSoleKey(e, Key.Escape);
		}

		/*
		 * Returns true if none of the mouse buttons are pressed.
		 */
		public static bool IsNoneMouseButton(MouseButtonEventArgs e)
		{
			// All five buttons must be released. This is used by the button-up checks, where the
			// released button no longer counts as pressed.
			return e.LeftButton   == MouseButtonState.Released
			    && e.RightButton  == MouseButtonState.Released
			    && e.MiddleButton == MouseButtonState.Released
			    && e.XButton1     == MouseButtonState.Released
			    && e.XButton2     == MouseButtonState.Released;
		}

		/*
		 * Returns true if the left mouse button is the only one pressed.
		 */
		public static bool IsSoleLeftMouseButton(MouseButtonEventArgs e)
		{
			return e.LeftButton   == MouseButtonState.Pressed
			    && e.RightButton  == MouseButtonState.Released
			    && e.MiddleButton == MouseButtonState.Released
			    && e.XButton1     == MouseButtonState.Released
			    && e.XButton2     == MouseButtonState.Released;
		}

		/*
		 * Returns true if the right mouse button is the only one pressed.
		 */
		public static bool IsSoleRightMouseButton(MouseButtonEventArgs e)
		{
			return e.LeftButton   == MouseButtonState.Released
			    && e.RightButton  == MouseButtonState.Pressed
			    && e.MiddleButton == MouseButtonState.Released
			    && e.XButton1     == MouseButtonState.Released
			    && e.XButton2     == MouseButtonState.Released;
		}

		/*
		 * Returns true if the mouse button single-click event was the only
		 * event.
		 */
		public static bool IsSoleLeftMouseButtonSingleClick(MouseButtonEventArgs e)
		{
			// ChangedButton confirms the left button caused this event. In a double click, the
			// first press has ClickCount 1 and matches here; the second has ClickCount 2 and
			// matches only IsSoleLeftMouseButtonDoubleClick.
			return IsSoleLeftMouseButton(e)
			    && e.ChangedButton == MouseButton.Left
			    && e.ClickCount == 1;
		}

		/*
		 * Returns true if the right mouse button single-click event was the
		 * only event.
		 */
		public static bool IsSoleRightMouseButtonSingleClick(MouseButtonEventArgs e)
		{
			return IsSoleRightMouseButton(e)
			    && e.ChangedButton == MouseButton.Right
			    && e.ClickCount == 1;
		}

		/*
		 * Returns true if the mouse button double-click event was the only one.
		 */
		public static bool IsSoleLeftMouseButtonDoubleClick(MouseButtonEventArgs e)
		{
			return IsSoleLeftMouseButton(e)
			    && e.ChangedButton == MouseButton.Left
			    && e.ClickCount == 2;
		}

		/*
		 * Returns true if the left mouse button up was the last event.
		 */
		public static bool IsSoleLeftMouseButtonUp(MouseButtonEventArgs e)
		{
			// After the release no button is held, and ChangedButton tells which one was let go.
			return IsNoneMouseButton(e)
			    && e.ChangedButton == MouseButton.Left
			    && e.ClickCount == 1;
		}

		/*
		 * Returns true if the right mouse button up was the last event.
		 */
		public static bool IsSoleRightMouseButtonUp(MouseButtonEventArgs e)
		{
			return IsNoneMouseButton(e)
			    && e.ChangedButton == MouseButton.Right
			    && e.ClickCount == 1;
		}

		/*
		 * Converts a modifier keys set to an array of strings. These strings
		 * should be concatenated using '+' for display purpose.
		 */
		public static string[] ModifierKeysToDisplayStrings(ModifierKeys modifiers)
		{
			// The order is always Ctrl, Alt, Shift, Windows, whatever order the flags were
			// combined in. For example, Shift|Control gives ["Ctrl", "Shift"]. None gives an empty
			// array.
			List<string> keys = new List<string>();
			if ((modifiers & ModifierKeys.Control) != 0)
				keys.Add("Ctrl");
			if ((modifiers & ModifierKeys.Alt) != 0)
				keys.Add("Alt");
			if ((modifiers & ModifierKeys.Shift) != 0)
				keys.Add("Shift");
			if ((modifiers & ModifierKeys.Windows) != 0)
				keys.Add("Windows");

			return keys.ToArray();
		}

        /*
         * Converts a modifier keys set to a display friendly string.
         */
        public static string ModifierKeysToDisplayString(ModifierKeys modifiers)
        {
            StringBuilder x = new StringBuilder();
            foreach (string key in ModifierKeysToDisplayStrings(modifiers))
            {
                // '+' goes only between names, never before the first. None yields an empty
                // string.
                if (x.Length != 0)
                    x.Append('+');
                x.Append(key);
            }

            return x.ToString();
        }

        /*
         * Converts a KeyGesture's key and modifiers combination to
         * a display friendly string.
         */
        public static string ModifierKeysToDisplayString(Key key, ModifierKeys modifiers)
        {
            // Modifiers come before the key, and the key text is the enum name. For example, Key.S
            // with Control|Shift gives "Ctrl+Shift+S", and Key.Return alone gives "Return".
            if (modifiers == ModifierKeys.None)
                return key.ToString();
            else
                return string.Format("{1}+{0}",
                                     key, ModifierKeysToDisplayString(modifiers));
        }


        public static InputGestureCollection CreateInputs(Key key)
        {
            return CreateInputs(key, ModifierKeys.None);
        }

        public static InputGestureCollection CreateInputs(
                Key key, ModifierKeys modifiers)
        {
            // KeyGesture throws for pairs it does not accept, such as a plain letter key with no
            // modifier. The single-argument overload therefore suits keys like function keys.
            return new InputGestureCollection {
                new KeyGesture(key, modifiers, ModifierKeysToDisplayString(key, modifiers))
            };
        }

        public static string ExtractGestureDisplayString(FrameworkElement element)
        {
            // Only ButtonBase commands are examined. Any other element, a command that is not a
            // RoutedUICommand, no gestures, or a first gesture that is not a KeyGesture all give
            // null.
            ICommand command = null;

            if (element is ButtonBase)
                command = ((ButtonBase)element).Command;

            RoutedUICommand uiCommand = null;
            if (command != null)
                uiCommand = command as RoutedUICommand;

            InputGestureCollection gestures = null;
            if (uiCommand != null)
                gestures = uiCommand.InputGestures;

            KeyGesture gesture = null;
            if (gestures != null && gestures.Count > 0)
                gesture = gestures[0] as KeyGesture;

            if (gesture != null)
                return gesture.DisplayString;
            else
                return null;
        }

        static XInput()
        {
            Library.Access();
        }

        /*
         * Sets the menu item's tool tip to its command's text if no tool tip
         * has been set yet.
         */
        public static bool ProvideMenuItemWithToolTip(MenuItem menuItem)
        {
            // An existing tooltip is never replaced. The result is true only when the command's
            // text was set as the tooltip.
            if (menuItem.ToolTip != null)
                return false;
            else
            {
                RoutedUICommand uiCommand = menuItem.Command as RoutedUICommand;
                if (uiCommand != null && uiCommand.Text != null)
                {
                    menuItem.ToolTip = uiCommand.Text;
                    return true;
                }
                else
                    return false;
            }
        }

        public static void ProvideMenuItemsWithToolTips(MenuItem menuItem)
        {
            ProvideMenuItemsWithToolTips(menuItem, true);
        }

        public static void ProvideMenuItemsWithToolTips(MenuItem menuItem, bool processRoot)
        {
            ProvideMenuItemsWithToolTips(menuItem, processRoot, true);
        }

        public static void ProvideMenuItemsWithToolTips(MenuItem menuItem, bool processRoot,
                                                        bool recursive)
        {
            // processRoot decides whether menuItem itself is handled. Non-MenuItem nodes such as
            // separators are skipped.
            XLogicalTreeHelper.ProcessNodes(menuItem, processRoot, recursive, delegate(FrameworkElement element) {
                if (element is MenuItem)
                    ProvideMenuItemWithToolTip((MenuItem)element);
            });
        }

        public static void ProvideMenuItemsWithToolTips(Menu menu)
        {
            ProvideMenuItemsWithToolTips(menu, true);
        }

        public static void ProvideMenuItemsWithToolTips(Menu menu, bool recursive)
        {
            // The Menu itself never gets a tooltip; only its items are processed.
            XLogicalTreeHelper.ProcessNodes(menu, false, recursive, delegate(FrameworkElement element) {
                if (element is MenuItem)
                    ProvideMenuItemWithToolTip((MenuItem)element);
            });
        }

        /*
         * Replaces the element's text tool tip with a text block holding
         * the tool tip text followed by the command's gesture in bold.
         */
        public static bool ProvideToolTipWithGesture(FrameworkElement element)
        {
            // Only string tooltips are converted. After one call the tooltip is a TextBlock, so a
            // second call returns false and leaves it alone. For example, "Save" with Ctrl+S
            // becomes "Save (Ctrl+S)" with the gesture in bold.
            string toolTip = element.ToolTip as string;
            string gesture = ExtractGestureDisplayString(element);

            if (toolTip == null)
                return false;
            else
            {
                Span span = new Span(new Run(toolTip));
                if (gesture != null)
                {
                    span.Inlines.Add(" (");
                    span.Inlines.Add(new Bold(new Run(gesture)));
                    span.Inlines.Add(")");
                }

                element.ToolTip = new TextBlock(span);
                return true;
            }
        }

        public static void ProvideToolTipsWithGestures(FrameworkElement root)
        {
            ProvideToolTipsWithGestures(root, true);
        }

        public static void ProvideToolTipsWithGestures(FrameworkElement root, bool processRoot)
        {
            // Always recursive: every FrameworkElement in the logical tree below root is offered,
            // and root too if processRoot is true.
            XLogicalTreeHelper.ProcessNodes(root, processRoot, delegate(FrameworkElement element) {
                ProvideToolTipWithGesture(element);
            });
        }
	}
}
