using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using XHelpers;

namespace SilverlightApp
{
    /// <summary>
    /// Фронтальный слой, в котором располагается навигация аппликации, служебные области управления.
    /// </summary>
    public partial class FrontalLayout : UserControl
    {

        public FrontalLayout()
        {
            InitializeComponent();
            // Так как в проекте мы не можем пользоваться MVVM, который используется в "правильных" проектах,
            // попробуем эмулировать окружение на ViewModel через сайдэффекты.

            this.navigationFrame.Content = new MainPage();
        }

        private void FrontalLayout_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again if the control is re-added, so setup runs once.
            Loaded -= FrontalLayout_Loaded;

            XApplication.SpecifyDispatcher(Dispatcher);
            // Cast requires the root control to be a FrontalLayout.
            XApplication.LayoutRoot = ((FrontalLayout)XApplication.RootControl).gridRoot;

            // Kept so the idle state restores the original background.
            var initialStatusBackground = stackpanelStatus.Background;

            XAppWaiting.DisplayAppWaitingStatusHandler += (isActive, caption, data) => XDispatcher.Synchronize(() =>
                {
                    if (isActive)
                    {
                        stackpanelStatus.Background = new SolidColorBrush(Colors.Black);
                        // A null caption falls back to a default, e.g. caption "Saving" shows
                        // "Saving ...".
                        textblockStatus.Text = String.Format("{0} ...", caption ?? "Executing operation");
                    }
                    else
                    {
                        textblockStatus.Text = " ";
                        stackpanelStatus.Background = initialStatusBackground;
                    }
                });
        }
    }
}
