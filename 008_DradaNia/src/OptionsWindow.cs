/*
 * Edits three application switches through checkboxes. They can be applied for the session,
 * applied and saved, or reset to defaults. Loaded copies App.Settings into the boxes before it
 * attaches the Checked and Unchecked handlers, so that first fill does not count as a change. Any
 * later toggle enables all three action buttons. Saving runs as a background operation and closes
 * the window only when App.ApplySettings reports success.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using XHelpers;

namespace DradaNia
{
  /// <summary>
  /// Окно настроек программы.
  /// </summary>
  public partial class OptionsWindow : CustomWindow
  {
    public OptionsWindow()
    {
      // Курсор ожидания
      XCursor.SetWait();

      // Этот код обязателен при каждом создании окна
      InitializeComponent();
    }

    public static void ShowDialog()
    {
      new OptionsWindow().ShowModal(App.MainWindow); // модальный диалог настроек программы
    }

    private AppSettings GetSettingsFromElements()
    {
      return new AppSettings()
      {
        StartMaximized = checkboxStartMaximized.IsChecked.Value,
        UseBeeperAccompaniment = checkboxUseBeeperAccompaniment.IsChecked.Value,
        UseFluctuationEffect = checkboxUseFluctuationEffect.IsChecked.Value
      };
    }

    private void SetElementsBySettings(AppSettings settings)
    {
      checkboxStartMaximized.IsChecked = settings.StartMaximized;
      checkboxUseBeeperAccompaniment.IsChecked = settings.UseBeeperAccompaniment;
      checkboxUseFluctuationEffect.IsChecked = settings.UseFluctuationEffect;
    }

    private void ProcessElementsChanged()
    {
      bool b;
      buttonApplyAndSave.IsEnabled = b = true;
      buttonApplyOnly.IsEnabled = b;
      buttonDefaults.IsEnabled = b;
    }

    private void Window_CheckedUnchecked(object sender, RoutedEventArgs e)
    {
      if (e.Source is CheckBox)
        ProcessElementsChanged();
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      Loaded -= Window_Loaded;

      AppSettings settings = App.Settings;

      SetElementsBySettings(settings);

      // Save starts enabled only when the applied settings are unsaved, and reset only when they
      // differ from the defaults.
      buttonApplyAndSave.IsEnabled = App.HasNonsavedSettings;
      buttonDefaults.IsEnabled = !settings.IsDefault;

      AddHandler(ToggleButton.CheckedEvent, new RoutedEventHandler(Window_CheckedUnchecked));
      AddHandler(ToggleButton.UncheckedEvent, new RoutedEventHandler(Window_CheckedUnchecked));

      XFocus.MoveToFirstElementOf(this);

      XCursor.Reset();
    }

    private void buttonApplyAndSave_Click(object sender, RoutedEventArgs e)
    {
      // Read on the UI thread before the background operation starts, because WPF controls can
      // only be used from the thread that owns them.
      AppSettings settings = GetSettingsFromElements();

      XBackgroundOperation.Start("Сохранение настроек приложения", () =>
      {
        if (App.ApplySettings(settings, true)) // сохранить настройки
        {
          // Closing is sent back to the UI thread; if applying fails, the window stays open.
          XDispatcher.Synchronize(() =>
          {
            SetDialogResult(this, true); // окно занято операцией: закрывается по требованию
          });
        }
      });
    }

    private void buttonApplyOnly_Click(object sender, RoutedEventArgs e)
    {
      using (new XWaitCursor())
      {
        App.ApplySettings(GetSettingsFromElements()); // без сохранения

        DialogResult = true;
      }
    }

    private void buttonDefaults_Click(object sender, RoutedEventArgs e)
    {
      SetElementsBySettings(AppSettings.Default);

      // Setting the boxes raises Checked or Unchecked for each box that changes, which enables
      // every button, this one included, so it is switched off again here.
      buttonDefaults.IsEnabled = false;
      buttonApplyAndSave.Focus();
    }

    private void buttonCancel_Click(object sender, RoutedEventArgs e)
    {
      DialogResult = false;
    }

    private void Window_KeyDown(object sender, KeyEventArgs e)
    {
      if (XInput.IsSoleEnterKey(e))
      {
        if (!buttonApplyAndSave.IsEnabled)
          XSound.PlayDisabled();
      }
    }
  }
}
