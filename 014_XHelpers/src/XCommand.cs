/*
 * Helpers for WPF routed commands. Suppress attaches a binding that always reports the command as
 * unavailable on an element. The TryExecute overloads all lead to one method that runs a command
 * only when it can execute.
 */
using System.Windows;
using System.Windows.Input;

namespace XHelpers
{
	public static class XCommand
	{
		public static void Suppress(UIElement element, ICommand command)
		{
			// The binding has no Executed handler, only a CanExecute handler. That handler sets
			// Handled, so the query stops at this element and no outer binding can re-enable the
			// command.
			element.CommandBindings.Add(
				new CommandBinding(command, null, SuppressHandler));
		}

		/*
		 * Conditionally executes a command.
		 */

		public static bool TryExecute(RoutedCommand command)
		{
			// The shorter overloads pass false for soundSignalDisabled and null for the parameter
			// and target.
			return TryExecute(false, command);
		}

		public static bool TryExecute(RoutedCommand command,
		                              object paramater)
		{
			return TryExecute(false, command, paramater);
		}

		public static bool TryExecute(RoutedCommand command,
		                              object paramater,
		                              IInputElement target)
		{
			return TryExecute(false, command, paramater, target);
		}

		public static bool TryExecute(bool soundSignalDisabled,
		                              RoutedCommand command)
		{
			return TryExecute(soundSignalDisabled, command, null);
		}

		public static bool TryExecute(bool soundSignalDisabled,
		                              RoutedCommand command,
		                              object paramater)
		{
			return TryExecute(soundSignalDisabled, command, paramater, null);
		}

		public static bool TryExecute(bool soundSignalDisabled,
		                              RoutedCommand command,
		                              object paramater,
		                              IInputElement target)
		{
			// With a null target, WPF routes the query and the execution from the element that has
			// keyboard focus.
			if (command.CanExecute(paramater, target))
			{
				command.Execute(paramater, target);
				return true;
			}
			else
			{
				// When soundSignalDisabled is true, a failed CanExecute plays XSound.PlayDisabled
				// before returning false.
				if (soundSignalDisabled)
					XSound.PlayDisabled();
				return false;
			}
		}

		static XCommand()
		{
			Library.Access();
		}

		private static void SuppressHandler(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = false;
			e.Handled = true;
		}
	}
}
