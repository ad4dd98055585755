/*
 * Draws the retirement display's two views into ZeichenbereichChart, using positions computed in
 * pixels. The supply-situation view clears the area and draws light gray saving and payout curves.
 * It then adds one stacked panel with capital boxes, a nine-box tower with separators and three
 * layer titles, and a column of currency labels for the year ActualPrognoseJahr − StartJahr in
 * RuhestandsdisplayModel.Jahre. The label builder relies on its caller checking that index against
 * Jahre.Count. The classic view reads the Versorgungsluecke and KapitalKontoAnsparphase point
 * lists to choose its blue curves and Restkapital box, scaling years by pixel_pro_jahr from ArrowX
 * and heights from ArrowSurface.
 */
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
    /// Builds a vertical column of nine right-aligned currency labels for the selected forecast
    /// year. They run top to bottom in the tower's order, from Geldanlagen down to Sonstiges. Each
    /// label gets the year's matching tooltip text, or an empty string when that is null. Every
    /// label except SonstigeEinkuenfte runs ExtraCommands with a string naming a layer: S3 for the
    /// four private products, S2 for Riester and company pension, S1 for Basisrente and statutory
    /// pensions.
    /// </summary>
    private StackPanel DrawVersorgungssituationTexte()
    {
      StackPanel stackPanel = new StackPanel();
      // When the year is 0 or lies before StartJahr, the panel comes back empty and without
      // margin. The upper bound relies on the Count check in DrawVersorgungssituation, which
      // returns before this method is reached for a year beyond the list.
      if (this.ActualPrognoseJahr > 0 && this.ActualPrognoseJahr - this.StartJahr >= 0)
      {
        // Offsets the whole column inside the VersorgungssituationTexte canvas. The labels
        // themselves are drawn at 0,0, so their spacing comes only from the StackPanel.
        stackPanel.Margin = new Thickness(82.0, 020.0, 0.0, 0.0);
        // Passed to all nine DrawString calls, so one change here affects the whole column.
        int Size = 8;
        Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisseVersorgungssituation erklaerung = this.RuhestandsdisplayModel.Jahre[this.ActualPrognoseJahr - this.StartJahr].Versorgungssituation;
        // Each label gets a width of 100, and eStringFormat.Waehrung formats the amount as
        // currency.
        fpLabel labelGeldanlagen = this.DrawString(erklaerung.Geldanlagen, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        // The lambda ignores its parameter and captures this, so a click uses whatever
        // ExtraCommands holds when it executes.
        labelGeldanlagen.Command = new Finanzplaner.ViewModel.DelegateCommand(a => this.ExtraCommands.Execute("Altersvorsorgen S3"));
        labelGeldanlagen.ToolTipText = erklaerung.GeldanlagenTTT ?? "";
        fpLabel labelFondspolicen = this.DrawString(erklaerung.Fondspolicen, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        labelFondspolicen.Command = new Finanzplaner.ViewModel.DelegateCommand(a => this.ExtraCommands.Execute("Altersvorsorgen S3"));
        labelFondspolicen.ToolTipText = erklaerung.FondspolicenTTT ?? "";
        fpLabel labelLebensversicherungen = this.DrawString(erklaerung.Lebensversicherungen, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        labelLebensversicherungen.Command = new Finanzplaner.ViewModel.DelegateCommand(a => this.ExtraCommands.Execute("Altersvorsorgen S3"));
        labelLebensversicherungen.ToolTipText = erklaerung.LebensversicherungenTTT ?? "";
        fpLabel labelPrivateRentenversicherungen = this.DrawString(erklaerung.privateRentenversicherungen, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        labelPrivateRentenversicherungen.Command = new Finanzplaner.ViewModel.DelegateCommand(a => this.ExtraCommands.Execute("Altersvorsorgen S3"));
        labelPrivateRentenversicherungen.ToolTipText = erklaerung.privateRentenversicherungenTTT ?? "";
        fpLabel labelRiesterRenten = this.DrawString(erklaerung.RiesterRenten, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        labelRiesterRenten.Command = new Finanzplaner.ViewModel.DelegateCommand(a => this.ExtraCommands.Execute("Altersvorsorgen S2"));
        labelRiesterRenten.ToolTipText = erklaerung.RiesterRentenTTT ?? "";
        fpLabel labelBetrieblicheAV = this.DrawString(erklaerung.betrieblichenAV, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        labelBetrieblicheAV.Command = new Finanzplaner.ViewModel.DelegateCommand(a => this.ExtraCommands.Execute("Altersvorsorgen S2"));
        labelBetrieblicheAV.ToolTipText = erklaerung.betrieblichenAVTTT ?? "";
        fpLabel labelBasisrente = this.DrawString(erklaerung.Basisrente, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        labelBasisrente.Command = new Finanzplaner.ViewModel.DelegateCommand(a => this.ExtraCommands.Execute("Altersvorsorgen S1"));
        labelBasisrente.ToolTipText = erklaerung.BasisrenteTTT ?? "";
        fpLabel labelGesetzlicheRenten = this.DrawString(erklaerung.GesetzlicheRenten, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        labelGesetzlicheRenten.Command = new Finanzplaner.ViewModel.DelegateCommand(a => this.ExtraCommands.Execute("Altersvorsorgen S1"));
        labelGesetzlicheRenten.ToolTipText = erklaerung.GesetzlicheRentenTTT ?? "";
        // SonstigeEinkuenfte gets a tooltip but no Command, so it is the one label in the column
        // without a click action.
        fpLabel labelSonstigeEinkuenfte = this.DrawString(erklaerung.SonstigeEinkuenfte, 0.0, 0.0, 100.0, 11, Size, false, TextAlignment.Right, eStringFormat.Waehrung);
        labelSonstigeEinkuenfte.ToolTipText = erklaerung.SonstigeEinkuenfteTTT ?? "";
        // The adding order fixes the vertical order. It is the reverse of the bottom-up tower
        // build in DrawVersorgungssituation, so each amount lines up with its box.
        stackPanel.Children.Add(labelGeldanlagen);
        stackPanel.Children.Add(labelFondspolicen);
        stackPanel.Children.Add(labelLebensversicherungen);
        stackPanel.Children.Add(labelPrivateRentenversicherungen);
        stackPanel.Children.Add(labelRiesterRenten);
        stackPanel.Children.Add(labelBetrieblicheAV);
        stackPanel.Children.Add(labelBasisrente);
        stackPanel.Children.Add(labelGesetzlicheRenten);
        stackPanel.Children.Add(labelSonstigeEinkuenfte);
      }
      // The caller always receives a panel, which is empty when the guard above failed.
      return stackPanel;
    }

    /// <summary>
    /// Redraws the whole supply-situation view for the selected year, deriving most positions from
    /// kastenHoehe (24) and abstand (10). The curves are drawn first. Then a horizontal row of
    /// capital canvas, tower canvas and label column is wrapped in a Border, with the text block
    /// from DrawTexteÜberVermöegensturm above it. When VerrentungskapitalGesamt is 0 or less, the
    /// row content and the text block stay out, leaving the curves and an empty bordered row.
    /// </summary>
    private void DrawVersorgungssituation()
    {
      // abstand enters the capital box Y, the curve baselines, the tower margin and every
      // separator and title offset.
      double abstand = 10.0;
      // Clearing first makes each call a full redraw. Because the guard below returns after this,
      // an out-of-range year leaves the area empty.
      this.ZeichenbereichChart.Children.Clear();
      // This stops a year index equal to or beyond Count, so later reads of Jahre[jahrIndex] stay
      // below Count.
      if (this.RuhestandsdisplayModel.Jahre.Count <= this.ActualPrognoseJahr - this.StartJahr)
        return;
      // kastenHoehe is the height of one box in the tower. Most vertical positions below are multiples of
      // it.
      double kastenHoehe = 24.0;
      // Centres a bar of BalkenWidth horizontally in the control. Separator lines and layer titles
      // start at this bar's right edge.
      double turmX = this.Width * 0.5 - this.BalkenWidth * 0.5;
      Finanzplaner.RuhestandsplanungEingaben ruhestandsplanung = XmlDataWPF.Instance.Eingaben.Fall.EingabenRuhestandsplanung;
      double balkenMitRand = 6.0 + this.BalkenWidth;
      // 9 × 24 − 10 = 206, the Y used for both capital boxes; their amounts sit 4 pixels higher.
      double kapitalKastenY = 9.0 * kastenHoehe - abstand;
      // The horizontal room left of the centred bar after one bar plus 6 pixels and a 10-pixel
      // gap. The payout curve and the Restkapital box are placed from it.
      double freieBreite = turmX - balkenMitRand - 10.0;
      // Used only to divide restkapitalBreite into steps; the Restkapital box sits at step 41 of
      // 50.
      double restkapitalSegmente = 50.0;
      double ansparKurveX = 200.0;
      // Height 8 × 24 + 18 = 210 and baseline 210 + 144 − 10 − 20 = 324, so the curve rises from Y
      // 324 to 324 − 210 + 2 = 116.
      double ansparKurveHoehe = 8.0 * kastenHoehe + 18.0;
      double ansparKurveBasisY = ansparKurveHoehe + 6.0 * kastenHoehe - abstand - 20.0;
      double ansparKurveBreite = 230.0;
      double ansparKurveSegmente = 50.0;
      // 230 / 50 = 4.6 pixels per step.
      double ansparKurveSchritt = ansparKurveBreite / ansparKurveSegmente;
      // The saving curve is drawn only for a non-zero savings return. The rate acts as a switch
      // and does not shape the curve.
      if (ruhestandsplanung.RenditeSparrate != 0.0)
      {
        PointCollection points = new PointCollection();
        points.Add(new Point(ansparKurveX, ansparKurveBasisY));
        for (double index = 0.0; index < ansparKurveSegmente; ++index)
        {
          // The term 1.0 * ansparKurveSchritt adds one extra step. The point at index 0 therefore
          // lies at 200 + 9.2 = 209.2, two steps right of the start point, and the last at 200 +
          // 4.6 + 230 = 434.6.
          double x = ansparKurveX + 1.0 * ansparKurveSchritt + (index + 1.0) * ansparKurveSchritt;
          // A quadratic rise from the baseline ansparKurveBasisY up by ansparKurveHoehe. At index 49 the ratio is 1 and
          // the point lies ansparKurveHoehe above the start, plus 2 pixels.
          double y = 2.0 + ansparKurveBasisY - ansparKurveHoehe * Math.Pow((index + 1.0) / ansparKurveSegmente, 2.0);
          points.Add(new Point(x, y));
        }
        this.DrawObject(this.Graphics.DrawObject(new FiPoPen(Colors.LightGray, 3.0), points, null), false);
      }
      // The payout curve begins 98 pixels past BalkenWidth + freieBreite.
      double auszahlKurveX = this.BalkenWidth + freieBreite + 98.0;
      // Height 8 × 24 + 10 = 202 and baseline 202 + 144 − 10 − 18 = 318. The payout curve thus
      // starts at Y 116, the height where the saving curve ends, and falls to 318.
      double auszahlKurveHoehe = 8.0 * kastenHoehe + 10.0;
      double auszahlKurveBasisY = auszahlKurveHoehe + 6.0 * kastenHoehe - abstand - 18.0;
      double auszahlKurveBreite = 290.0;
      double auszahlKurveSegmente = 50.0;
      // 290 / 50 = 5.8 pixels per step, so the curve spans 290 pixels after its start point.
      double auszahlKurveSchritt = auszahlKurveBreite / auszahlKurveSegmente;
      // restkapitalBasisX and restkapitalSchritt place the Restkapital box and its amount at
      // restkapitalBasisX + 41 steps − 2.
      double restkapitalBasisX = 2.0 * this.BalkenWidth + freieBreite + 6.0;
      double restkapitalBreite = freieBreite + 10.0;
      double restkapitalSchritt = restkapitalBreite / restkapitalSegmente;
      // Like the saving curve, this one is drawn only when the payout-phase return is non-zero.
      if (ruhestandsplanung.RenditeAuszahlungsphase != 0.0)
      {
        PointCollection points = new PointCollection();
        points.Add(new Point(auszahlKurveX, auszahlKurveBasisY - auszahlKurveHoehe));
        for (int index = 0; index < auszahlKurveSegmente; ++index)
        {
          // index + 1 is an int but auszahlKurveSegmente is a double, so the ratio below is a
          // floating-point division rather than an integer one.
          double x = auszahlKurveX + (index + 1) * auszahlKurveSchritt;
          // A cubic descent that starts auszahlKurveHoehe above auszahlKurveBasisY and reaches auszahlKurveBasisY at the last point, so
          // the curve falls slowly at first and steeply near the end.
          double y = auszahlKurveBasisY - auszahlKurveHoehe + auszahlKurveHoehe * Math.Pow((index + 1) / auszahlKurveSegmente, 3.0);
          points.Add(new Point(x, y));
        }
        this.DrawObject(this.Graphics.DrawObject(new FiPoPen(Colors.LightGray, 3.0), points, null), false);
      }
      // Lays out, left to right, the capital canvas, the tower and the label column.
      StackPanel diagrammZeile = new StackPanel();
      diagrammZeile.Orientation = Orientation.Horizontal;
      Canvas kapitalCanvas = new Canvas();
      // A fixed width, so the tower canvas that follows in the horizontal row starts at a known
      // offset.
      kapitalCanvas.Width = 400.0;
      // One gradient pen is shared by both capital boxes; ColorHelp converts the colors from hex
      // strings.
      FiPoPen Pen = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557"), ColorHelp.ConvertStringToColor("979785"), true, false), ColorHelp.ConvertStringToColor("979785"), 1.0);
      // Both capital boxes sit at Y kapitalKastenY: Anfangskapital at X 115, and Restkapital at
      // restkapitalBasisX + 41 × restkapitalSchritt − 2.
      Canvas kastenAnfangskapital = this.DrawKasten(115.0, 14.0, this.BalkenWidth, kastenHoehe, kapitalKastenY, "Anfangskapital", Pen, 8, false, false);
      Canvas kastenRestkapital = this.DrawKasten(restkapitalBasisX + 41.0 * restkapitalSchritt - 2.0, 14.0, this.BalkenWidth, kastenHoehe, kapitalKastenY, "Restkapital", Pen, 8, false, false);
      // Vermoegen labels the start box and Reserve the residual box, each centred over the box
      // width. The amounts are added before the boxes, so the boxes draw over them where they
      // overlap.
      kapitalCanvas.Children.Add(this.DrawString(this.RuhestandsdisplayModel.Vermoegen, 115.0, kapitalKastenY - 4.0, this.BalkenWidth, 11, 0, true, TextAlignment.Center, eStringFormat.Waehrung));
      kapitalCanvas.Children.Add(this.DrawString(this.RuhestandsdisplayModel.Reserve, restkapitalBasisX + 41.0 * restkapitalSchritt - 2.0, kapitalKastenY - 4.0, this.BalkenWidth, 11, 0, true, TextAlignment.Center, eStringFormat.Waehrung));
      kapitalCanvas.Children.Add(kastenAnfangskapital);
      kapitalCanvas.Children.Add(kastenRestkapital);
      Canvas turmCanvas = new Canvas();
      // All tower content depends on there being capital to convert into a pension; otherwise
      // turmCanvas stays empty and unused.
      if (this.RuhestandsdisplayModel.VerrentungskapitalGesamt > 0.0)
      {
        int jahrIndex = this.ActualPrognoseJahr - this.StartJahr;
        // alpha sets each box's color alpha: 80 when that source is zero in the selected year, 0
        // otherwise. For jahrIndex 0 no check runs, so every pen keeps alpha 0.
        int alpha = 0;
        if (jahrIndex > 0 && this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.SonstigeEinkuenfte == 0.0)
          alpha = 80;
        FiPoPen PenSonstiges = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        // Each check overwrites alpha before the next pen is built, so every check has to stay
        // directly before its own pen.
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.GesetzlicheRenten == 0.0 ? 80 : 0;
        FiPoPen PenGesetzlicheRenten = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.Basisrente == 0.0 ? 80 : 0;
        FiPoPen PenBasisrente = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.betrieblichenAV == 0.0 ? 80 : 0;
        FiPoPen PenBetrieblicheAV = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.RiesterRenten == 0.0 ? 80 : 0;
        FiPoPen PenRiesterRente = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.privateRentenversicherungen == 0.0 ? 80 : 0;
        FiPoPen PenPrivateRentenversicherung = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.Lebensversicherungen == 0.0 ? 80 : 0;
        FiPoPen PenLebensversicherung = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.Fondspolicen == 0.0 ? 80 : 0;
        FiPoPen PenFondspolicen = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        if (jahrIndex > 0)
          alpha = this.RuhestandsdisplayModel.Jahre[jahrIndex].Versorgungssituation.Geldanlagen == 0.0 ? 80 : 0;
        FiPoPen PenGeldanlagen = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557", alpha), ColorHelp.ConvertStringToColor("979785", alpha), true, false), ColorHelp.ConvertStringToColor("979785", alpha), 1.0);
        // The tower is built bottom up: each next box lies kastenHoehe higher, and the Schicht 1 box lies
        // kastenHoehe + 10 higher because it is 10 pixels taller.
        double ySonstiges = 9.0 * kastenHoehe - 6.0;
        // The left margin of 32 separates the tower from the 400-wide capital canvas. The line and
        // title offsets below depend on this margin.
        turmCanvas.Margin = new Thickness(32.0, abstand, 0.0, 0.0);
        turmCanvas.Height = 500.0;
        // Sonstiges sits at Y 9 × 24 − 6 = 210. The following boxes go to 176, 152, 128, 104, 80,
        // 56, 32 and 8.
        turmCanvas.Children.Add(this.DrawKasten(0.0, 0.0, this.BalkenWidth, kastenHoehe, ySonstiges, "Sonstiges", PenSonstiges, 8, false, false));
        // The separator lines and layer titles are drawn into ZeichenbereichChart, not into the
        // tower canvas. Their offsets of about 90 to 100 plus abstand place them against the tower
        // after the layout of the surrounding panels. They have to be moved together with the
        // tower margin.
        this.ZeichenbereichChart.Children.Add(this.Graphics.DrawLine(this.BlackPen, turmX + this.BalkenWidth, ySonstiges + 92.0 + abstand, turmX + this.BalkenWidth + 260.0, ySonstiges + 92.0 + abstand));
        double yGesetzlicheRenten = ySonstiges - (kastenHoehe + 10.0);
        this.ZeichenbereichChart.Children.Add(this.DrawString("Schicht 1: gesetzliche Vorsorge", turmX + this.BalkenWidth + 75.0, yGesetzlicheRenten + 90.5 + abstand, 260.0, 11, 15, false, TextAlignment.Left, eStringFormat.Waehrung));
        // This box is kastenHoehe + 10 = 34 high, the only taller box in the tower.
        turmCanvas.Children.Add(this.DrawKasten(0.0, 0.0, this.BalkenWidth, kastenHoehe + 10.0, yGesetzlicheRenten, "Deutsche RV, Berufst. Versorgung, Pension", PenGesetzlicheRenten, 8, false, false));
        double yBasisrente = yGesetzlicheRenten - kastenHoehe;
        turmCanvas.Children.Add(this.DrawKasten(0.0, 0.0, this.BalkenWidth, kastenHoehe, yBasisrente, "priv. Basisrenten", PenBasisrente, 8, false, false));
        // Separator between layers 1 and 2 at 152 + 100 + 10 = 262.
        this.ZeichenbereichChart.Children.Add(this.Graphics.DrawLine(this.BlackPen, turmX + this.BalkenWidth, yBasisrente + 100.0 + abstand, turmX + this.BalkenWidth + 260.0, yBasisrente + 100.0 + abstand));
        double yBetrieblicheAV = yBasisrente - kastenHoehe;
        // Layer 2 title at 128 + 89 + 10 = 227, left-aligned 75 pixels right of the bar.
        this.ZeichenbereichChart.Children.Add(this.DrawString("Schicht 2: betriebliche Altersversorge", turmX + this.BalkenWidth + 75.0, yBetrieblicheAV + 89.0 + abstand, 260.0, 11, 15, false, TextAlignment.Left, eStringFormat.Waehrung));
        turmCanvas.Children.Add(this.DrawKasten(0.0, 0.0, this.BalkenWidth, kastenHoehe, yBetrieblicheAV, "betriebl. AV", PenBetrieblicheAV, 8, false, false));
        double yRiesterRente = yBetrieblicheAV - kastenHoehe;
        turmCanvas.Children.Add(this.DrawKasten(0.0, 0.0, this.BalkenWidth, kastenHoehe, yRiesterRente, "Riester Rente", PenRiesterRente, 8, false, false));
        // Separator between layers 2 and 3 at 104 + 100 + 10 = 214.
        this.ZeichenbereichChart.Children.Add(this.Graphics.DrawLine(this.BlackPen, turmX + this.BalkenWidth, yRiesterRente + 100.0 + abstand, turmX + this.BalkenWidth + 260.0, yRiesterRente + 100.0 + abstand));
        double yPrivateRentenversicherung = yRiesterRente - kastenHoehe;
        // Layer 3 title at 80 + 88 + 10 = 178, above the top separator.
        this.ZeichenbereichChart.Children.Add(this.DrawString("Schicht 3: private Vorsorge", turmX + this.BalkenWidth + 75.0, yPrivateRentenversicherung + 88.0 + abstand, 260.0, 11, 15, false, TextAlignment.Left, eStringFormat.Waehrung));
        turmCanvas.Children.Add(this.DrawKasten(0.0, 0.0, this.BalkenWidth, kastenHoehe, yPrivateRentenversicherung, "priv. Rentenvers.", PenPrivateRentenversicherung, 8, false, false));
        double yLebensversicherung = yPrivateRentenversicherung - kastenHoehe;
        turmCanvas.Children.Add(this.DrawKasten(0.0, 0.0, this.BalkenWidth, kastenHoehe, yLebensversicherung, "Lebensvers.", PenLebensversicherung, 8, false, false));
        double yFondspolicen = yLebensversicherung - kastenHoehe;
        turmCanvas.Children.Add(this.DrawKasten(0.0, 0.0, this.BalkenWidth, kastenHoehe, yFondspolicen, "Fondspolicen", PenFondspolicen, 8, false, false));
        double yGeldanlagen = yFondspolicen - kastenHoehe;
        // Geldanlagen, at Y 8, is the top box and the only one drawn with the last DrawKasten flag
        // set to true.
        turmCanvas.Children.Add(this.DrawKasten(0.0, 0.0, this.BalkenWidth, kastenHoehe, yGeldanlagen, "Geldanlagen/Fonds", PenGeldanlagen, 8, false, true));
      }
      // The canvases are built in any case but join the row only when there is capital.
      if (this.RuhestandsdisplayModel.VerrentungskapitalGesamt > 0.0)
      {
        diagrammZeile.Children.Add(kapitalCanvas);
        diagrammZeile.Children.Add(turmCanvas);
        // The field gets a fresh canvas on each such draw, holding the panel from
        // DrawVersorgungssituationTexte; without capital it is not reassigned.
        this.VersorgungssituationTexte = new Canvas();
        this.VersorgungssituationTexte.Children.Add(this.DrawVersorgungssituationTexte());
        diagrammZeile.Children.Add(this.VersorgungssituationTexte);
      }
      Border border = new Border();
      border.Width = this.Width - 10.0;
      // The border is 10 pixels narrower than the control and pulled up by 20 pixels against
      // whatever precedes it in hauptPanel.
      border.Margin = new Thickness(0.0, -20.0, 0.0, 0.0);
      border.Child = diagrammZeile;
      StackPanel diagrammPanel = new StackPanel();
      diagrammPanel.Children.Add(border);
      StackPanel texte = this.DrawTexteÜberVermöegensturm();
      // The text block is indented to ArrowX + 130 and keeps abstand below it.
      texte.Margin = new Thickness(this.ArrowX + 130.0, 10.0, 0.0, abstand);
      StackPanel hauptPanel = new StackPanel();
      // Without capital only the diagram panel is added, so the text block is left out.
      if (this.RuhestandsdisplayModel.VerrentungskapitalGesamt > 0.0)
        hauptPanel.Children.Add(texte);
      hauptPanel.Children.Add(diagrammPanel);
      // Everything built into panels above reaches the chart only through this single add.
      this.ZeichenbereichChart.Children.Add(hauptPanel);
    }

    /// <summary>
    /// Draws the classic view: a cubic build-up curve, a cubic drawdown curve after it, and a stack
    /// of six asset boxes at BalkenX. It adds an optional Restkapital box 304 pixels to the right,
    /// then the text block. Horizontal positions are ArrowX plus years times pixel_pro_jahr, and
    /// vertical ones are measured up from ArrowSurface. A_zu_B counts the build-up years and A_zu_C
    /// − A_zu_B the drawdown years.
    /// </summary>
    private void DrawKlassischAnsicht(double BalkenX)
    {
      // Boxes here are 35 high, larger than the 24 of the supply-situation tower.
      double kastenHoehe = 35.0;
      // kurvenHoehe is the full height of the curves, and it matches the six boxes of height 35 plus the
      // 2-pixel gap after each: 6 × 35 + 10 = 220.
      double kurvenHoehe = 6.0 * kastenHoehe + 10.0;
      // The number of years up to the point where the build-up curve peaks.
      int ansparJahre = this.A_zu_B;
      int kurvenStartJahre = 10;
      bool hatKapitalVorRente = false;
      bool hatLueckeNachRente = false;
      // hatLueckeNachRente is set when any year after the earliest possible retirement year still has a
      // positive supply gap. Only then are the drawdown curve and the residual capital box drawn.
      for (int i = 0; i < this.Versorgungsluecke.Count; ++i)
      {
        // X is compared with RentenbeginnMin − StartJahr, so X is treated as a year offset from
        // StartJahr. A single matching point is enough, and the loop does not stop early.
        if (this.Versorgungsluecke[i].Y > 0.0 && this.Versorgungsluecke[i].X > (this.RentenbeginnMin - this.StartJahr))
          hatLueckeNachRente = true;
      }
      // hatKapitalVorRente is set when capital already exists before the earliest retirement year. Only then is
      // the build-up curve drawn.
      for (int i = 0; i < this.KapitalKontoAnsparphase.Count; ++i)
      {
        // The strict comparison leaves out the retirement year itself; a point at exactly that
        // offset does not count.
        if (this.KapitalKontoAnsparphase[i].Y > 0.0 && this.KapitalKontoAnsparphase[i].X < (this.RentenbeginnMin - this.StartJahr))
          hatKapitalVorRente = true;
      }
      if (hatKapitalVorRente)
      {
        PointCollection points = new PointCollection();
        // The start point lies 4 pixels below ArrowSurface, 2 pixels lower than the base of the
        // loop points.
        points.Add(new Point(this.ArrowX + kurvenStartJahre * this.pixel_pro_jahr, this.ArrowSurface + 4.0));
        // The build-up curve starts kurvenStartJahre (10) years after ArrowX and runs over A_zu_B − 10 years.
        // If A_zu_B is 10 or less, the loop does not run and only the start point is drawn.
        for (int i = 0; i < ansparJahre - kurvenStartJahre; ++i)
        {
          // The last point, where i + 1 = A_zu_B − 10, lands at ArrowX + A_zu_B × pixel_pro_jahr.
          double x = this.ArrowX + kurvenStartJahre * this.pixel_pro_jahr + (i + 1) * this.pixel_pro_jahr;
          // A cubic rise that reaches the full height kurvenHoehe at the last point. With A_zu_B 30 there
          // are 20 steps, and halfway it has reached only 1/8 of the height.
          double y = this.ArrowSurface + 2.0 - kurvenHoehe * Math.Pow(((double) (i + 1) / ((double) ansparJahre - (double) kurvenStartJahre)), 3.0);
          points.Add(new Point(x, y));
        }
        Path path = this.Graphics.DrawObject(this.BluePen, points, null);
        // Only this curve is given round joins here; the drawdown curve below is not.
        path.StrokeLineJoin = PenLineJoin.Round;
        this.DrawObject(path, false);
      }
      // auszahlJahre is the number of years between points B and C, the length of the drawdown.
      int auszahlJahre = this.A_zu_C - this.A_zu_B;
      if (hatLueckeNachRente)
      {
        PointCollection points = new PointCollection();
        // The drawdown starts BalkenWidth right of where the build-up curve ends. Its Y of
        // ArrowSurface − 220 is 2 pixels above the build-up's last point at ArrowSurface + 2 −
        // 220.
        points.Add(new Point(this.ArrowX + this.BalkenWidth + this.A_zu_B * this.pixel_pro_jahr, this.ArrowSurface - kurvenHoehe));
        // The loop stops one step early, so the curve ends at (auszahlJahre − 1)/auszahlJahre of its fall and
        // not on ArrowSurface.
        for (int i = 0; i < auszahlJahre - 1.0; ++i)
        {
          double x = this.ArrowX + this.BalkenWidth + (i + 1) * this.pixel_pro_jahr + this.A_zu_B * this.pixel_pro_jahr;
          // Example with auszahlJahre 25: the last point uses 0.96 cubed ≈ 0.885, so it ends about
          // 25 pixels above ArrowSurface. With auszahlJahre 1 or less, the loop does not run.
          double y = this.ArrowSurface - kurvenHoehe + kurvenHoehe * Math.Pow((double) (i + 1) / (double) auszahlJahre, 3.0);
          points.Add(new Point(x, y));
        }
        this.DrawObject(this.Graphics.DrawObject(this.BluePen, points, null), false);
      }
      // The asset boxes appear when any of the three amounts is positive; the Restkapital box
      // additionally needs hatLueckeNachRente.
      if (this.AblaufleistungEinmalanlage > 0.0 || this.Nettoeinkuenfte_zum_Rentenbeginn > 0.0 || this.Kapitalbedarf > 0.0)
      {
        FiPoPen PenImmobilie = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("3a3a4d"), ColorHelp.ConvertStringToColor("868672"), true, false), ColorHelp.ConvertStringToColor("868672"), 1.0);
        // Each box lies kastenHoehe + 2 pixels above the one below it, so the six boxes end kurvenHoehe above
        // ArrowSurface, where the curves meet.
        this.DrawObject(this.DrawKasten(BalkenX, this.ArrowSurface - 1.0 * kastenHoehe - 2.0, this.BalkenWidth, kastenHoehe, -4.0, "Immobilie", PenImmobilie, 10, false, false), false);
        FiPoPen PenPrivateVorsorge = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("454557"), ColorHelp.ConvertStringToColor("979785"), true, false), ColorHelp.ConvertStringToColor("979785"), 1.0);
        // Box n (1 to 6) goes to ArrowSurface − n × 35 − 2n; for example, Private Vorsorge goes to
        // ArrowSurface − 74.
        this.DrawObject(this.DrawKasten(BalkenX, this.ArrowSurface - 2.0 * kastenHoehe - 4.0, this.BalkenWidth, kastenHoehe, -4.0, "Private Vorsorge", PenPrivateVorsorge, 10, false, false), false);
        FiPoPen PenBetrieblicheVorsorge = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("565664"), ColorHelp.ConvertStringToColor("a6a697"), true, false), ColorHelp.ConvertStringToColor("a6a697"), 1.0);
        this.DrawObject(this.DrawKasten(BalkenX, this.ArrowSurface - 3.0 * kastenHoehe - 6.0, this.BalkenWidth, kastenHoehe, -4.0, "Betriebliche Vorsorge", PenBetrieblicheVorsorge, 10, false, false), false);
        FiPoPen PenWertpapiere = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("63636e"), ColorHelp.ConvertStringToColor("b5b5a9"), true, false), ColorHelp.ConvertStringToColor("b5b5a9"), 1.0);
        this.DrawObject(this.DrawKasten(BalkenX, this.ArrowSurface - 4.0 * kastenHoehe - 8.0, this.BalkenWidth, kastenHoehe, -4.0, "Wertpapiere", PenWertpapiere, 10, false, false), false);
        FiPoPen PenInvestmentfonds = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("74747c"), ColorHelp.ConvertStringToColor("c3c3bb"), true, false), ColorHelp.ConvertStringToColor("c3c3bb"), 1.0);
        this.DrawObject(this.DrawKasten(BalkenX, this.ArrowSurface - 5.0 * kastenHoehe - 10.0, this.BalkenWidth, kastenHoehe, -4.0, "Investmentfonds", PenInvestmentfonds, 10, false, false), false);
        FiPoPen PenKapitalbeteiligungen = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("838388"), ColorHelp.ConvertStringToColor("d4d4cf"), true, false), ColorHelp.ConvertStringToColor("d4d4cf"), 1.0);
        this.DrawObject(this.DrawKasten(BalkenX, this.ArrowSurface - 6.0 * kastenHoehe - 12.0, this.BalkenWidth, kastenHoehe, -4.0, "Kapitalbeteiligungen", PenKapitalbeteiligungen, 10, false, false), false);
        if (hatLueckeNachRente)
        {
          FiPoPen PenRestkapital = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("3a3a4d"), ColorHelp.ConvertStringToColor("868672"), true, false), ColorHelp.ConvertStringToColor("868672"), 1.0);
          // A fixed 304 pixels right of the stack, independent of pixel_pro_jahr, so this box does
          // not move with the length of the drawdown curve.
          double BalkenX2 = BalkenX + 304.0;
          this.DrawObject(this.DrawKasten(BalkenX2, this.ArrowSurface - 1.0 * kastenHoehe - 2.0, this.BalkenWidth, kastenHoehe, -4.0, "Restkapital", PenRestkapital, 10, false, false), false);
        }
      }
      StackPanel texte = this.DrawTexteÜberVermöegensturm();
      this.DrawObject(texte, true);
      // The margin is set after the panel is handed to DrawObject; WPF applies it at the next
      // layout pass. It places the block 250 pixels left of the curve peak and 110 pixels above
      // the top of the curves.
      texte.Margin = new Thickness(this.ArrowX + this.pixel_pro_jahr * this.A_zu_B - 250.0, this.ArrowSurface - kurvenHoehe - 110.0, 0.0, 0.0);
    }
  }
}
