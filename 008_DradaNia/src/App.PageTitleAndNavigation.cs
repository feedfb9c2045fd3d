using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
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

      /// <summary>
      /// Завершает ожидание, начатое навигацией (PrepareToNavigation), когда страница загружена (CustomPage).
      /// Пока фоновая операция, выполнявшая навигацию, не окончена, ее поток держит свою блокировку
      /// и синхронизируется с потоком UI: ждать ее здесь нельзя, проверка повторяется из очереди диспетчера.
      /// </summary>
      public static void CompleteNavigation() {
         if (XBackgroundOperation.IsActive)
            XDispatcher.BeginInvoke(DispatcherPriority.Background, CompleteNavigation);
         else
            XBackgroundOperation.WaitOperationDeactivateAppWaiting();
      }
   }
}
