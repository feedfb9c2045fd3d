/*
 * Shows a semi-transparent gray overlay over the navigation frame while XApplication reports busy,
 * and wires up startup, exit and unhandled-exception handling. Application_Startup makes a
 * FrontalLayout the root visual and subscribes to IsBusyChanged. On busy, the handler builds a
 * popup sized and placed over the frame, disables the root control and moves focus to the overlay.
 * On idle, it removes the popup and restores the earlier focus. The two static fields carry this
 * state between calls, so the idle branch relies on a popup created by an earlier busy call.
 */
using System;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using XHelpers;
using SilverlightApp;

namespace SilverlightApp
{
    public partial class App : Application
    {
        public new static App Current
        {
            get { return Application.Current as App; }
        }

        public static FrontalLayout RootControl { get { return XApplication.RootControl as FrontalLayout; } }

        private static void NavigationFrameSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The popup does not follow layout on its own, so frame resizes are copied onto the
            // overlay only while a popup exists.
            if (_DisablingPopup_ != null)
            {
                var blockingControl = (BlockingControl)_DisablingPopup_.Child;
                blockingControl.Width = e.NewSize.Width;
                blockingControl.Height = e.NewSize.Height;
            }
        }
        private static void XApplication_IsBusyChanged()
        {
            if (XApplication.IsBusy)
            {
                var blockingControl = new Rectangle
                {
                    HorizontalAlignment= System.Windows.HorizontalAlignment.Stretch,
                    VerticalAlignment = VerticalAlignment.Stretch,
                    Opacity=0.75,
                    Fill= new SolidColorBrush(Colors.LightGray),
                };
                var hint = new ContentControl();

                var content = new Grid();
                content.Children.Add(blockingControl);
                content.Children.Add(hint);

                var navigationFrame = RootControl.navigationFrame;
                var wrapper = new BlockingControl { Content = content, Width = RootControl.navigationFrame.ActualWidth, Height = RootControl.navigationFrame.ActualHeight };

                // Offsetting the popup by the frame's position within the root control makes the
                // overlay cover only the frame.
                var navigationFrameOffset = XUIElement.GetRelativeOffset(navigationFrame, RootControl);
                _DisablingPopup_ = new Popup { Child = wrapper, HorizontalOffset = navigationFrameOffset.X, VerticalOffset = navigationFrameOffset.Y };

                // Removing the handler before adding it keeps a single subscription when busy is
                // raised repeatedly.
                navigationFrame.SizeChanged -= NavigationFrameSizeChanged;
                navigationFrame.SizeChanged += NavigationFrameSizeChanged;

                // Focus is recorded before StrictFocus moves it to the overlay, so it can be
                // handed back when the busy state ends.
                _PreDisablingFocus_ = FocusManager.GetFocusedElement() as Control;

                XApplication.LayoutRoot.Children.Add(_DisablingPopup_);
                _DisablingPopup_.IsOpen = true;
                XFocus.StrictFocus(wrapper);

                XApplication.RootControl.IsEnabled = false;
                XApplication.LayoutRoot.Background = new SolidColorBrush(Colors.Black);
            }
            else
            {
                XApplication.LayoutRoot.Background = new SolidColorBrush(Colors.White);

                XApplication.RootControl.IsEnabled = true;
                _DisablingPopup_.IsOpen = false;
                XApplication.LayoutRoot.Children.Remove(_DisablingPopup_);
                _DisablingPopup_ = null;

                // If no Control had focus before the overlay appeared, focus is left where it is.
                if (_PreDisablingFocus_ != null)
                    XFocus.StrictFocus(_PreDisablingFocus_);

            }
        }
        
        private static Popup _DisablingPopup_;
        private static Control _PreDisablingFocus_;


        public App()
        {
            XProgram.SpecifyMainModuleName("SilverlightApp.xap");
            XProgram.SpecifyMainThread();

            XDebug.PrintOperation("Starting the application");

            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            this.RootVisual = new FrontalLayout();
            XApplication.IsBusyChanged += XApplication_IsBusyChanged;
        }

        private void Application_Exit(object sender, EventArgs e)
        {
            XDebug.PrintOperation("Exiting from the application");
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            XFatalError.ProcessUnhandledException(e.ExceptionObject);
        }
    }
}
