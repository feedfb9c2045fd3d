using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using XHelpers;

namespace DradaNia
{
    /// <summary>
    /// Страница конфигурирования причин и типов документов корректировки (для администратора).
    /// Категория корректировки задается флагами «процентная» и «влияет на единицы»; для нее показываются
    /// подключенные и неподключенные причины, для выбранной причины — подключенные и неподключенные типы документов.
    /// Обращения к базе данных выполняются фоновыми операциями, списки обновляются в потоке UI.
    /// </summary>
    public partial class ConfigurationPage : CustomPage
    {
        private delegate int Procedure(ref string errorMessage);

        private CorrectionCause _SelectedCause_;

        public ConfigurationPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Открывает новую страницу конфигурирования.
        /// </summary>
        public static void OpenNew()
        {
            App.Navigate(new ConfigurationPage());
        }

        #region Команды страницы

        public override void DoCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            var command = e.Command as RoutedUICommand;
            e.Handled = true;

            if (command == ConfigurationCommands.CreateCause)
                CorrectionCauseDocTypeWindow.PerformCreateCauseDialog(listboxCandidateCauses, cause => Reload(cause.Id));
            else if (command == ConfigurationCommands.EditCause)
                CorrectionCauseDocTypeWindow.PerformEditCauseDialog(listboxActiveCauses, _SelectedCause_, cause => Reload(cause.Id));
            else if (command == ConfigurationCommands.RemoveCause)
            {
                CorrectionCause cause = _SelectedCause_;
                if (Confirm("Удалить причину корректировки «{0}»?", cause.Name))
                    Execute(command, null, (ref string error) => App.Database.DradaNia_RemoveCause(cause.Id, ref error));
            }
            else if (command == ConfigurationCommands.CreateDocumentType)
                CorrectionCauseDocTypeWindow.PerformCreateDocumentTypeDialog(listboxUnboundDocumentTypes, documentType => Reload(SelectedCauseId));
            else if (command == ConfigurationCommands.EditDocumentType)
                CorrectionCauseDocTypeWindow.PerformEditDocumentTypeDialog(listboxBoundDocumentTypes, SelectedDocumentType, documentType => Reload(SelectedCauseId));
            else if (command == ConfigurationCommands.RemoveDocumentType)
            {
                CorrectionDocumentType documentType = SelectedDocumentType;
                if (Confirm("Удалить тип документа корректировки «{0}»?", documentType.Name))
                    Execute(command, SelectedCauseId, (ref string error) => App.Database.DradaNia_RemoveDocumentType(documentType.Id, ref error));
            }
            else if (command == ConfigurationCommands.IncludeCause || command == ConfigurationCommands.ExcludeCause)
            {
                Guid causeId = _SelectedCause_.Id;
                bool percental = IsPercental, affectsUnits = IsAffectingUnits;
                Execute(command, causeId, (ref string error) => command == ConfigurationCommands.IncludeCause
                    ? App.Database.DradaNia_IncludeCause(causeId, percental, affectsUnits, ref error)
                    : App.Database.DradaNia_ExcludeCause(causeId, percental, affectsUnits, ref error));
            }
            else if (command == ConfigurationCommands.BindDocumentType)
            {
                Guid causeId = _SelectedCause_.Id, documentTypeId = ((CorrectionDocumentType)listboxUnboundDocumentTypes.SelectedItem).Id;
                Execute(command, causeId, (ref string error) => App.Database.DradaNia_BindDocumentType(causeId, documentTypeId, ref error));
            }
            else if (command == ConfigurationCommands.UnbindDocumentType)
            {
                Guid causeId = _SelectedCause_.Id, documentTypeId = ((CorrectionDocumentType)listboxBoundDocumentTypes.SelectedItem).Id;
                Execute(command, causeId, (ref string error) => App.Database.DradaNia_UnbindDocumentType(causeId, documentTypeId, ref error));
            }
            else
                e.Handled = false;
        }

        public override void DoCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            ICommand command = e.Command;
            bool isCauseSelected = _SelectedCause_ != null;

            if (XBackgroundOperation.IsActive)
                e.CanExecute = false;
            else if (command == ConfigurationCommands.EditCause || command == ConfigurationCommands.RemoveCause)
                e.CanExecute = isCauseSelected;
            else if (command == ConfigurationCommands.CreateDocumentType)
                e.CanExecute = true;
            else if (command == ConfigurationCommands.EditDocumentType || command == ConfigurationCommands.RemoveDocumentType)
                e.CanExecute = SelectedDocumentType != null;
            else if (command == ConfigurationCommands.IncludeCause)
                e.CanExecute = isCauseSelected && _SelectedCause_ == listboxCandidateCauses.SelectedItem;
            else if (command == ConfigurationCommands.ExcludeCause)
                e.CanExecute = isCauseSelected && _SelectedCause_ == listboxActiveCauses.SelectedItem;
            else if (command == ConfigurationCommands.BindDocumentType)
                e.CanExecute = isCauseSelected && listboxUnboundDocumentTypes.SelectedItem != null;
            else if (command == ConfigurationCommands.UnbindDocumentType)
                e.CanExecute = isCauseSelected && listboxBoundDocumentTypes.SelectedItem != null;
            else
                return;

            e.Handled = true;
        }

        /// <summary>
        /// Клавиши страницы: Insert — создание, F2 — редактирование, Delete — удаление (причины или типа документа,
        /// смотря по списку с фокусом ввода), Enter — подключение / отключение выбранного элемента.
        /// </summary>
        public override void DoKeyDown(object sender, KeyEventArgs e)
        {
            bool inDocumentTypes = listboxBoundDocumentTypes.IsKeyboardFocusWithin || listboxUnboundDocumentTypes.IsKeyboardFocusWithin;
            RoutedUICommand command = null;

            if (XInput.IsSoleKey(e, Key.Insert))
                command = inDocumentTypes ? ConfigurationCommands.CreateDocumentType : ConfigurationCommands.CreateCause;
            else if (XInput.IsSoleKey(e, Key.F2))
                command = inDocumentTypes ? ConfigurationCommands.EditDocumentType : ConfigurationCommands.EditCause;
            else if (XInput.IsSoleKey(e, Key.Delete))
                command = inDocumentTypes ? ConfigurationCommands.RemoveDocumentType : ConfigurationCommands.RemoveCause;
            else if (XInput.IsSoleEnterKey(e))
                command = listboxCandidateCauses.IsKeyboardFocusWithin ? ConfigurationCommands.IncludeCause
                    : listboxActiveCauses.IsKeyboardFocusWithin ? ConfigurationCommands.ExcludeCause
                    : listboxUnboundDocumentTypes.IsKeyboardFocusWithin ? ConfigurationCommands.BindDocumentType
                    : listboxBoundDocumentTypes.IsKeyboardFocusWithin ? ConfigurationCommands.UnbindDocumentType : null;

            if (command == null)
                return;

            if (command.CanExecute(null, App.MainWindow))
                command.Execute(null, App.MainWindow);
            else
                XSound.PlayDisabled();
            e.Handled = true;
        }

        #endregion

        #region Данные

        private bool IsPercental
        {
            get { return checkboxPercental.IsChecked == true; }
        }

        private bool IsAffectingUnits
        {
            get { return checkboxAffectsUnits.IsChecked == true; }
        }

        private Guid? SelectedCauseId
        {
            get { return _SelectedCause_ != null ? _SelectedCause_.Id : (Guid?)null; }
        }

        private CorrectionDocumentType SelectedDocumentType
        {
            get
            {
                if (listboxUnboundDocumentTypes.IsKeyboardFocusWithin && listboxUnboundDocumentTypes.SelectedItem != null)
                    return (CorrectionDocumentType)listboxUnboundDocumentTypes.SelectedItem;
                return (CorrectionDocumentType)(listboxBoundDocumentTypes.SelectedItem ?? listboxUnboundDocumentTypes.SelectedItem);
            }
        }

        private static bool Confirm(string questionFormat, string name)
        {
            return XMessageBox.ShowQuestion(XSounds.Question, string.Format(questionFormat, name), MessageBoxButton.OKCancel) == MessageBoxResult.OK;
        }

        /// <summary>
        /// Выполняет процедуру изменения фоновой операцией: ненулевой результат — сообщение @ErrorMessage,
        /// исключение — разрыв соединения; после успеха списки перечитываются с выбором причины.
        /// </summary>
        private void Execute(RoutedUICommand command, Guid? causeIdToSelect, Procedure procedure)
        {
            XBackgroundOperation.Start(command.Text, delegate
            {
                string error = null;
                int result;
                try
                {
                    result = procedure(ref error);
                }
                catch (Exception e)
                {
                    App.CapitulateDbConnection(e);
                    return;
                }

                if (result != 0)
                    XAppWaiting.ReportError(error ?? command.Text);
                else
                    ReloadInBackground(causeIdToSelect);
            });
        }

        /// <summary>
        /// Перечитывает списки (фоновой операцией) и выбирает причину.
        /// </summary>
        private void Reload(Guid? causeIdToSelect)
        {
            XDispatcher.BeginInvoke(DispatcherPriority.Background, delegate
            {
                if (XBackgroundOperation.IsActive) // дождаться завершения текущей фоновой операции (например, диалога)
                    Reload(causeIdToSelect);
                else
                    XBackgroundOperation.Start("Чтение конфигурации корректировок", () => ReloadInBackground(causeIdToSelect));
            });
        }

        // Выполняется фоновым потоком.
        private void ReloadInBackground(Guid? causeIdToSelect)
        {
            bool percental = XDispatcher.Synchronize(() => IsPercental), affectsUnits = XDispatcher.Synchronize(() => IsAffectingUnits);
            List<CorrectionCause> active, candidates;
            List<CorrectionDocumentType> bound = null, unbound = null;

            try
            {
                active = App.Database.DradaNia_GetActiveCauses(percental, affectsUnits)
                    .Select(r => new CorrectionCause(r.Id, r.Name, r.CountersRelated)).ToList();
                candidates = App.Database.DradaNia_GetCandidateCauses(percental, affectsUnits)
                    .Select(r => new CorrectionCause(r.Id, r.Name, r.CountersRelated)).ToList();

                CorrectionCause selected = active.Concat(candidates).FirstOrDefault(c => c.Id == causeIdToSelect)
                    ?? active.Concat(candidates).FirstOrDefault();
                if (selected != null)
                    ReadDocumentTypes(selected.Id, out bound, out unbound);
                causeIdToSelect = selected != null ? selected.Id : (Guid?)null;
            }
            catch (Exception e)
            {
                App.CapitulateDbConnection(e);
                return;
            }

            XDispatcher.Synchronize(delegate
            {
                listboxActiveCauses.SetItemsSource(new ObservableCollection<CorrectionCause>(active));
                listboxCandidateCauses.SetItemsSource(new ObservableCollection<CorrectionCause>(candidates));
                CorrectionCause selected = active.Concat(candidates).FirstOrDefault(c => c.Id == causeIdToSelect);
                if (selected != null)
                    (active.Contains(selected) ? listboxActiveCauses : listboxCandidateCauses).SetSelectedItem(selected);
                ShowDocumentTypes(selected, bound, unbound);
            });
        }

        private static void ReadDocumentTypes(Guid causeId, out List<CorrectionDocumentType> bound, out List<CorrectionDocumentType> unbound)
        {
            bound = App.Database.DradaNia_GetBoundDocumentTypes(causeId).Select(r => new CorrectionDocumentType(r.Id, r.Name)).ToList();
            unbound = App.Database.DradaNia_GetUnboundDocumentTypes(causeId).Select(r => new CorrectionDocumentType(r.Id, r.Name)).ToList();
        }

        private void ShowDocumentTypes(CorrectionCause cause, List<CorrectionDocumentType> bound, List<CorrectionDocumentType> unbound)
        {
            _SelectedCause_ = cause;
            labelBoundDocumentTypes.Content = cause != null ? string.Format("Типы документов причины «{0}»:", cause.Name) : "Подключенные типы документов:";
            // выбор остается в последнем непустом списке (SelectionChanged снимает его в другом): подключенные — текущий
            listboxUnboundDocumentTypes.SetItemsSource(new ObservableCollection<CorrectionDocumentType>(unbound ?? new List<CorrectionDocumentType>()));
            listboxBoundDocumentTypes.SetItemsSource(new ObservableCollection<CorrectionDocumentType>(bound ?? new List<CorrectionDocumentType>()));
            CommandManager.InvalidateRequerySuggested();
        }

        #endregion

        #region Обработчики событий

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            MainWindow.SetMainMenuContextItem((MenuItem)FindResource("ContextMenuItem"));
            Reload(null);
        }

        private void Category_Click(object sender, RoutedEventArgs e)
        {
            Reload(SelectedCauseId);
        }

        // Выбор есть только в текущем списке пары: выбор в одном списке снимает выбор в другом.
        private static void KeepSoleSelection(object sender, ListBox first, ListBox second)
        {
            if (((ListBox)sender).SelectedItem != null)
                (sender == first ? second : first).SelectedItem = null;
        }

        private void DocumentTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            KeepSoleSelection(sender, listboxBoundDocumentTypes, listboxUnboundDocumentTypes);
        }

        private void Causes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            KeepSoleSelection(sender, listboxActiveCauses, listboxCandidateCauses);
            var cause = ((ListBox)sender).SelectedItem as CorrectionCause;
            if (cause == null || cause == _SelectedCause_ || XBackgroundOperation.IsActive)
                return;

            Guid causeId = cause.Id;
            XBackgroundOperation.Start("Чтение типов документов причины", delegate
            {
                List<CorrectionDocumentType> bound, unbound;
                try
                {
                    ReadDocumentTypes(causeId, out bound, out unbound);
                }
                catch (Exception exc)
                {
                    App.CapitulateDbConnection(exc);
                    return;
                }
                XDispatcher.Synchronize(() => ShowDocumentTypes(cause, bound, unbound));
            });
        }

        // Значок счетчика у причины: привязка CorrectionCauseToImageBinding из ресурсов приложения.
        private void CauseImage_Loaded(object sender, RoutedEventArgs e)
        {
            BindingOperations.SetBinding((Image)sender, Image.SourceProperty, (BindingBase)FindResource("CorrectionCauseToImageBinding"));
        }

        #endregion
    }
}
