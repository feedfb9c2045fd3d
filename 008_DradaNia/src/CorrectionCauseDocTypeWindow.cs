/*
 * Edits the name of a correction cause or correction document type, and creates a new one when no
 * object is passed in. A static entry point packs the request into a dialog data object, which is
 * the window's only shared state. Loaded fills the controls from that object. The accept button
 * copies the edited values back and starts a background operation that writes to the database. On
 * success the window closes and the caller's callback gets the new or updated object.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using XHelpers;

namespace DradaNia
{
  /// <summary>
  /// Carries one request between the entry points, the UI thread and the worker thread. On creation
  /// the database call fills ObjectId. PosteriourCallback is kept as object and cast back by
  /// DialogKind.
  /// </summary>
  public class CorrectionCauseDocTypeDialogData
  {
    public UIElement CenterByElement;
    public CorrectionCauseDocTypeDialogKind DialogKind;
    public bool IsCreationDialog; // реж.создания нового элемента
    public object TheObject;
    public Guid? ObjectId;
    public string ObjectName;
    public bool? IsCauseCountersRelated; // только если (DialogKind == Cause)
    public object PosteriourCallback;
  }

  /// <summary>
  /// A name fails if it has leading spaces, runs of spaces, or a letter for which
  /// XChar.IsNativeLetter is false. Only letters are tested, so digits and punctuation pass.
  /// </summary>
  public class CorrectionCauseDocTypeNameValidationRule : ValidationRule
  {
    public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
    {
      string name = (string)value;
      if (name == "") // чтобы не выводить при инициализации контрола
        return new ValidationResult(true, null);

      if (XString.StartsWithSpaces(name))
        return new ValidationResult(false, "Наименование не должно начинаться с пробела.");

      // Trailing spaces are left out of the repeated-space check; the accept button trims the same
      // way before saving.
      name = name.TrimEnd();
      if (!XString.IsSpaceNormalizedName(name))
        return new ValidationResult(false, "Наименование не должно содержать несколько подряд идущих пробелов.");

      foreach (char c in name)
      {
        if (char.IsLetter(c) && !XChar.IsNativeLetter(c))
          return new ValidationResult(false, "Допустимы только русские буквы (и прочие небуквенные символы) в наименовании.");
      }

      return new ValidationResult(true, null);
    }
  }

  /// <summary>
  /// Окно причины или типа документа корректировки.
  /// </summary>
  public partial class CorrectionCauseDocTypeWindow : CustomWindow
  {
    private CorrectionCauseDocTypeDialogData _DialogData_;

    public CorrectionCauseDocTypeWindow()
    {
      XCursor.SetWait();

      // Этот код обязателен при каждом создании окна
      InitializeComponent();
    }

    public static void PerformCreateCauseDialog(UIElement centerByElement,
                                                CorrectionCauseCallback posteriourCallback)
    {
      PerformDialog(centerByElement, CorrectionCauseDocTypeDialogKind.Cause, null, false, posteriourCallback);
    }

    public static void PerformEditCauseDialog(UIElement centerByElement,
                                              CorrectionCause cause,
                                              CorrectionCauseCallback posteriourCallback)
    {
      PerformDialog(centerByElement, CorrectionCauseDocTypeDialogKind.Cause, cause, cause.IsCountersRelated, posteriourCallback);
    }

    public static void PerformCreateDocumentTypeDialog(UIElement centerByElement,
                                                       CorrectionDocTypeCallback posteriourCallback)
    {
      PerformDialog(centerByElement, CorrectionCauseDocTypeDialogKind.DocumentType, null, false, posteriourCallback);
    }

    public static void PerformEditDocumentTypeDialog(UIElement centerByElement,
                                                     CorrectionDocumentType documentType,
                                                     CorrectionDocTypeCallback posteriourCallback)
    {
      PerformDialog(centerByElement, CorrectionCauseDocTypeDialogKind.DocumentType, documentType, false, posteriourCallback);
    }

    /// <summary>
    /// A null object selects creation mode. Otherwise id and name are cast from the object by
    /// dialogKind: a Cause needs a CorrectionCause and a DocumentType needs a
    /// CorrectionDocumentType. The public entry points keep this pairing and pass the matching
    /// callback type.
    /// </summary>
    private static void PerformDialog(UIElement centerByElement,
                                      CorrectionCauseDocTypeDialogKind dialogKind,
                                      object theObject,
                                      bool isCauseCountersRelated,
                                      object posteriourCallback)
    {
      CorrectionCauseDocTypeDialogData dialogData = new CorrectionCauseDocTypeDialogData();
      dialogData.CenterByElement = centerByElement;
      dialogData.TheObject = theObject;

      dialogData.DialogKind = dialogKind;
      dialogData.IsCreationDialog = (theObject == null); // реж.создания нового элемента
      if (!dialogData.IsCreationDialog)
      {
        if (dialogKind == CorrectionCauseDocTypeDialogKind.Cause)
        {
          dialogData.ObjectId = ((CorrectionCause)theObject).Id;
          dialogData.ObjectName = ((CorrectionCause)theObject).Name;
        }

        if (dialogKind == CorrectionCauseDocTypeDialogKind.DocumentType)
        {
          dialogData.ObjectId = ((CorrectionDocumentType)theObject).Id;
          dialogData.ObjectName = ((CorrectionDocumentType)theObject).Name;
        }
      }

      // Stays null for document types, so Loaded sets the checkbox to null for them.
      if (dialogKind == CorrectionCauseDocTypeDialogKind.Cause)
        dialogData.IsCauseCountersRelated = isCauseCountersRelated;

      dialogData.PosteriourCallback = posteriourCallback;

      var wnd = new CorrectionCauseDocTypeWindow();
      wnd._DialogData_ = dialogData;
      wnd.Owner = App.MainWindow;

      wnd.ShowModal();
    }

    /// <summary>
    /// Accept is allowed only for non-blank text that carries no WPF validation error.
    /// </summary>
    private void EnableControls()
    {
      buttonAccept.IsEnabled =
        !XString.IsBlank(textboxObjectName.Text) &&
        !Validation.GetHasError(textboxObjectName);
    }

    /// <summary>
    /// Reads only the dialog data, never the controls. The add calls take ObjectId by ref so the
    /// database can write the new id back into the dialog data.
    /// </summary>
    private void BackgroundOperation() // выполняется фоновым потоком
    {
      CorrectionCauseDocTypeDialogData dialogData = _DialogData_;

      int retCode;
      string stage = null;

      try
      {
        switch (dialogData.DialogKind)
        {
          case CorrectionCauseDocTypeDialogKind.Cause:
            retCode = dialogData.IsCreationDialog ?
            App.Database.DradaNia_AddCause(ref dialogData.ObjectId, dialogData.ObjectName, dialogData.IsCauseCountersRelated, ref stage) :
            App.Database.DradaNia_ModifyCause(dialogData.ObjectId, dialogData.ObjectName, dialogData.IsCauseCountersRelated, ref stage);
            break;

          case CorrectionCauseDocTypeDialogKind.DocumentType:
            retCode = dialogData.IsCreationDialog ?
            App.Database.DradaNia_AddDocumentType(ref dialogData.ObjectId, dialogData.ObjectName, ref stage) :
            App.Database.DradaNia_ModifyDocumentType(dialogData.ObjectId, dialogData.ObjectName, ref stage);
            break;

          default:
            throw new XDeadCodeBranchException();
        }
      }
      catch (Exception exc)
      {
        SetDialogResult(this, false); // окно закрывается в потоке UI, хотя и занято операцией
        // After the window is closed with false, the exception goes to App.CapitulateDbConnection
        // and no callback runs.
        App.CapitulateDbConnection(exc);
        return;
      }

      // A nonzero code reports the stage text and leaves the window open, so the name can be
      // changed and accepted again.
      if (retCode != 0)
        XAppWaiting.ReportError(stage);

      else
      {
        SetDialogResult(this, true);

        switch (dialogData.DialogKind)
        {
          case CorrectionCauseDocTypeDialogKind.Cause:
            var posteriourCc = (CorrectionCauseCallback)dialogData.PosteriourCallback;

            // Creation builds a new object from the returned id. Editing changes the original in
            // place, so the caller gets back the instance it passed in.
            if (dialogData.IsCreationDialog)
              posteriourCc(new CorrectionCause(dialogData.ObjectId.Value, dialogData.ObjectName, dialogData.IsCauseCountersRelated.Value));
            else
            {
              var cause = (CorrectionCause)dialogData.TheObject;
              cause.Name = dialogData.ObjectName;
              cause.IsCountersRelated = dialogData.IsCauseCountersRelated.Value;

              posteriourCc(cause);
            }
            break;

          case CorrectionCauseDocTypeDialogKind.DocumentType:
            var posteriourDc = (CorrectionDocTypeCallback)dialogData.PosteriourCallback;

            if (dialogData.IsCreationDialog)
              posteriourDc(new CorrectionDocumentType(dialogData.ObjectId.Value, dialogData.ObjectName));
            else
            {
              var docType = (CorrectionDocumentType)dialogData.TheObject;
              docType.Name = dialogData.ObjectName;

              posteriourDc(docType);
            }
            break;
        }
      }
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      CorrectionCauseDocTypeDialogData dialogData = _DialogData_;

      switch (dialogData.DialogKind)
      {
        case CorrectionCauseDocTypeDialogKind.Cause:
          Title = dialogData.IsCreationDialog ? "Заведение новой причины корректировки (как неподключенной)" : ConfigurationCommands.EditCause.Text;
          buttonAccept.Content = dialogData.IsCreationDialog ? "Созд_ать новую причину" : "Измен_ить причину";
          checkboxIsCountersRelatedCause.Visibility = Visibility.Visible;
          break;

        case CorrectionCauseDocTypeDialogKind.DocumentType:
          Title = dialogData.IsCreationDialog ? "Заведение нового типа документа корректировки (как непривязанного)" : ConfigurationCommands.EditDocumentType.Text;
          buttonAccept.Content = dialogData.IsCreationDialog ? "Созд_ать новый тип документа" : "Измен_ить тип документа";
          break;
      }

      if (dialogData.ObjectName != null)
        textboxObjectName.Text = dialogData.ObjectName;
      checkboxIsCountersRelatedCause.IsChecked = dialogData.IsCauseCountersRelated;

      Center(dialogData.CenterByElement);
      // Setting the text above raises TextChanged, which may enable the button. Disabling it
      // afterwards makes an edit dialog start with accept off until the name changes.
      buttonAccept.IsEnabled = false;

      textboxObjectName.Focus();
      XCursor.Reset();
    }

    private void textboxObjectName_TextChanged(object sender, TextChangedEventArgs e)
    {
      EnableControls(); // управление состоянием управляющих элементов от текущего состояния данных 
    }

    private void checkboxIsCountersRelatedCause_Click(object sender, RoutedEventArgs e)
    {
      EnableControls(); // управление состоянием управляющих элементов от текущего состояния данных 
    }

    private void buttonAccept_Click(object sender, RoutedEventArgs e)
    {
      CorrectionCauseDocTypeDialogData dialogData = _DialogData_;

      // Only the end is trimmed; the validation rule already refuses a leading space.
      dialogData.ObjectName = textboxObjectName.Text.TrimEnd();
      // Copied for both kinds, but only the Cause branch of the background operation reads it.
      dialogData.IsCauseCountersRelated = checkboxIsCountersRelatedCause.IsChecked;

      XBackgroundOperation.Start(dialogData.DialogKind == CorrectionCauseDocTypeDialogKind.Cause ?
      dialogData.IsCreationDialog ? "Добавление причины корректировки" : "Обновление причины корректировки" :
      dialogData.IsCreationDialog ? "Добавление типа документа корректировки" : "Обновление типа документа корректировки", BackgroundOperation);
    }

    private void buttonCancel_Click(object sender, RoutedEventArgs e)
    {
      DialogResult = false;
    }

    private void Window_KeyDown(object sender, KeyEventArgs e)
    {
      if (XInput.IsSoleEnterKey(e))
      {
        // Enter alone gives audible feedback while accept is disabled, for example while the name
        // is blank or invalid.
        if (!buttonAccept.IsEnabled)
          XSound.PlayDisabled();
      }
    }
  }
}
