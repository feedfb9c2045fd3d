using System.Windows;
using System.Windows.Controls;
using XHelpers;
namespace DradaNia
{
   public partial class App
   {
      /// <summary>
      /// Показывает в главном окне заголовок выбранной страницы.
      /// </summary>
      public static void SetMainWindowPageTitle() {
         MainWindow.SetPageTitle(SelectedPage.Title);
      }
   }
}
