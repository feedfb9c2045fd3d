/*
 * Draws the text "Ok" as a blue inscription over a grey shadow, centred in the control. A yellow
 * copy is laid on top while the mouse is over a drawn visual. The two base visuals are built once
 * the control has loaded. All three mouse overrides share one hit handler, which adds or removes
 * the yellow copy and switches the hand cursor.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using XHelpers;

namespace DradaNia
{
  /// <summary>
  /// Надпись OK.
  /// </summary>
  public class OkInscription : XDrawingSurfice
  {
    private DrawingVisual _ForegroundInscription_;
    private DrawingVisual _BackgroundInscription_;
    private DrawingVisual _HotInscription_;

    // Шрифт
    private double _FontSize_;

    // Отступы
    private double _InscriptionOffset_;

    public OkInscription()
    {
      _FontSize_ = 50;
      // The shadow sits 2.5 units right and down, and the blue and yellow texts 2.5 units left and
      // up, giving 5 units of apparent depth.
      _InscriptionOffset_ = 2.5;

      ClipToBounds = true;
      Loaded += OkInscription_Loaded;
    }

    protected override void OnMouseEnter(MouseEventArgs e)
    {
      base.OnMouseEnter(e);
      if (e.Handled)
        return;

      ProcessMouseHit(e);
    }

    protected override void OnMouseLeave(MouseEventArgs e)
    {
      base.OnMouseLeave(e);
      if (e.Handled)
        return;

      ProcessMouseHit(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      if (e.Handled)
        return;

      ProcessMouseHit(e);
    }

    private void OkInscription_Loaded(object sender, RoutedEventArgs e)
    {
      Loaded -= OkInscription_Loaded;

      _BackgroundInscription_ = CreateInscription(Brushes.DimGray, _InscriptionOffset_);
      // Added before the blue text so that the blue is drawn over the shadow.
      AddVisual(_BackgroundInscription_);

      _ForegroundInscription_ = CreateInscription(Brushes.Blue, -_InscriptionOffset_);
      AddVisual(_ForegroundInscription_);
    }

    private DrawingVisual CreateInscription(Brush brush, double offset)
    {
      DrawingVisual visual = new DrawingVisual();

      DrawingContext drawContext = visual.RenderOpen();
      var text = new FormattedText("Ok",
                               CultureInfo.GetCultureInfo("en-us"),
                               FlowDirection.LeftToRight,
                               new Typeface("Comic Sans MS"),
                               _FontSize_,
                               brush);
      // Centred from Width and Height: with Width 100 and a text width of 60, x is 20 plus the
      // offset.
      drawContext.DrawText(text, new Point((Width - text.Width) / 2 + offset,
                                             (Height - text.Height) / 2 + offset));
      drawContext.Close();

      return visual;
    }

    private void ProcessMouseHit(MouseEventArgs e)
    {
      if (GetVisual(e) != null)
      {
        // Created only on the first hit, so repeated move events while hovering add no extra
        // copies.
        if (_HotInscription_ == null)
        {
          AddVisual(_HotInscription_ = CreateInscription(Brushes.Yellow, -_InscriptionOffset_));
          Cursor = Cursors.Hand;
        }
      }
      else
      {
        if (_HotInscription_ != null)
        {
          // Removal also clears the field, so the next hit creates a fresh copy.
          RemoveVisual(XOps.NullExchange(ref _HotInscription_));
          Cursor = null;
        }
      }
    }
  }
}
