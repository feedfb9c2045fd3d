using System.Windows.Controls;

namespace SilverlightApp
{
    /// <summary>
    /// Нужен для блокирования страницы при выполнении задач на сервере. Размер элемента управления задается снаружи.
    /// </summary>
    public class BlockingControl : UserControl
    {
        /// <summary>
        /// Narrows Content to UIElement; the value is passed through unchanged.
        /// </summary>
        public new System.Windows.UIElement Content
        {
            get { return base.Content; }
            set 
            { 
                base.Content = value;
            }
        }
    }
}
