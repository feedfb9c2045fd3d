/*
 * Shows a modal about box with its own frame, which recolours as the window gains or loses
 * activation. The frame, title and footer drag the window, and a grip resizes it about its centre.
 * The wait cursor set in the constructor stays until the Loaded handler has filled in the texts
 * and cursors. Enter alone or a click on the Ok inscription closes it with true, and the close
 * button closes it with false.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using XHelpers;

namespace DradaNia
{
  /// <summary>
  /// Окно "О программе".
  /// </summary>
  public partial class AboutWindow : CustomWindow
  {
    /// <summary>
    /// Screen position of the mouse at the last applied resize step. Each new delta is measured
    /// from it, and it moves only by the part of a delta that changed the size.
    /// </summary>
    private Point _LastResizingCoordinates_;

    public AboutWindow()
    {
      // Курсор ожидания
      XCursor.SetWait();

      // Этот код обязателен при каждом создании окна
      InitializeComponent();
    }

    public static void ShowDialog()
    {
      new AboutWindow().ShowModal(App.MainWindow); // модальное окно "О программе"
    }

    protected override void OnActivated(EventArgs e)
    {
      base.OnActivated(e);

      textblockTitle.Foreground = (Brush)Resources["ActiveTitleForeground"];
      textblockFooter.Foreground = (Brush)Resources["ActiveFooterForeground"];
      borderWindow.Background = (Brush)Resources["ActiveNonClientBrush"];
    }

    protected override void OnDeactivated(EventArgs e)
    {
      base.OnDeactivated(e);

      textblockTitle.Foreground = (Brush)Resources["InactiveTitleForeground"];
      textblockFooter.Foreground = (Brush)Resources["InactiveFooterForeground"];
      borderWindow.Background = (Brush)Resources["InactiveNonClientBrush"];
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      // Unsubscribed first so the setup runs only once for each window.
      Loaded -= Window_Loaded;

      Title = textblockTitle.Text = string.Format("{0} (о программе)", "Мастер корректировки начислений");
      textblockFooter.Text = string.Format("Версия: {0}{1}", "2009.11.6.8", XAssembly.IsConfiguredForDebug() ? " (Debug)" : "");

      // Курсор перетаскивания окна
      Cursor dragCursor = XCursor.Create(Properties.Resources.HandNWSE_ANI);
      // Only the frame and its texts get the drag cursor; the client area is set back to the
      // arrow.
      borderWindow.Cursor = textblockTitle.Cursor = textblockFooter.Cursor = dragCursor;
      gridClientArea.Cursor = Cursors.Arrow;

      flowdocumentviewer.Focus();
      XSoundPlayer.PlayFile("Sound\\Magical.wav");

      XCursor.Reset();
    }

    private void Window_KeyDown(object sender, KeyEventArgs e)
    {
      if (XInput.IsSoleEnterKey(e))
        DialogResult = true;
    }

    private void OkInscription_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      DialogResult = true;
    }

    private void buttonClose_Click(object sender, RoutedEventArgs e)
    {
      DialogResult = false;
    }

    private void borderWindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // Clicks bubbling up from the client area also reach this handler, so only clicks on the
      // frame, title or footer start a drag.
      if (XOps.IsOneOf(e.Source, new object[] { borderWindow, textblockTitle, textblockFooter }))
        DragMove();
    }

    private void resizegrip_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      _LastResizingCoordinates_ = PointToScreen(e.GetPosition(this));
      // Capture keeps move events coming to the grip while the pointer is outside it; the move
      // handler ignores moves without it.
      resizegrip.CaptureMouse();
    }

    private void resizegrip_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
      if (e.LeftButton == MouseButtonState.Released)
        resizegrip.ReleaseMouseCapture();
    }

    private void resizegrip_MouseMove(object sender, MouseEventArgs e)
    {
      if (Mouse.Captured != resizegrip)
        return;

      Point position = e.GetPosition(this);
      if (position.X == 0 && position.Y == 0)
        return;

      position = PointToScreen(position);
      if (position == _LastResizingCoordinates_)
        return;

      // Окно растягивается симметрично относительно центра
      double deltaX = (position.X - _LastResizingCoordinates_.X) * 2;
      double deltaY = (position.Y - _LastResizingCoordinates_.Y) * 2;

      // With deltas doubled, a move of 10 units right gives deltaX 20, so a width of 300 becomes
      // 320 and Left moves 10 left. Clamping can cut this: at width 390 with MaxWidth 400 the
      // change is only 10.
      double newWidth = Math.Min(Math.Max(ActualWidth + deltaX, MinWidth), MaxWidth);
      double newHeight = Math.Min(Math.Max(ActualHeight + deltaY, MinHeight), MaxHeight);

      double widthChange = newWidth - ActualWidth;
      double heightChange = newHeight - ActualHeight;

      double newLeft = Left - widthChange / 2;
      double newTop = Top - heightChange / 2;

      int newPixelWidth = XVideo.UnitsToPixelsX(newWidth);
      int newPixelHeight = XVideo.UnitsToPixelsY(newHeight);
      int oldPixelWidth = XVideo.UnitsToPixelsX(ActualWidth);
      int oldPixelHeight = XVideo.UnitsToPixelsY(ActualHeight);

      // Changes below one device pixel return before the anchor moves, so small moves add up until
      // they reach a whole pixel.
      if (newPixelWidth == oldPixelWidth && newPixelHeight == oldPixelHeight)
        return;

      SetPositionAndSize(newLeft, newTop, newWidth, newHeight);

      if (newPixelWidth != oldPixelWidth)
        _LastResizingCoordinates_.X = position.X - (deltaX - widthChange) / 2;
      if (newPixelHeight != oldPixelHeight)
        _LastResizingCoordinates_.Y = position.Y - (deltaY - heightChange) / 2;
    }
  }
}
