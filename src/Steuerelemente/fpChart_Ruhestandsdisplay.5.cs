using Steuerelemente.Graphics;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Steuerelemente;
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner;
using Finanzplaner.WPF;

namespace Steuerelemente
{
  internal sealed partial class fpChart_Ruhestandsdisplay : Control
  {
    /// <summary>
    /// Builds the right-hand column of yearly amounts for the selected forecast year, one label per
    /// provision type. Returns an empty panel when no year is selected or the selected year lies
    /// before StartJahr.
    /// </summary>
    private StackPanel DrawVersorgungssituationTexte()
    {
      StackPanel stackPanel = new StackPanel();
      // Both checks guard the index into Jahre below: ActualPrognoseJahr of zero or less means no
      // year is chosen, and a year before StartJahr would give a negative index.
      if (this.ActualPrognoseJahr > 0 && this.ActualPrognoseJahr - this.StartJahr >= 0)
      {
        stackPanel.Margin = new Thickness(82.0, 020.0, 0.0, 0.0);
        int Size = 8;
        // The year index is ActualPrognoseJahr minus StartJahr, so StartJahr 2030 and forecast
        // year 2045 read Jahre[15].
        Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisseVersorgungssituation erklaerung = this.RuhestandsdisplayModel.Jahre[this.ActualPrognoseJahr - this.StartJahr].Versorgungssituation;
        // The labels are added top to bottom in the reverse order of the boxes stacked in
        // DrawVersorgungssituation, so each amount sits beside its box. Keep both orders in step
        // when adding or moving a type.
        fpLabel child1 = this.DrawString(erklaerung.Geldanlagen, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        // Amounts of layer 3 (Geldanlagen, Fondspolicen, Lebensversicherungen, private
        // Rentenversicherungen) open the "Altersvorsorgen S3" page. Riester and betriebliche AV
        // open S2, Basisrente and gesetzliche Renten open S1.
        child1.Command = new Finanzplaner.ViewModel.DelegateCommand((Action<object>) (a => this.ExtraCommands.Execute((object) "Altersvorsorgen S3")));
        // A null tooltip text from the model is shown as an empty tooltip.
        child1.ToolTipText = erklaerung.GeldanlagenTTT ?? "";
        fpLabel child2 = this.DrawString(erklaerung.Fondspolicen, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        child2.Command = new Finanzplaner.ViewModel.DelegateCommand((Action<object>) (a => this.ExtraCommands.Execute((object) "Altersvorsorgen S3")));
        child2.ToolTipText = erklaerung.FondspolicenTTT ?? "";
        fpLabel child3 = this.DrawString(erklaerung.Lebensversicherungen, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        child3.Command = new Finanzplaner.ViewModel.DelegateCommand((Action<object>) (a => this.ExtraCommands.Execute((object) "Altersvorsorgen S3")));
        child3.ToolTipText = erklaerung.LebensversicherungenTTT ?? "";
        fpLabel child4 = this.DrawString(erklaerung.privateRentenversicherungen, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        child4.Command = new Finanzplaner.ViewModel.DelegateCommand((Action<object>) (a => this.ExtraCommands.Execute((object) "Altersvorsorgen S3")));
        child4.ToolTipText = erklaerung.privateRentenversicherungenTTT ?? "";
        fpLabel child5 = this.DrawString(erklaerung.RiesterRenten, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        child5.Command = new Finanzplaner.ViewModel.DelegateCommand((Action<object>) (a => this.ExtraCommands.Execute((object) "Altersvorsorgen S2")));
        child5.ToolTipText = erklaerung.RiesterRentenTTT ?? "";
        fpLabel child6 = this.DrawString(erklaerung.betrieblichenAV, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        child6.Command = new Finanzplaner.ViewModel.DelegateCommand((Action<object>) (a => this.ExtraCommands.Execute((object) "Altersvorsorgen S2")));
        child6.ToolTipText = erklaerung.betrieblichenAVTTT ?? "";
        fpLabel child7 = this.DrawString(erklaerung.Basisrente, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        child7.Command = new Finanzplaner.ViewModel.DelegateCommand((Action<object>) (a => this.ExtraCommands.Execute((object) "Altersvorsorgen S1")));
        child7.ToolTipText = erklaerung.BasisrenteTTT ?? "";
        fpLabel child8 = this.DrawString(erklaerung.GesetzlicheRenten, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        child8.Command = new Finanzplaner.ViewModel.DelegateCommand((Action<object>) (a => this.ExtraCommands.Execute((object) "Altersvorsorgen S1")));
        child8.ToolTipText = erklaerung.GesetzlicheRentenTTT ?? "";
        // Other income gets no command, so clicking this amount opens no input page.
        fpLabel child9 = this.DrawString(erklaerung.SonstigeEinkuenfte, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        child9.ToolTipText = erklaerung.SonstigeEinkuenfteTTT ?? "";
        stackPanel.Children.Add((UIElement) child1);
        stackPanel.Children.Add((UIElement) child2);
        stackPanel.Children.Add((UIElement) child3);
        stackPanel.Children.Add((UIElement) child4);
        stackPanel.Children.Add((UIElement) child5);
        stackPanel.Children.Add((UIElement) child6);
        stackPanel.Children.Add((UIElement) child7);
        stackPanel.Children.Add((UIElement) child8);
        stackPanel.Children.Add((UIElement) child9);
      }
      return stackPanel;
    }

    /// <summary>
    /// Draws the provision view: the light-grey savings and payout curves, the start and residual
    /// capital boxes, the layered provision tower, and the yearly amounts beside it. Everything is
    /// rebuilt from scratch on each call.
    /// </summary>
    private void DrawVersorgungssituation()
    {
      double num1 = 10.0;
      // The chart area is cleared before the early return, so an out-of-range year leaves an empty
      // chart.
      this.ZeichenbereichChart.Children.Clear();
      // This stops a year index equal to or beyond Count, so later reads of Jahre[jahrIndex] stay
      // below Count.
      if (this.RuhestandsdisplayModel.Jahre.Count <= this.ActualPrognoseJahr - this.StartJahr)
        return;
      // num2 is the height of one box in the tower. Most vertical positions below are multiples of
      // it.
      double num2 = 24.0;
      double num3 = this.Width * 0.5 - this.BalkenWidth * 0.5;
      Finanzplaner.RuhestandsplanungEingaben ruhestandsplanung = XmlDataWPF.Instance.Eingaben.Fall.EingabenRuhestandsplanung;
      double num4 = 6.0 + this.BalkenWidth;
      double num5 = 9.0 * num2 - num1;
      double num6 = num3 - num4 - 10.0;
      double num7 = 50.0;
      double num9 = 200.0;
      double num10 = 8.0 * num2 + 18.0;
      double num11 = num10 + 6.0 * num2 - num1 - 20.0;
      double num12 = 230.0;
      double num13 = 50.0;
      // Horizontal step per curve point: 230 pixels over 50 segments gives 4.6 pixels.
      double num14 = num12 / num13;
      // The savings curve is only drawn when a return on the savings rate is set.
      if (ruhestandsplanung.RenditeSparrate != 0.0)
      {
        PointCollection points = new PointCollection();
        points.Add(new Point(num9, num11));
        for (double index = 0.0; index < num13; ++index)
        {
          double x = num9 + 1.0 * num14 + (index + 1.0) * num14;
          // A quadratic rise from the baseline num11 up by num10. At index 49 the ratio is 1 and
          // the point lies num10 above the start, plus 2 pixels.
          double num15 = 2.0 + num11 - num10 * Math.Pow((index + 1.0) / num13, 2.0);
          points.Add(new Point(x, num15));
        }
        this.DrawObject(this.Graphics.DrawObject(new FiPoPen(Colors.LightGray, 3.0), points, (object) null), false);
      }
      double num16 = this.BalkenWidth + num6 + 98.0;
      double num17 = 8.0 * num2 + 10.0;
      double num18 = num17 + 6.0 * num2 - num1 - 18.0;
      double num19 = 290.0;
      double num20 = 50.0;
      // Horizontal step of the payout curve: 290 pixels over 50 segments gives 5.8 pixels.
      double num21 = num19 / num20;
      double num22 = 2.0 * this.BalkenWidth + num6 + 6.0;
      double num23 = num6 + 10.0;
      double num24 = num23 / num7;
      // The payout curve is only drawn when a return for the payout phase is set.
      if (ruhestandsplanung.RenditeAuszahlungsphase != 0.0)
      {
        PointCollection points = new PointCollection();
        points.Add(new Point(num16, num18 - num17));
        for (int index = 0; (double) index < num20; ++index)
        {
          double x = num16 + (double) (index + 1) * num21;
          // A cubic descent that starts num17 above num18 and reaches num18 at the last point, so
          // the curve falls slowly at first and steeply near the end.
          double num15 = num18 - num17 + num17 * Math.Pow((double) (index + 1) / num20, 3.0);
          points.Add(new Point(x, num15));
        }
        this.DrawObject(this.Graphics.DrawObject(new FiPoPen(Colors.LightGray, 3.0), points, (object) null), false);
      }
      StackPanel stackPanel1 = new StackPanel();
      stackPanel1.Orientation = Orientation.Horizontal;
      Canvas canvas = new Canvas();
      canvas.Width = 400.0;
      FiPoPen Pen = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557"), ColorHelp.ConvertStringToColor("979785"), true, false), ColorHelp.ConvertStringToColor("979785"), 1.0);
      Canvas DrawKasten1 = this.DrawKasten(115.0, 14.0, this.BalkenWidth, num2, num5, "Anfangskapital", Pen, 8, false, false);
      // The residual capital box is placed at the same x as its amount label on line 127. Change
      // both together.
      Canvas DrawKasten2 = this.DrawKasten(num22 + 41.0 * num24 - 2.0, 14.0, this.BalkenWidth, num2, num5, "Restkapital", Pen, 8, false, false);
      canvas.Children.Add((UIElement) this.DrawString(this.RuhestandsdisplayModel.Vermoegen, 115.0, num5 - 4.0, this.BalkenWidth, 11, 0, true, TextAlignment.Center, eStringFormat.Waehrung));
      canvas.Children.Add((UIElement) this.DrawString(this.RuhestandsdisplayModel.Reserve, num22 + 41.0 * num24 - 2.0, num5 - 4.0, this.BalkenWidth, 11, 0, true, TextAlignment.Center, eStringFormat.Waehrung));
      canvas.Children.Add((UIElement) DrawKasten1);
      canvas.Children.Add((UIElement) DrawKasten2);
      Canvas Canvas = new Canvas();
      // The provision tower is only built when there is capital to annuitise. Otherwise only the
      // start and residual capital boxes and the curves remain.
      if (this.RuhestandsdisplayModel.VerrentungskapitalGesamt > 0.0)
      {
        int jahrIndex = this.ActualPrognoseJahr - this.StartJahr;
        // Alpha 80 marks a box for a provision type with no amount in the selected year. Alpha 0
        // is used when the type has an amount.
        int alpha = 0;
        // In year index 0 every box keeps alpha 0, whatever the amounts are.
        if (jahrIndex > 0 && this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.SonstigeEinkuenfte == 0.0)
          alpha = 80;
        FiPoPen FiPoPen6 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        // Each type sets alpha again from its own amount, so no dimming carries over from the type
        // before.
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.GesetzlicheRenten == 0.0 ? 80 : 0;
        FiPoPen FiPoPen7 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.Basisrente == 0.0 ? 80 : 0;
        FiPoPen FiPoPen8 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.betrieblichenAV == 0.0 ? 80 : 0;
        FiPoPen FiPoPen9 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.RiesterRenten == 0.0 ? 80 : 0;
        FiPoPen FiPoPen10 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.privateRentenversicherungen == 0.0 ? 80 : 0;
        FiPoPen FiPoPen11 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.Lebensversicherungen == 0.0 ? 80 : 0;
        FiPoPen FiPoPen12 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.Fondspolicen == 0.0 ? 80 : 0;
        FiPoPen FiPoPen13 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.Geldanlagen == 0.0 ? 80 : 0;
        FiPoPen FiPoPen14 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        // The tower is built bottom up: each next box lies num2 higher, and the Schicht 1 box lies
        // num2 + 10 higher because it is 10 pixels taller.
        double num15 = 9.0 * num2 - 6.0;
        Canvas.Margin = new Thickness(32.0, num1, 0.0, 0.0);
        Canvas.Height = 500.0;
        Canvas.Children.Add((UIElement) this.DrawKasten(0.0, 0.0, this.BalkenWidth, num2, num15, "Sonstiges", FiPoPen6, 8, false, false));
        // The separator lines and layer titles are drawn into ZeichenbereichChart, not into the
        // tower canvas. Their offsets of about 90 to 100 plus num1 place them against the tower
        // after the layout of the surrounding panels. They have to be moved together with the
        // tower margin.
        this.ZeichenbereichChart.Children.Add((UIElement) this.Graphics.DrawLine(this.BlackPen, num3 + this.BalkenWidth, num15 + 92.0 + num1, num3 + this.BalkenWidth + 260.0, num15 + 92.0 + num1));
        double num30 = num15 - (num2 + 10.0);
        this.ZeichenbereichChart.Children.Add((UIElement) this.DrawString("Schicht 1: gesetzliche Vorsorge", num3 + this.BalkenWidth + 75.0, num30 + 90.5 + num1, 260.0, 11, 15, false, TextAlignment.Left, eStringFormat.Waehrung));
        Canvas.Children.Add((UIElement) this.DrawKasten(0.0, 0.0, this.BalkenWidth, num2 + 10.0, num30, "Deutsche RV, Berufst. Versorgung, Pension", FiPoPen7, 8, false, false));
        double num32 = num30 - num2;
        Canvas.Children.Add((UIElement) this.DrawKasten(0.0, 0.0, this.BalkenWidth, num2, num32, "priv. Basisrenten", FiPoPen8, 8, false, false));
        this.ZeichenbereichChart.Children.Add((UIElement) this.Graphics.DrawLine(this.BlackPen, num3 + this.BalkenWidth, num32 + 100.0 + num1, num3 + this.BalkenWidth + 260.0, num32 + 100.0 + num1));
        double num35 = num32 - num2;
        this.ZeichenbereichChart.Children.Add((UIElement) this.DrawString("Schicht 2: betriebliche Altersversorge", num3 + this.BalkenWidth + 75.0, num35 + 89.0 + num1, 260.0, 11, 15, false, TextAlignment.Left, eStringFormat.Waehrung));
        Canvas.Children.Add((UIElement) this.DrawKasten(0.0, 0.0, this.BalkenWidth, num2, num35, "betriebl. AV", FiPoPen9, 8, false, false));
        double num38 = num35 - num2;
        Canvas.Children.Add((UIElement) this.DrawKasten(0.0, 0.0, this.BalkenWidth, num2, num38, "Riester Rente", FiPoPen10, 8, false, false));
        this.ZeichenbereichChart.Children.Add((UIElement) this.Graphics.DrawLine(this.BlackPen, num3 + this.BalkenWidth, num38 + 100.0 + num1, num3 + this.BalkenWidth + 260.0, num38 + 100.0 + num1));
        double num41 = num38 - num2;
        this.ZeichenbereichChart.Children.Add((UIElement) this.DrawString("Schicht 3: private Vorsorge", num3 + this.BalkenWidth + 75.0, num41 + 88.0 + num1, 260.0, 11, 15, false, TextAlignment.Left, eStringFormat.Waehrung));
        Canvas.Children.Add((UIElement) this.DrawKasten(0.0, 0.0, this.BalkenWidth, num2, num41, "priv. Rentenvers.", FiPoPen11, 8, false, false));
        double num44 = num41 - num2;
        Canvas.Children.Add((UIElement) this.DrawKasten(0.0, 0.0, this.BalkenWidth, num2, num44, "Lebensvers.", FiPoPen12, 8, false, false));
        double num46 = num44 - num2;
        Canvas.Children.Add((UIElement) this.DrawKasten(0.0, 0.0, this.BalkenWidth, num2, num46, "Fondspolicen", FiPoPen13, 8, false, false));
        double num47 = num46 - num2;
        // Only the top box passes true as the last argument of DrawKasten.
        Canvas.Children.Add((UIElement) this.DrawKasten(0.0, 0.0, this.BalkenWidth, num2, num47, "Geldanlagen/Fonds", FiPoPen14, 8, false, true));
      }
      if (this.RuhestandsdisplayModel.VerrentungskapitalGesamt > 0.0)
      {
        stackPanel1.Children.Add((UIElement) canvas);
        stackPanel1.Children.Add((UIElement) Canvas);
        // VersorgungssituationTexte is created anew on every redraw and always holds the labels of
        // the currently selected year.
        this.VersorgungssituationTexte = new Canvas();
        this.VersorgungssituationTexte.Children.Add((UIElement) this.DrawVersorgungssituationTexte());
        stackPanel1.Children.Add((UIElement) this.VersorgungssituationTexte);
      }
      Border border = new Border();
      border.Width = this.Width - 10.0;
      // The negative top margin pulls the chart panel 20 pixels up under the texts above it.
      border.Margin = new Thickness(0.0, -20.0, 0.0, 0.0);
      border.Child = (UIElement) stackPanel1;
      StackPanel stackPanel2 = new StackPanel();
      stackPanel2.Children.Add((UIElement) border);
      StackPanel stackPanel3 = this.DrawTexteÜberVermöegensturm();
      stackPanel3.Margin = new Thickness(this.ArrowX + 130.0, 10.0, 0.0, num1);
      StackPanel stackPanel4 = new StackPanel();
      // The texts above the tower are only shown when there is capital to annuitise. The chart
      // panel itself is always added.
      if (this.RuhestandsdisplayModel.VerrentungskapitalGesamt > 0.0)
        stackPanel4.Children.Add((UIElement) stackPanel3);
      stackPanel4.Children.Add((UIElement) stackPanel2);
      this.ZeichenbereichChart.Children.Add((UIElement) stackPanel4);
    }

    /// <summary>
    /// Draws the classic view: a blue curve for the build-up to retirement, a blue curve for the
    /// drawdown, and a fixed stack of six asset boxes at BalkenX.
    /// </summary>
    private void DrawKlassischAnsicht(double BalkenX)
    {
      double num1 = 35.0;
      // num2 is the full height of the curves, and it matches the six boxes of height 35 plus the
      // 2-pixel gap after each: 6 × 35 + 10 = 220.
      double num2 = 6.0 * num1 + 10.0;
      int index1 = this.A_zu_B;
      int num3 = 10;
      bool flag1 = false;
      bool flag2 = false;
      // flag2 is set when any year after the earliest possible retirement year still has a
      // positive supply gap. Only then are the drawdown curve and the residual capital box drawn.
      for (int index2 = 0; index2 < this.Versorgungsluecke.Count; ++index2)
      {
        if (this.Versorgungsluecke[index2].Y > 0.0 && this.Versorgungsluecke[index2].X > (double) (this.RentenbeginnMin - this.StartJahr))
          flag2 = true;
      }
      // flag1 is set when capital already exists before the earliest retirement year. Only then is
      // the build-up curve drawn.
      for (int index2 = 0; index2 < this.KapitalKontoAnsparphase.Count; ++index2)
      {
        if (this.KapitalKontoAnsparphase[index2].Y > 0.0 && (double) this.KapitalKontoAnsparphase[index2].X < (double) (this.RentenbeginnMin - this.StartJahr))
          flag1 = true;
      }
      if (flag1)
      {
        PointCollection points = new PointCollection();
        points.Add(new Point(this.ArrowX + (double) num3 * this.pixel_pro_jahr, this.ArrowSurface + 4.0));
        // The build-up curve starts num3 (10) years after ArrowX and runs over A_zu_B − 10 years.
        // If A_zu_B is 10 or less, the loop does not run and only the start point is drawn.
        for (int index2 = 0; (double) index2 < (double) index1 - (double) num3; ++index2)
        {
          double x = this.ArrowX + (double) num3 * this.pixel_pro_jahr + (double) (index2 + 1) * this.pixel_pro_jahr;
          // A cubic rise that reaches the full height num2 at the last point. With A_zu_B 30 there
          // are 20 steps, and halfway it has reached only 1/8 of the height.
          double num4 = this.ArrowSurface + 2.0 - num2 * Math.Pow(((double) (index2 + 1) / ((double) index1 - (double) num3)), 3.0);
          points.Add(new Point(x, num4));
        }
        Path path = this.Graphics.DrawObject(this.BluePen, points, (object) null);
        path.StrokeLineJoin = PenLineJoin.Round;
        this.DrawObject(path, false);
      }
      // index3 is the number of years between points B and C, the length of the drawdown.
      int index3 = this.A_zu_C - this.A_zu_B;
      if (flag2)
      {
        PointCollection points = new PointCollection();
        points.Add(new Point(this.ArrowX + this.BalkenWidth + (double) this.A_zu_B * this.pixel_pro_jahr, this.ArrowSurface - num2));
        // The loop stops one step early, so the curve ends at (index3 − 1)/index3 of its fall and
        // not on ArrowSurface.
        for (int index2 = 0; (double) index2 < (double) index3 - 1.0; ++index2)
        {
          double x = this.ArrowX + this.BalkenWidth + (double) (index2 + 1) * this.pixel_pro_jahr + (double) this.A_zu_B * this.pixel_pro_jahr;
          double num4 = this.ArrowSurface - num2 + num2 * Math.Pow((double) (index2 + 1) / (double) index3, 3.0);
          points.Add(new Point(x, num4));
        }
        this.DrawObject(this.Graphics.DrawObject(this.BluePen, points, (object) null), false);
      }
      // The asset stack is drawn only if there is a lump-sum maturity, net income at retirement,
      // or a capital requirement.
      if (this.AblaufleistungEinmalanlage > 0.0 || this.Nettoeinkuenfte_zum_Rentenbeginn > 0.0 || this.Kapitalbedarf > 0.0)
      {
        FiPoPen Pen1 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("3a3a4d"), ColorHelp.ConvertStringToColor("868672"), true, false), ColorHelp.ConvertStringToColor("868672"), 1.0);
        // Each box lies num1 + 2 pixels above the one below it, so the six boxes end num2 above
        // ArrowSurface, where the curves meet.
        this.DrawObject(this.DrawKasten(BalkenX, this.ArrowSurface - 1.0 * num1 - 2.0, this.BalkenWidth, num1, -4.0, "Immobilie", Pen1, 10, false, false), false);
        FiPoPen Pen2 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557"), ColorHelp.ConvertStringToColor("979785"), true, false), ColorHelp.ConvertStringToColor("979785"), 1.0);
        this.DrawObject(this.DrawKasten(BalkenX, this.ArrowSurface - 2.0 * num1 - 4.0, this.BalkenWidth, num1, -4.0, "Private Vorsorge", Pen2, 10, false, false), false);
        FiPoPen Pen3 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("565664"), ColorHelp.ConvertStringToColor("a6a697"), true, false), ColorHelp.ConvertStringToColor("a6a697"), 1.0);
        this.DrawObject(this.DrawKasten(BalkenX, this.ArrowSurface - 3.0 * num1 - 6.0, this.BalkenWidth, num1, -4.0, "Betriebliche Vorsorge", Pen3, 10, false, false), false);
        FiPoPen Pen4 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("63636e"), ColorHelp.ConvertStringToColor("b5b5a9"), true, false), ColorHelp.ConvertStringToColor("b5b5a9"), 1.0);
        this.DrawObject(this.DrawKasten(BalkenX, this.ArrowSurface - 4.0 * num1 - 8.0, this.BalkenWidth, num1, -4.0, "Wertpapiere", Pen4, 10, false, false), false);
        FiPoPen Pen5 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("74747c"), ColorHelp.ConvertStringToColor("c3c3bb"), true, false), ColorHelp.ConvertStringToColor("c3c3bb"), 1.0);
        this.DrawObject(this.DrawKasten(BalkenX, this.ArrowSurface - 5.0 * num1 - 10.0, this.BalkenWidth, num1, -4.0, "Investmentfonds", Pen5, 10, false, false), false);
        FiPoPen Pen6 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("838388"), ColorHelp.ConvertStringToColor("d4d4cf"), true, false), ColorHelp.ConvertStringToColor("d4d4cf"), 1.0);
        this.DrawObject(this.DrawKasten(BalkenX, this.ArrowSurface - 6.0 * num1 - 12.0, this.BalkenWidth, num1, -4.0, "Kapitalbeteiligungen", Pen6, 10, false, false), false);
        if (flag2)
        {
          FiPoPen Pen7 = new FiPoPen((Brush) ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("3a3a4d"), ColorHelp.ConvertStringToColor("868672"), true, false), ColorHelp.ConvertStringToColor("868672"), 1.0);
          // The offset of 304 places the residual capital box by a fixed pixel distance, not by
          // the year scale pixel_pro_jahr.
          double BalkenX2 = BalkenX + 304.0;
          this.DrawObject(this.DrawKasten(BalkenX2, this.ArrowSurface - 1.0 * num1 - 2.0, this.BalkenWidth, num1, -4.0, "Restkapital", Pen7, 10, false, false), false);
        }
      }
      StackPanel texte = this.DrawTexteÜberVermöegensturm();
      this.DrawObject(texte, true);
      // The margin is set after the panel is handed to DrawObject. It places the texts 250 pixels
      // to the left of point B and 110 pixels above the top of the curves.
      texte.Margin = new Thickness(this.ArrowX + this.pixel_pro_jahr * (double) this.A_zu_B - 250.0, this.ArrowSurface - num2 - 110.0, 0.0, 0.0);
    }
  }
}
