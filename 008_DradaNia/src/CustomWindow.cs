/*
 * Base window that changes how text inputs take focus. Clicking an unfocused TextBox or
 * PasswordBox focuses it and consumes the click; getting keyboard focus selects all of its text.
 * Up or Down without modifiers moves focus between text, password and button controls. Each
 * override calls the base first and stops if the event is already handled.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using XHelpers;

namespace DradaNia {
   public class CustomWindow : XWindow {
      protected override void OnInitialized(System.EventArgs e) {
         base.OnInitialized(e);
         
         if (!DesignerProperties.GetIsInDesignMode(this)) {}
      }

      protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e) {
         base.OnPreviewMouseLeftButtonDown(e);
         if (e.Handled) return;
         
         var source = e.Source as UIElement;
         if (null == source) return;

         var textBox = source as TextBox;
         var passwordBox = source as PasswordBox;
         // Marking the click as handled keeps the caret from moving, so the SelectAll from
         // OnPreviewGotKeyboardFocus survives. A click on an already focused TextBox collapses the
         // selection to the caret.
         if (textBox != null || passwordBox != null) {
            if (!source.IsKeyboardFocused) {
               source.Focus();
               e.Handled = true;
            }
            else if (textBox != null)
               textBox.Select(textBox.CaretIndex, 0);
         }
      }

      protected override void OnPreviewGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {
         base.OnPreviewGotKeyboardFocus(e);
         if (e.Handled) return;

         if (e.Source is TextBox)
            ((TextBox)e.Source).SelectAll();

         if (e.Source is PasswordBox)
            ((PasswordBox)e.Source).SelectAll();
      }

      protected override void OnPreviewKeyDown(KeyEventArgs e) {
         base.OnPreviewKeyDown(e);
         if (e.Handled) return;

         var source = e.Source as UIElement;
         if (null == source) return;

         var moveFocus
            = (e.Key.IsOneOf(Key.Up, Key.Down) && (e.KeyboardDevice.Modifiers == ModifierKeys.None))
                 ? (source is TextBoxBase || source is PasswordBox || source is ButtonBase || source is ToggleButton)
                 : false;

         // Up moves to the previous element in tab order and Down to the next; the event is
         // handled only when focus was moved.
         if (moveFocus)
            source.MoveFocus(new TraversalRequest((e.Key == Key.Up) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next));
         else return;
         
         e.Handled = true;
      }
   }
}
