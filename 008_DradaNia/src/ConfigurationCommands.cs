/*
 * Declares the routed UI commands used to configure correction causes and correction document
 * types. These cover create, edit and remove for each of the two entities, include and exclude for
 * a cause, and bind and unbind between a document type and a cause. Each command is a single
 * static RoutedUICommand built with Russian display text, a command name and this class as owner.
 * Read-only static properties expose those instances. WPF command bindings match commands by
 * instance, so XAML and handlers must both go through these properties to reach the same objects.
 */
using System.Windows.Input;

namespace DradaNia
{
    public class ConfigurationCommands
    {
        /// <summary>
        /// The arguments are, in order, the text shown in the UI, the command's Name and the owning
        /// type.
        /// </summary>
        private static readonly RoutedUICommand _CreateCause_ = new RoutedUICommand("Создание причины корректировки", "CreateCause", typeof(ConfigurationCommands));
        private static readonly RoutedUICommand _EditCause_ = new RoutedUICommand("Редактирование причины корректировки", "EditCause", typeof(ConfigurationCommands));
        private static readonly RoutedUICommand _RemoveCause_ = new RoutedUICommand("Удаление причины корректировки", "RemoveCause", typeof(ConfigurationCommands));

        private static readonly RoutedUICommand _CreateDocumentType_ = new RoutedUICommand("Создание типа документа корректировки", "CreateDocumentType", typeof(ConfigurationCommands));
        private static readonly RoutedUICommand _EditDocumentType_ = new RoutedUICommand("Редактирование типа документа корректировки", "EditDocumentType", typeof(ConfigurationCommands));
        private static readonly RoutedUICommand _RemoveDocumentType_ = new RoutedUICommand("Удаление типа документа корректировки", "RemoveDocumentType", typeof(ConfigurationCommands));

        /// <summary>
        /// Include and exclude work on a cause alone, while bind and unbind link or unlink a
        /// document type and a cause, as their display texts state.
        /// </summary>
        private static readonly RoutedUICommand _IncludeCause_ = new RoutedUICommand("Подключение причины корректировки", "IncludeCause", typeof(ConfigurationCommands));
        private static readonly RoutedUICommand _ExcludeCause_ = new RoutedUICommand("Отключение причины корректировки", "ExcludeCause", typeof(ConfigurationCommands));
        private static readonly RoutedUICommand _BindDocumentType_ = new RoutedUICommand("Подключение типа документа к причине корректировки", "BindDocumentType", typeof(ConfigurationCommands));
        private static readonly RoutedUICommand _UnbindDocumentType_ = new RoutedUICommand("Отключение типа документа от причины корректировки", "UnbindDocumentType", typeof(ConfigurationCommands));

        /// <summary>
        /// Every property returns the same static readonly instance, so a command's identity stays
        /// fixed for the whole run of the application.
        /// </summary>
        public static RoutedUICommand CreateCause
        {
            get { return _CreateCause_; }
        }

        public static RoutedUICommand EditCause
        {
            get { return _EditCause_; }
        }

        public static RoutedUICommand RemoveCause
        {
            get { return _RemoveCause_; }
        }

        public static RoutedUICommand CreateDocumentType
        {
            get { return _CreateDocumentType_; }
        }

        public static RoutedUICommand EditDocumentType
        {
            get { return _EditDocumentType_; }
        }

        public static RoutedUICommand RemoveDocumentType
        {
            get { return _RemoveDocumentType_; }
        }

        public static RoutedUICommand IncludeCause
        {
            get { return _IncludeCause_; }
        }

        public static RoutedUICommand ExcludeCause
        {
            get { return _ExcludeCause_; }
        }

        public static RoutedUICommand BindDocumentType
        {
            get { return _BindDocumentType_; }
        }

        public static RoutedUICommand UnbindDocumentType
        {
            get { return _UnbindDocumentType_; }
        }
    }
}
