/*
 * A page that, once loaded, asks App to set the main window's page title.
 */
using System.Windows;

namespace DradaNia
{
    public partial class MainPage : CustomPage
    {
        public MainPage()
        {
            InitializeComponent();
        }

        private void StartPage_Loaded(object sender, RoutedEventArgs e)
        {
            App.SetMainWindowPageTitle();
        }
    }
}
