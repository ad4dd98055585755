/*
 * Handles pointer interaction and overlays of the retirement display chart. The mouse-move handler
 * maps the pointer position in Zeichenbereich to a year, draws a gray highlight into TTCanvas
 * through BuidGrayHover and BuidGrayHoverExtra, fills and positions ToolTipCanvas, and stores the
 * year in ActualToolTipJahr. The left-click handler and the right-click handler attached in
 * InitExtraCommands read that stored year: a click sends a year command through ExtraCommands, and
 * a right-click places and relabels the context menu, whose items also send string commands. The
 * highlight geometry depends on DisplayDarstellung and on the shared layout values ArrowX,
 * ArrowSurface, pixel_pro_jahr and BalkenWidth. DrawTexteÜberVermöegensturm separately builds the
 * panel of capital components shown above the tower.
 */
using Finanzplaner;
using Finanzplaner.WPF;
using Finanzplaner.WPF.Rechner;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Steuerelemente.Graphics;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;
using Finanzplaner.ViewModel;

namespace Steuerelemente
{
    internal sealed partial class fpChart_Ruhestandsdisplay : System.Windows.Controls.Control
    {
        #region Rentenbeginn-Darstellung

        #region Rentenversorgungspapier

        /// <summary>
        /// Contextmenu erstellen
        /// </summary>
        void InitExtraCommands()
        {
            // Returns before anything is created when the model is marked NachOptimierung, so in
            // that state this method creates no RuhestandContextMenu and attaches no right-click
            // handler.
            if (RuhestandsdisplayModel.NachOptimierung)
                return;

            // The option is read once from the global settings while the menu is built, and this
            // assignment does not pick up later changes to the setting.
            ZeigeVertraege = Finanzplaner.WPF.XmlDataWPF.Instance.Einstellungen.Optionen.ZeigeVorsorgenImDisplay;

            RuhestandContextMenu = new fpContextMenu();
            // The right-button release handler only prepares the menu: it anchors it at the
            // pointer and rewrites the two "hinzufügen" headers for the year that the mouse-move
            // handler last stored.
            this.Zeichenbereich.MouseRightButtonUp += (s, p) =>
                {
                    try
                    {
                        // The margin is taken relative to the Canvas that holds Zeichenbereich, so
                        // the menu's offset is in that Canvas's coordinates.
                        RuhestandContextMenu.Margin = new Thickness(p.GetPosition(Zeichenbereich.Parent as Canvas).X, p.GetPosition(Zeichenbereich.Parent as Canvas).Y, 0, 0);
                        // ActualToolTipJahr is clamped here to the range 1 to VerrentungsendeMax -
                        // Rentenbeginn + 1, and the clamped value is written back to the field, so
                        // later readers see it too.
                        if (ActualToolTipJahr <= 0)
                            ActualToolTipJahr = 1;
                        if (ActualToolTipJahr > VerrentungsendeMax - Rentenbeginn)
                            ActualToolTipJahr = VerrentungsendeMax - Rentenbeginn + 1;

                        fpContextMenuItem item1b = this.RuhestandContextMenu.GetContextMenuItem("Vorsorgen in jahr hinzufügen");
                        fpContextMenuItem item2b = this.RuhestandContextMenu.GetContextMenuItem("Ausgabe in jahr hinzufügen");

                        // The header year is ActualToolTipJahr + Rentenbeginn - 1, so Rentenbeginn
                        // 2040 and a clamped value of 3 give 2042. The second branch recomputes
                        // the year rather than reusing menuJahr because the first branch adds the
                        // offset only when its item exists.
                        int menuJahr = ActualToolTipJahr;
                        if (item1b != null)
                        {
                            menuJahr += Rentenbeginn - 1;
                            item1b.SetHeader("Vorsorgen in " + menuJahr.ToString() + " hinzufügen");
                        }

                        if (item2b != null)
                        {
                            menuJahr = ActualToolTipJahr + Rentenbeginn - 1;
                            item2b.SetHeader("Ausgabe in " + menuJahr.ToString() + " hinzufügen");
                        }
                    }
                    catch (Exception e)
                    {
                        // Errors while the menu is being prepared are logged and swallowed, so the
                        // right-click handler does not pass an exception on.
                        Finanzplaner.Allgemein.Logger.LogExecption(e);
                    }
                };

            // The delegates below capture this local, and this method never changes it after it is
            // set to 0. The year-based command strings therefore start with 0, and the two
            // "hinzufügen" headers read "in 0" until the right-click handler rewrites them.
            int jahr = 0;


            // Each item sends a string through ExtraCommands when it is chosen. The first three
            // append a keyword to the captured year; the others pass a fixed string with the 1111
            // prefix unchanged.
            fpContextMenuItem item5 = new fpContextMenuItem("Jahresbetrachtung", new BitmapImage(new Uri("/Bilder/Icons/lupe2klein.png", UriKind.Relative)), delegate
            {
                this.ExtraCommands.Execute(jahr.ToString() + "jahr");
            });
            fpContextMenuItem item6 = new fpContextMenuItem("Saldenliste", new BitmapImage(new Uri("/Bilder/Icons/lupe2klein.png", UriKind.Relative)), delegate
            {
                this.ExtraCommands.Execute(jahr.ToString() + "Saldenliste");
            });
            fpContextMenuItem item8 = new fpContextMenuItem("Kapitalkonto", new BitmapImage(new Uri("/Bilder/Icons/lupe2klein.png", UriKind.Relative)), delegate
            {
                this.ExtraCommands.Execute(jahr.ToString() + "Kapitalkonto");
            });
            fpContextMenuItem item7 = new fpContextMenuItem("Familenstand ändern (ledig <-> verheiratet)", null, delegate
            {
                this.ExtraCommands.Execute("1111veraenderFamilienstand");
            });
            fpContextMenuItem item9 = new fpContextMenuItem("Jahreswerte ein-/ausschalten", null, delegate
            {
                this.ExtraCommands.Execute("1111switchvalue");
            });
            fpContextMenuItem item10 = new fpContextMenuItem("Vorsorgen in " + jahr.ToString() + " hinzufügen", new BitmapImage(new Uri("/Resources/Bilder/kunden_icons/km_plusParagraph_48.png", UriKind.Relative)), delegate
            {
                this.ExtraCommands.Execute("1111addvorsorgen");
            });
            fpContextMenuItem item11 = new fpContextMenuItem("Ausgabe in " + jahr.ToString() + " hinzufügen", new BitmapImage(new Uri("/Resources/Bilder/kunden_icons/km_plusMinusEuro_48.png", UriKind.Relative)), delegate
            {
                this.ExtraCommands.Execute("1111addpersoenlicheaufwendungen");
            });
            fpContextMenuItem item12 = new fpContextMenuItem("Vorsorgen/Ausgaben nicht anzeigen", null, delegate
            {
                this.ExtraCommands.Execute("1111vorsorgenzeigen");
            });
            // This command runs once while the menu is being built, before any item is added and
            // without any user choice.
            this.ExtraCommands.Execute("1111yearView");
            // The insertion order sets the menu layout in four groups split by separators: family
            // status, the three year views, the value toggle, and the three add/hide entries.
            // BuildMenu is called only after every item is in Items.
            this.RuhestandContextMenu.Items.Add(item7);
            this.RuhestandContextMenu.Items.Add(new Separator());
            this.RuhestandContextMenu.Items.Add(item5);
            this.RuhestandContextMenu.Items.Add(item6);
            this.RuhestandContextMenu.Items.Add(item8);

            this.RuhestandContextMenu.Items.Add(new Separator());
            this.RuhestandContextMenu.Items.Add(item9);
            this.RuhestandContextMenu.Items.Add(new Separator());
            this.RuhestandContextMenu.Items.Add(item10);
            this.RuhestandContextMenu.Items.Add(item11);
            this.RuhestandContextMenu.Items.Add(item12);
            this.RuhestandContextMenu.BuildMenu();
            // Enabled states are recomputed each time the popup opens, so they follow the current
            // model. The three views need HatVermögensaufstellung and the value toggle needs
            // ShowDurchschnittswerte, and any item not found by name is skipped.
            this.RuhestandContextMenu.PopupMenu.Opened += (s, p) =>
            {
                fpContextMenuItem item1 = this.RuhestandContextMenu.GetContextMenuItem("Saldenliste");
                fpContextMenuItem item2 = this.RuhestandContextMenu.GetContextMenuItem("Jahresbetrachtung");
                fpContextMenuItem item3 = this.RuhestandContextMenu.GetContextMenuItem("Kapitalkonto");
                fpContextMenuItem item4 = this.RuhestandContextMenu.GetContextMenuItem("Jahreswerte ein-/ausschalten");

                if (item1 != null)
                {
                    item1.IsEnabled = this.RuhestandsdisplayModel.HatVermögensaufstellung;
                }
                if (item2 != null)
                {
                    item2.IsEnabled = this.RuhestandsdisplayModel.HatVermögensaufstellung;
                }
                if (item3 != null)
                {
                    item3.IsEnabled = this.RuhestandsdisplayModel.HatVermögensaufstellung;
                }

                if (item4 != null)
                {
                    item4.IsEnabled = this.RuhestandsdisplayModel.ShowDurchschnittswerte;
                }
            };
        }
        #endregion Rentenversorgungspapier
        private void Zeichenbereich_MouseMove(object sender, MouseEventArgs e)
        {
            // Hovering needs a positive accumulation span A_zu_B and a positive retirement span
            // B_zu_C. Otherwise the handler returns at once and leaves the tooltip, the highlight
            // and ActualToolTipJahr as they were.
            if (B_zu_C <= 0 || A_zu_B <= 0)
                return;

            double x = e.GetPosition(Zeichenbereich).X;
            double y = e.GetPosition(Zeichenbereich).Y;

            // In the capital-account view, the area below the axis (larger y in screen
            // coordinates) has no hover target, so the highlight is cleared and the tooltip hidden
            // before any year is computed.
            if (y > ArrowSurface && DisplayDarstellung == eDarstellungRuhestandsdisplay.Kapitalkonto)
            {

                BuidGrayHover(-1);
                ToolTipCanvas.Visibility = System.Windows.Visibility.Collapsed;

                return;
            }

            // The pointer offset from the axis origin is shifted by half a year width, divided by
            // pixel_pro_jahr, added to StartJahr - 1 and rounded. With StartJahr 2024,
            // pixel_pro_jahr 20 and an offset of 45, this gives 2024 + 55/20 - 1 = 2025.75, so
            // 2026. The double becomes an int through its "0"-formatted string.
            var position_click_in_pixel = x - ArrowX;
            Double gerundetesJahr = Math.Round(StartJahr + (position_click_in_pixel + (pixel_pro_jahr * 0.5)) / pixel_pro_jahr - 1);
            int ToolTipJahr = int.Parse(gerundetesJahr.ToString("0"));

            // pixelToStart is the x position after A_zu_B accumulation years. In the
            // capital-account view the span of BalkenWidth plus one year that starts there is
            // treated as the retirement-start bar.
            var pixelToStart = ArrowX + A_zu_B * pixel_pro_jahr;

            if (DisplayDarstellung == eDarstellungRuhestandsdisplay.Kapitalkonto)
            {
                //Wenn Cursor der letzten Balken ist und es nur eine Balken verschoben werden soll
                if (x > (pixelToStart + BalkenWidth + (pixel_pro_jahr)))
                {
                    // To the right of that span, BalkenWidth is subtracted before rounding, so the
                    // later years map as if the extra bar width were not there.
                    gerundetesJahr = Math.Round(StartJahr + (position_click_in_pixel - BalkenWidth + (pixel_pro_jahr * 0.5)) / pixel_pro_jahr - 1);
                    ToolTipJahr = int.Parse(gerundetesJahr.ToString("0"));
                }

                //Wenn der erste Balken selektiert wird
                if (x > pixelToStart && x < (pixelToStart + BalkenWidth + (pixel_pro_jahr)))
                {
                    // Anywhere over that span the year is fixed to RentenbeginnMin. BuidGrayHover
                    // relies on this to send the highlight to BuidGrayHoverExtra.
                    ToolTipJahr = RentenbeginnMin;
                }
            }

            //Wenn Cursor in Bitte Rentenbeginn Darstellung
            if (position_click_in_pixel <= 0)
            {
                // Left of the axis origin the year becomes StartJahr and hookTooltip is released,
                // so the tooltip margin is reset further down.
                hookTooltip = false;
                ToolTipJahr = StartJahr;
            }

            //Wenn Wertverlaufsdarstellung aufgerufen wird. Die Wertverlaufsdarstellung bekommt
            //auch den EventHandler von "Zeichenbereich_MouseMove"
            if (DisplayDarstellung == eDarstellungRuhestandsdisplay.Wertverlauf)
            {
                // In the value-history view A_zu_B is added, which moves the mapped year forward
                // by the number of accumulation years.
                ToolTipJahr += A_zu_B;
            }

            // ActualToolTipJahr is the state that the click and right-click handlers read. The
            // purchasing-power branch below replaces it.
            ActualToolTipJahr = ToolTipJahr;

            // Kaufkraftdarstellung Bereich
            if (DisplayDarstellung == eDarstellungRuhestandsdisplay.Kaufkraft)
            {
                // The purchasing-power view maps without any bar correction, then moves the year
                // by RentenbeginnMin - StartJahr, with RentenbeginnMin as the lower bound. With
                // StartJahr 2024, RentenbeginnMin 2040 and a mapped 2026, the offset is 2 and
                // ActualToolTipJahr becomes 2042.
                gerundetesJahr = Math.Round(StartJahr + (position_click_in_pixel + (pixel_pro_jahr * 0.5)) / pixel_pro_jahr - 1);
                ToolTipJahr = int.Parse(gerundetesJahr.ToString("0"));

                ActualToolTipJahr = ToolTipJahr;
                ActualToolTipJahr += RentenbeginnMin - StartJahr;

                if (ActualToolTipJahr < RentenbeginnMin)
                    ActualToolTipJahr = RentenbeginnMin;

                int ToolTipJahrTemp = ToolTipJahr - StartJahr;
                // Only offsets from 0 to VerrentungsendeMax - RentenbeginnMin get a highlight and
                // a tooltip. The content call receives the offset counted from StartJahr, which is
                // 2 + 16 = 18 in the example above.
                if (ToolTipJahrTemp >= 0 && ToolTipJahrTemp <= VerrentungsendeMax - RentenbeginnMin)
                {
                    ToolTipCanvas.Visibility = System.Windows.Visibility.Visible;

                    // Grauer Balken im Hoover
                    BuildToolTipHover(ToolTipJahrTemp);
                    SetToolTipContentKaufkraft(ToolTipJahrTemp + (RentenbeginnMin - StartJahr));

                }
                else
                {
                    BuildToolTipHover(-1);
                    ToolTipCanvas.Visibility = System.Windows.Visibility.Collapsed;
                }
            }

            // Past the right edge of the last bar, at A_zu_C + 1 years plus the extra bar width,
            // hookTooltip is released.
            if (x > (ArrowX + ((A_zu_C + 1) * pixel_pro_jahr) + BalkenWidth))
            {
                hookTooltip = false;
            }
            // The capital-account hover runs only for years from StartJahr to VerrentungsendeMax.
            // In each case below, either a highlight is drawn with the tooltip shown, or the
            // highlight is cleared with the tooltip hidden.
            if (ToolTipJahr >= StartJahr
                  && ToolTipJahr <= VerrentungsendeMax
                  && DisplayDarstellung == eDarstellungRuhestandsdisplay.Kapitalkonto)
            {

                // Wenn der Mouse über der Anufbauphase und auch über den Rentenbalken geht
                if (x > pixelToStart && x < (pixelToStart + BalkenWidth + pixel_pro_jahr))
                {
                    // Over the retirement-start span the tooltip stays hidden and only part of
                    // that year is highlighted. The year is split at the retirement month:
                    // additionGap is the part before it and gap the rest, so month 4 with
                    // pixel_pro_jahr 24 gives 8 and 16 pixels.
                    BuidGrayHover(-1);
                    ToolTipCanvas.Visibility = System.Windows.Visibility.Collapsed;

                    //Wenn der Mousezeiger auf einem Balken schwebt => Rentenbeginn in der MItte eines Balken
                    double additionGap = RuhestandsdisplayModel.Rentenbeginnzeitpunkt.Month * pixel_pro_jahr / 12.0;
                    double gap = (12 - RuhestandsdisplayModel.Rentenbeginnzeitpunkt.Month) * pixel_pro_jahr / 12.0;

                    // The left part, up to additionGap, and the right part, past BalkenWidth +
                    // additionGap, are drawn with different widths. Between the two nothing stays
                    // drawn, because the highlight was cleared just above.
                    if (x < pixelToStart + additionGap)
                    {
                        BuidGrayHover(ToolTipJahr - StartJahr, additionGap);
                    }

                    if (x > pixelToStart + BalkenWidth + additionGap)
                    {
                        BuidGrayHover(ToolTipJahr - StartJahr, gap);
                    }
                }
                // Grauer Balken im Hoover
                else if (x < pixelToStart)
                {
                    // Years of the accumulation phase get the normal one-year highlight, and the
                    // tooltip content is set for the mapped year.
                    ToolTipCanvas.Visibility = System.Windows.Visibility.Visible;
                    BuidGrayHover(ToolTipJahr - StartJahr);

                    // Inhalt setzen
                    SetToolTipContent(ToolTipJahr);
                }
                else if (x > pixelToStart + BalkenWidth + (pixel_pro_jahr))
                {
                    // Years after the retirement-start span take the same path. ToolTipJahr here
                    // already includes the bar-width correction applied above.
                    ToolTipCanvas.Visibility = System.Windows.Visibility.Visible;
                    BuidGrayHover(ToolTipJahr - StartJahr);

                    // Inhalt setzen
                    SetToolTipContent(ToolTipJahr);
                }
                else
                {
                    BuidGrayHover(-1);
                    ToolTipCanvas.Visibility = System.Windows.Visibility.Collapsed;
                }

                // A negative offset, left of the axis, overrides the cases above and hides both
                // the highlight and the tooltip.
                if (position_click_in_pixel < 0)
                {
                    BuidGrayHover(-1);
                    ToolTipCanvas.Visibility = System.Windows.Visibility.Collapsed;
                }
            }

            // Inhalt in der Mitte der Balken fixiert marker
            if (!hookTooltip)
            {
                // A SavedToolTipPosition of (0,0) counts as no saved position. The tooltip then
                // gets a fixed spot: 460 pixels left of the control's right edge before
                // RentenbeginnMin, and above the axis near its origin after it. While hookTooltip
                // is set, the margin is not touched here.
                if (SavedToolTipPosition.X == 0 && SavedToolTipPosition.Y == 0)
                {
                    if (ActualToolTipJahr < RentenbeginnMin)
                    {
                        ToolTipCanvas.Margin = new Thickness((this.Width - 460), 60, 0, 0);
                    }
                    else
                    {
                        ToolTipCanvas.Margin = new Thickness(ArrowX + 40, ArrowSurface - 120, 0, 0);
                    }
                }
                else
                {
                    ToolTipCanvas.Margin = new Thickness(SavedToolTipPosition.X, SavedToolTipPosition.Y, 0d, 0d);
                }
            }

            // The view-model switch is checked last and overrides every visibility set above. If
            // DataContext is not a RuhestandsdisplayViewModel, the as-cast gives null and the
            // property access throws a NullReferenceException.
            if (!(DataContext as Finanzplaner.WPF.Rechner.RuhestandsdisplayViewModel).ZeigeTooltips) ToolTipCanvas.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void Zeichenbereich_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The year from the last mouse move is clamped to StartJahr through VerrentungsendeMax
            // and written back before it is used.
            if (ActualToolTipJahr < StartJahr)
                ActualToolTipJahr = StartJahr;

            if (ActualToolTipJahr > VerrentungsendeMax)
                ActualToolTipJahr = VerrentungsendeMax;

            // The year view is requested as "<year>jahr", for example "2042jahr", except in both
            // table views and the purchasing-power view. SetAktualJahrMarker runs afterwards in
            // every case, even when no command is sent.
            if (ActualToolTipJahr > 0 && this.ExtraCommands != null)
            {
                if ((DisplayDarstellung != eDarstellungRuhestandsdisplay.TableWithoutStates) && (DisplayDarstellung != eDarstellungRuhestandsdisplay.TableWithStates) && (DisplayDarstellung != eDarstellungRuhestandsdisplay.Kaufkraft))
                    this.ExtraCommands.Execute(ActualToolTipJahr.ToString() + "jahr");
            }
            SetAktualJahrMarker();
        }

        #region Hightlight the actual hovering bar

        /// <summary>
        /// jahr is an offset from StartJahr, and -1 means clear only. diff is used only when the
        /// call is passed on to BuidGrayHoverExtra.
        /// </summary>
        void BuidGrayHover(int jahr, double diff = 0)
        {
            double x = ArrowX;

            // TTCanvas is created on first use, and again whenever it is no longer a child of
            // ZeichenbereichToolTipStrich; otherwise its content is cleared. Each call therefore
            // leaves at most one highlight. The canvas is not hit-test visible, so it does not
            // take mouse input.
            if (TTCanvas == null || !ZeichenbereichToolTipStrich.Children.Contains(TTCanvas))
            {
                TTCanvas = new Canvas();
                TTCanvas.IsHitTestVisible = false;
                ZeichenbereichToolTipStrich.Children.Add(TTCanvas);
            }
            else
            {
                TTCanvas.Children.Clear();
            }

            if (jahr == -1)
            {
                TTCanvas.Children.Clear();
                return;
            }

            if (DisplayDarstellung == eDarstellungRuhestandsdisplay.Kapitalkonto)
            {

                // The retirement-start year is drawn in split form by BuidGrayHoverExtra. Later
                // years are shifted right by BalkenWidth so that they sit past that bar.
                if (jahr + StartJahr == RentenbeginnMin)
                {
                    BuidGrayHoverExtra(x, jahr, diff);
                    return;
                }
                if (jahr + StartJahr > RentenbeginnMin)
                {
                    x += BalkenWidth;
                }

                // The highlight is a polygon: from the axis up to the higher curve at this year,
                // across to the next year's curve point, then down to the axis one year further
                // right. Item X values are in years and are scaled by pixel_pro_jahr; item Y
                // values are heights above ArrowSurface, so they are subtracted.
                var points = new PointCollection();

                //first: XAchse start
                points.Add(new Point(x + (jahr * pixel_pro_jahr), ArrowSurface));

                //Second: Up to the point of the white/blue line
                var currentKapitalkontoRect = KapitalKontoAnsparphase[jahr];
                var currentVersorgungsLuecke = Versorgungsluecke[jahr];
                // Whichever of the capital-account and supply-gap values is higher sets the top of
                // the left edge.
                if (currentVersorgungsLuecke.Y < currentKapitalkontoRect.Y)
                {
                    points.Add(new Point(x + (currentKapitalkontoRect.X * pixel_pro_jahr), ArrowSurface - currentKapitalkontoRect.Y));
                }
                else
                {
                    points.Add(new Point(x + (currentKapitalkontoRect.X * pixel_pro_jahr), ArrowSurface - currentVersorgungsLuecke.Y));
                }

                //Third: Across to the beginning if the next hover bar
                if (jahr < A_zu_C)
                {
                    // The next-year point is added only while jahr < A_zu_C, since it reads index
                    // jahr + 1. For the last accumulation year, A_zu_B - 1, with the supply gap on
                    // top, the point follows the capital curve and is added only when the current
                    // capital is above zero. Otherwise the outline goes straight from the top to
                    // the lower right corner.
                    if (Versorgungsluecke[jahr + 1].Y < KapitalKontoAnsparphase[jahr + 1].Y)
                    {
                        points.Add(new Point(x + KapitalKontoAnsparphase[jahr + 1].X * pixel_pro_jahr, ArrowSurface - KapitalKontoAnsparphase[jahr + 1].Y));
                    }
                    else
                    {

                        if (jahr == A_zu_B - 1)
                        {
                            if (KapitalKontoAnsparphase[jahr].Y > 0)
                            {
                                points.Add(new Point(x + KapitalKontoAnsparphase[jahr + 1].X * pixel_pro_jahr, ArrowSurface - KapitalKontoAnsparphase[jahr + 1].Y));
                            }
                        }
                        else
                        {
                            points.Add(new Point(x + KapitalKontoAnsparphase[jahr + 1].X * pixel_pro_jahr, ArrowSurface - Versorgungsluecke[jahr + 1].Y));
                        }
                    }
                }
                //forth: To the next right beginning
                points.Add(new Point(x + ((jahr + 1) * pixel_pro_jahr), ArrowSurface));

                if (points.Count > 1)
                {
                    TTCanvas.Children.Add(Graphics.DrawObject(HoverPen, points, x + (jahr * pixel_pro_jahr), ArrowSurface));
                }

            }
            else if (DisplayDarstellung == eDarstellungRuhestandsdisplay.Differenz)
            {

                // The difference view highlights a column 6 pixels narrower than a year. It
                // reaches BiggestValue above the axis and BiggestValue + ArrowHeight below it, so
                // it covers values on both sides.
                double widthRect = pixel_pro_jahr - 6;

                PointCollection points = new PointCollection();

                //first: XAchse start
                x += (jahr * pixel_pro_jahr);
                points.Add(new Point(x, ArrowSurface));
                points.Add(new Point(x, ArrowSurface - BiggestValue));

                points.Add(new Point(x + widthRect, ArrowSurface - BiggestValue));
                points.Add(new Point(x + widthRect, ArrowSurface + BiggestValue + ArrowHeight));

                points.Add(new Point(x, ArrowSurface + BiggestValue + ArrowHeight));


                TTCanvas.Children.Add(Graphics.DrawObject(HoverPen, points, x, ArrowSurface + BiggestValue + ArrowHeight));

            }
            else if (DisplayDarstellung == eDarstellungRuhestandsdisplay.Kaufkraft)
            {
                // The purchasing-power view highlights a full-year column from the axis up to
                // BiggestValue, closed by repeating the first point. Any other display mode leaves
                // TTCanvas empty.
                double widthRect = pixel_pro_jahr;
                PointCollection points = new PointCollection();
                x += (jahr * pixel_pro_jahr);
                points.Add(new Point(x + 0, ArrowSurface));
                points.Add(new Point(x + widthRect, ArrowSurface));
                points.Add(new Point(x + widthRect, ArrowSurface - BiggestValue));
                points.Add(new Point(x, ArrowSurface - BiggestValue));
                points.Add(new Point(x + 0, ArrowSurface));
                TTCanvas.Children.Add(Graphics.DrawObject(HoverPen, points));

            }

        }
        /// <summary>
        /// Draws the split highlight of the retirement-start year; it returns without drawing when
        /// jahr exceeds A_zu_B, and it reads Versorgungsluecke at jahr + 1. diff equals gap when
        /// the caller passed gap, because both are computed by the same expression. In that case
        /// the right part is drawn, shifted by BalkenWidth + additionGap and sloping from the
        /// current to the next supply-gap height over gap pixels. Otherwise the left part is a flat
        /// block at capital height, diff pixels wide.
        /// </summary>
        void BuidGrayHoverExtra(double x, int jahr, double diff)
        {
            double additionGap = RuhestandsdisplayModel.Rentenbeginnzeitpunkt.Month * pixel_pro_jahr / 12.0;
            double gap = (12 - RuhestandsdisplayModel.Rentenbeginnzeitpunkt.Month) * pixel_pro_jahr / 12.0;

            if (jahr > A_zu_B) return;

            PointCollection points = new PointCollection();

            FiPoRuhestandsdisplayItem currentKapitalkontoRect = KapitalKontoAnsparphase[jahr];
            FiPoRuhestandsdisplayItem currentVersorgungsLuecke = Versorgungsluecke[jahr];
            FiPoRuhestandsdisplayItem nextVersorgungsLuecke = Versorgungsluecke[jahr + 1];

            if (diff == gap)
            {
                // With month 4, pixel_pro_jahr 24 and BalkenWidth 30, the right part starts 38
                // pixels right of where the left part starts.
                x += BalkenWidth + additionGap;

                points.Add(new Point(x + (jahr * pixel_pro_jahr), ArrowSurface));
                points.Add(new Point(x + (jahr * pixel_pro_jahr), ArrowSurface - currentVersorgungsLuecke.Y));
                points.Add(new Point(x + ((jahr) * pixel_pro_jahr) + diff, ArrowSurface - nextVersorgungsLuecke.Y));
            }
            else
            {
                points.Add(new Point(x + (jahr * pixel_pro_jahr), ArrowSurface));
                points.Add(new Point(x + (jahr * pixel_pro_jahr), ArrowSurface - currentKapitalkontoRect.Y));
                points.Add(new Point(x + ((jahr) * pixel_pro_jahr) + diff, ArrowSurface - currentKapitalkontoRect.Y));
            }

            points.Add(new Point(x + ((jahr) * pixel_pro_jahr) + diff, ArrowSurface));

            TTCanvas.Children.Add(Graphics.DrawObject(HoverPen, points, x + (jahr * pixel_pro_jahr), ArrowSurface));
        }
        #endregion

        //Draw all the texts
        StackPanel DrawTexteÜberVermöegensturm()
        {
            // Builds the text block over the capital tower: a bold header row with the required
            // annuity capital, then one row for each nonzero component. Each row is a horizontal
            // StackPanel with a 230-pixel label column and a 110-pixel amount column, so the
            // amounts line up.
            StackPanel stackPanelVerrentungskapitalMain = new StackPanel();
            StackPanel stackPanelVerrentungskapital = new StackPanel();
            StackPanel stackPanelNettoeinkuenfte = new StackPanel();
            StackPanel stackPanelAblaufleistungEinmalanlage = new StackPanel();
            StackPanel stackPanelKapitalbedarf = new StackPanel();

            stackPanelVerrentungskapital.Orientation = Orientation.Horizontal;
            stackPanelVerrentungskapitalMain.Orientation = Orientation.Horizontal;
            stackPanelNettoeinkuenfte.Orientation = Orientation.Horizontal;
            stackPanelAblaufleistungEinmalanlage.Orientation = Orientation.Horizontal;
            stackPanelKapitalbedarf.Orientation = Orientation.Horizontal;

            stackPanelVerrentungskapitalMain.Margin = new Thickness(0, 0, 0, 5);
            stackPanelVerrentungskapital.Margin = new Thickness(0, 0, 0, 1.5);
            stackPanelNettoeinkuenfte.Margin = new Thickness(0, 0, 0, 1.5);
            stackPanelAblaufleistungEinmalanlage.Margin = new Thickness(0, 0, 0, 1.5);
            stackPanelKapitalbedarf.Margin = new Thickness(0, 0, 0, 1.5);

            int number = 0;

            double textboxWidth1 = 230;
            double textboxWidth2 = 110;

            TextBlock textBlockverrentungskapital = new TextBlock();
            textBlockverrentungskapital.Width = textboxWidth1;
            textBlockverrentungskapital.TextAlignment = TextAlignment.Right;
            textBlockverrentungskapital.Text = "Erforderliches Verrentungskapital";
            textBlockverrentungskapital.FontWeight = FontWeights.Bold;

            stackPanelVerrentungskapitalMain.Children.Add(textBlockverrentungskapital);

            textBlockverrentungskapital = new TextBlock();
            textBlockverrentungskapital.Width = textboxWidth2;
            textBlockverrentungskapital.TextAlignment = TextAlignment.Right;
            // Amounts use the "#,0.00" pattern with the current culture's separators, followed by
            // a euro sign.
            textBlockverrentungskapital.Text = String.Format("{0:#,0.00} €", VerrentungskapitalGesamt);
            textBlockverrentungskapital.FontWeight = FontWeights.Bold;
            stackPanelVerrentungskapitalMain.Children.Add(textBlockverrentungskapital);

            textBlockverrentungskapital = new TextBlock();
            textBlockverrentungskapital.Width = 240;
            textBlockverrentungskapital.TextAlignment = TextAlignment.Left;
            textBlockverrentungskapital.Text = "Rentenbarwert der Versorgungslücke";
            textBlockverrentungskapital.FontWeight = FontWeights.Bold;
            textBlockverrentungskapital.Margin = new Thickness(3, 0, 0, 0);
            stackPanelVerrentungskapitalMain.Children.Add(textBlockverrentungskapital);

            // The existing net present value is what remains of VerrentungskapitalGesamt after the
            // other three components are subtracted, and a remainder under 1 in absolute value
            // counts as zero. For example, 300,000 - 100,000 - 50,000 - 149,999.60 = 0.40, so the
            // row is left out.
            double NettobarwertVermögenszuweisungen = VerrentungskapitalGesamt - Kapitalbedarf - AblaufleistungEinmalanlage - Nettoeinkuenfte_zum_Rentenbeginn;
            if (System.Math.Abs(NettobarwertVermögenszuweisungen) < 1.0)
            {
                NettobarwertVermögenszuweisungen = 0.0;
            }
            if (NettobarwertVermögenszuweisungen != 0)
            {
                TextBlock textBlock = new TextBlock();
                textBlock.Width = textboxWidth1;
                textBlock.TextAlignment = TextAlignment.Right;
                textBlock.Text = "davon: Vorhandener Nettobarwert";
                stackPanelVerrentungskapital.Children.Add(textBlock);

                textBlock = new TextBlock();
                textBlock.TextAlignment = TextAlignment.Right;
                textBlock.Width = textboxWidth2;
                textBlock.Text = String.Format("{0:#,0.00} €", NettobarwertVermögenszuweisungen);
                stackPanelVerrentungskapital.Children.Add(textBlock);

                //hint button
                FipoRuhestandsdisplayTooltipItem item = new FipoRuhestandsdisplayTooltipItem(RuhestandsdisplayModel.HinweisBarwerte);
                fpTooltipImage button = new fpTooltipImage();
                button.Width = 16;
                button.Height = 16;
                button.Margin = new System.Windows.Thickness(3, 0, 0, 0);
                button.ToolTipText = item.Text;
                stackPanelVerrentungskapital.Children.Add(button);
            }
            else
            {
                // number counts the rows left out, and the same number of empty placeholders is
                // added to the final panel.
                number++;
            }

            if (Nettoeinkuenfte_zum_Rentenbeginn != 0)
            {
                TextBlock textBlock = new TextBlock();
                textBlock.Width = textboxWidth1;
                textBlock.TextAlignment = TextAlignment.Right;
                textBlock.Text = "+ Vorhandenes Kapital zum Jahr " + RentenbeginnMin;
                stackPanelNettoeinkuenfte.Children.Add(textBlock);

                // When manualDisyplayDarstellung is set, the amount is an editable box bound
                // two-way to the input path, which is resolved against the inherited DataContext.
                // Its 90-pixel width plus its 20-pixel left margin fill the same 110-pixel column
                // as the read-only text.
                if (manualDisyplayDarstellung)
                {
                    fpDoubleEuroBox doubleBox = new fpDoubleEuroBox();
                    doubleBox.SetBinding(fpDoubleBox.ValueProperty, new System.Windows.Data.Binding("Fall.EingabenRuhestandsplanung.KapitalZumrRuhestandsbeginn") { Mode = System.Windows.Data.BindingMode.TwoWay });
                    doubleBox.Width = textboxWidth2 - 20;
                    doubleBox.Margin = new System.Windows.Thickness(20, 0, 0, 0);
                    doubleBox.Height = 22;
                    stackPanelNettoeinkuenfte.Children.Add(doubleBox);
                }
                else
                {
                    textBlock = new TextBlock();
                    textBlock.TextAlignment = TextAlignment.Right;
                    textBlock.Width = textboxWidth2;
                    textBlock.Text = $"{Nettoeinkuenfte_zum_Rentenbeginn:#,0.00} €";
                    stackPanelNettoeinkuenfte.Children.Add(textBlock);
                }

                //hint button
                FipoRuhestandsdisplayTooltipItem item = new FipoRuhestandsdisplayTooltipItem(RuhestandsdisplayModel.HinweisLiquidesVermoegen);
                fpTooltipImage button = new fpTooltipImage();
                button.Width = 16;
                button.Height = 16;
                button.ToolTipText = item.Text;
                button.Margin = new System.Windows.Thickness(3, 0, 0, 0);
                stackPanelNettoeinkuenfte.Children.Add(button);
            }
            else
            {
                number++;
            }

            if (AblaufleistungEinmalanlage != 0)
            {
                TextBlock textBlock = new TextBlock();
                textBlock.Width = textboxWidth1;
                textBlock.TextAlignment = TextAlignment.Right;
                textBlock.Text = "+ Kapital aus u.g. Einmalanlage";
                stackPanelAblaufleistungEinmalanlage.Children.Add(textBlock);

                textBlock = new TextBlock();
                textBlock.Width = textboxWidth2;
                textBlock.TextAlignment = TextAlignment.Right;
                textBlock.Text = String.Format("{0:#,0.00} €", AblaufleistungEinmalanlage);
                stackPanelAblaufleistungEinmalanlage.Children.Add(textBlock);

                //hint button
                FipoRuhestandsdisplayTooltipItem item = new FipoRuhestandsdisplayTooltipItem(RuhestandsdisplayModel.HinweisEinmalanlage);
                fpTooltipImage button = new fpTooltipImage();
                button.Width = 16;
                button.Height = 16;
                button.ToolTipText = item.Text;
                button.Margin = new System.Windows.Thickness(3, 0, 0, 0);
                stackPanelAblaufleistungEinmalanlage.Children.Add(button);
            }
            else
            {
                number++;
            }

            // The target-saving-rate row has no hint button, unlike the other component rows.
            if (Kapitalbedarf != 0)
            {

                TextBlock textBlock = new TextBlock();
                textBlock.Width = textboxWidth1;
                textBlock.TextAlignment = TextAlignment.Right;
                textBlock.Text = "+ Kapital aus u.g. Zielsparrate";
                stackPanelKapitalbedarf.Children.Add(textBlock);

                textBlock = new TextBlock();
                textBlock.Width = textboxWidth2;
                textBlock.TextAlignment = TextAlignment.Right;
                textBlock.Text = String.Format("{0:#,0.00} €", Kapitalbedarf);
                stackPanelKapitalbedarf.Children.Add(textBlock);
            }
            else
            {
                number++;
            }

            //workaround =>emty stackpanels for the count; 
            //wenn ein stackpanel nicht gespeichert wird, dann wird es nicht gedruckt
            StackPanel mainPanel = new StackPanel();
            // The placeholders go before the header. Placeholders, header and shown rows together
            // always make five children, whichever amounts are zero.
            for (int i = 0; i < number; i++)
            {
                StackPanel numberStackpanel = new StackPanel();
                TextBlock textBlock = new TextBlock();
                numberStackpanel.Children.Add(textBlock);
                mainPanel.Children.Add(numberStackpanel);
            }
            mainPanel.Children.Add(stackPanelVerrentungskapitalMain);

            // The rows are added in the order they were built and under the same nonzero
            // conditions, so a row is never added without its content.
            if (NettobarwertVermögenszuweisungen != 0)
                mainPanel.Children.Add(stackPanelVerrentungskapital);

            if (Nettoeinkuenfte_zum_Rentenbeginn != 0)
                mainPanel.Children.Add(stackPanelNettoeinkuenfte);

            if (AblaufleistungEinmalanlage != 0)
                mainPanel.Children.Add(stackPanelAblaufleistungEinmalanlage);

            if (Kapitalbedarf != 0)
                mainPanel.Children.Add(stackPanelKapitalbedarf);

            // The block sits 130 pixels right of the axis origin and 20 pixels from the top, with
            // a fixed height of 92.
            mainPanel.Margin = new Thickness(ArrowX + 130, 20, 0, 0);
            mainPanel.Height = 92;

            return mainPanel;
        }




        #endregion
    }
}
