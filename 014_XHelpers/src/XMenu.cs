using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using System.Windows.Controls.Primitives;

namespace XHelpers
{
	public static class XMenu
	{
		/*
		 * XMenu.AppendCommand() appends a new command to a 'menu'. A separator
		 * will be added if 'separate' method parameter is true.
		 */

		public static void AppendCommand(MenuBase menu, RoutedCommand command)
		{
			AppendCommand(menu, command, false);
		}

		public static void AppendCommand(MenuBase menu, RoutedCommand command,
		                                 bool separate)
		{
			// A separator is added only after existing items, so a menu never starts with one.
			if (separate && menu.Items.Count > 0)
				AppendSeparator(menu);

			// The command object itself becomes the item, and the menu generates a container for
			// it.
			menu.Items.Add(command);
		}

		/*
		 * XMenu.AppendSeparator() appends a new separator to a 'menu'.
		 */

		public static void AppendSeparator(MenuBase menu)
		{
			menu.Items.Add(new Separator());
		}

		static XMenu()
		{
			Library.Access();
		}
	}
}
