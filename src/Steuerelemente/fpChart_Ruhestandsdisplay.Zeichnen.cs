/*
 * Renders a retirement timeline chart for one model into the control's canvases. Draw copies the
 * model's years, durations and names into fields, derives the shared horizontal scale (pixels per
 * year along the arrow shaft) and the arrow geometry, and then dispatches on DisplayDarstellung to
 * one view-specific drawing routine. Those routines, the timeline arrow helper DrawVerträgePfeil,
 * and the marker and tooltip code read and in places overwrite the same fields, such as ArrowY,
 * ArrowSurface, BalkenWidth and pixel_pro_jahr, so the order of assignments and calls inside Draw
 * decides what each one sees. When the start and end years allow no timeline, a gray arrow with an
 * error text is drawn instead and Draw stops early. Every completed pass rebuilds the tooltip
 * canvases and rewires the mouse handlers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

using Finanzplaner;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente.Graphics;

namespace Steuerelemente
{
    internal sealed partial class fpChart_Ruhestandsdisplay : Control
    {
        #region Events, Properties

        /// <summary>
        /// Redraws everything from RuhestandsdisplayModel; when the model, the drawing area or the
        /// Graphics helper is null it returns without drawing, so calls made before these are set
        /// simply do nothing.
        /// </summary>
        private void Draw()
        {
            if (RuhestandsdisplayModel == null)
                return;
            if (Zeichenbereich == null)
                return;
            if (Graphics == null)
                return;
            // Extra commands are initialised again on every pass, but only when a collection is
            // present.
            if (ExtraCommands != null)
                this.InitExtraCommands();


            this.BuildListen();
            this.BuildToolTips();
            // The chart canvas is emptied so each pass starts from a blank surface; the
            // ToolTipCanvas cleared just below is the previous pass's instance, because a new one
            // is created near the end of Draw.
            this.ZeichenbereichChart.Children.Clear();
            if (ToolTipCanvas != null)
                this.ToolTipCanvas.Children.Clear();

            // ZeigePartner later decides whether the partner arrows, partner offsets and the lower
            // arrow position are used.
            if (FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(RuhestandsdisplayModel.Familienstand))
            {
                ZeigePartner = true;

            }
            else
                ZeigePartner = false;

            // GeburtsJahr takes the later of the two birth years: for 1960 and 1963 it becomes
            // 1963.
            if (RuhestandsdisplayModel.Geburtsdatum_K.Year > RuhestandsdisplayModel.Geburtsdatum_E.Year)
            {
                GeburtsJahr = RuhestandsdisplayModel.Geburtsdatum_K.Year;
            }
            else
            {
                GeburtsJahr = RuhestandsdisplayModel.Geburtsdatum_E.Year;
            }

            // With a manual view setting, the first pass forces the model to the classic view and
            // sets firstStart, so later passes skip this block.
            if (!firstStart && manualDisyplayDarstellung)
            {
                RuhestandsdisplayModel.SwitchValue = eDarstellungRuhestandsdisplay.Klassisch;
                firstStart = true;
            }

            // The model values are copied into fields because the layout code and drawing helpers
            // below read these fields.
            StartJahr = RuhestandsdisplayModel.StartJahr;
            Verrentungsende = RuhestandsdisplayModel.VerrentungsendeKunde;
            VerrentungsendePartner = RuhestandsdisplayModel.VerrentungsendePartner;
            Rentenbeginn = RuhestandsdisplayModel.RentenbeginnKunde;
            RentenbeginnPartner = RuhestandsdisplayModel.RentenbeginnPartner;
            VerrentungskapitalGesamt = RuhestandsdisplayModel.VerrentungskapitalGesamt;
            AblaufleistungEinmalanlage = RuhestandsdisplayModel.AblaufleistungEinmalanlage;
            Nettoeinkuenfte_zum_Rentenbeginn = RuhestandsdisplayModel.Nettoeinkuenfte_zum_Rentenbeginn;
            Kapitalbedarf = RuhestandsdisplayModel.Kapitalbedarf;

            NameKunde = RuhestandsdisplayModel.NameKunde;
            NamePartner = RuhestandsdisplayModel.NamePartner;

            //Text der Kunden und des Partners fuer die Abschlussanalyse
            if (FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(RuhestandsdisplayModel.Familienstand))
            {
                // For couples the longer duration, compared by total months, is shown; on a tie
                // the _E or _P value is taken. Singles use the customer's values.
                if (RuhestandsdisplayModel.DauerBisRentenbeginn_K.MonateGesamt
                    > RuhestandsdisplayModel.DauerBisRentenbeginn_E.MonateGesamt)
                {
                    DauerBisRentenbegin = RuhestandsdisplayModel.DauerBisRentenbeginn_K;
                }
                else
                {
                    DauerBisRentenbegin = RuhestandsdisplayModel.DauerBisRentenbeginn_E;
                }

                if (RuhestandsdisplayModel.DauerRente_K.MonateGesamt
                    > RuhestandsdisplayModel.DauerRente_P.MonateGesamt)
                {
                    DauerRente = RuhestandsdisplayModel.DauerRente_K;
                }
                else
                {
                    DauerRente = RuhestandsdisplayModel.DauerRente_P;
                }
            }
            else
            {
                DauerBisRentenbegin = RuhestandsdisplayModel.DauerBisRentenbeginn_K;
                DauerRente = RuhestandsdisplayModel.DauerRente_K;
            }

            if (ZeigePartner)
            {
                if ((RentenbeginnPartner < Rentenbeginn) && (RentenbeginnPartner != 0) && (RentenbeginnPartner > StartJahr))
                    RentenbeginnMin = RentenbeginnPartner;
                else
                    RentenbeginnMin = this.Rentenbeginn;
                if (RuhestandsdisplayModel.RentenbeginnKunde <= StartJahr)
                    if (RuhestandsdisplayModel.RentenbeginnKunde < RuhestandsdisplayModel.RentenbeginnPartner)
                    {
                        this.Rentenbeginn = RuhestandsdisplayModel.RentenbeginnPartner;
                        this.RentenbeginnMin = this.Rentenbeginn;
                    }
                // In the partner case Rentenbeginn and RentenbeginnMin end up as the model's
                // RentenbeginnJahr, which is the value the spans and labels below use.
                this.Rentenbeginn = RuhestandsdisplayModel.RentenbeginnJahr;
                this.RentenbeginnMin = RuhestandsdisplayModel.RentenbeginnJahr;
                // VerrentungsendeMax is the later nonzero end year of the two, so the arrow
                // reaches the last payout year of either person; a partner value of 0 is ignored.
                if ((VerrentungsendePartner != 0) && (VerrentungsendePartner > Verrentungsende))
                    VerrentungsendeMax = VerrentungsendePartner;
                else
                    VerrentungsendeMax = Verrentungsende;
            }
            else
            {
                VerrentungsendeMax = Verrentungsende;
                RentenbeginnMin = this.Rentenbeginn;
            }
            // Clamping to StartJahr keeps A_zu_B from going negative.
            if (RentenbeginnMin < StartJahr) RentenbeginnMin = StartJahr;

            // Spans in whole years: start 2024, retirement 2050 and end 2080 give A_zu_B 26,
            // B_zu_C 30 and A_zu_C 56.
            A_zu_B = RentenbeginnMin - StartJahr;
            B_zu_C = VerrentungsendeMax - RentenbeginnMin;
            A_zu_C = VerrentungsendeMax - StartJahr;

            // Geometry follows the control size: Width 1000 gives ArrowWidth 900 (a 5 % margin on
            // each side), ArrowX 50 and ArrowValueWidth 855. ArrowheadUnitHeight is (22 − 15) / 2
            // = 3.5, how far the head sticks out above and below the shaft.
            BalkenWidth = 100;
            ArrowWidth = Width - (Width / 100 * 5 * 2);
            ArrowHeight = 15;
            ArrowheadWidth = 45;
            ArrowheadHeight = 22;
            ArrowheadUnitHeight = (ArrowheadHeight - ArrowHeight) * 0.5;


            ArrowValueWidth = ArrowWidth - ArrowheadWidth;
            ArrowX = Width / 100 * 5;
            ArrowY = (Height) - 50;
            this.Zeichenbereich.Width = this.Width;
            this.Zeichenbereich.Height = this.Height;

            // ArrowSurface is the y of the shaft's top edge: Height 300 gives ArrowY 250 and
            // ArrowSurface 250 − 22 + 3.5 = 231.5.
            ArrowSurface = ArrowY - ArrowheadHeight + ArrowheadUnitHeight;

            this.ZeichenbereichExtra.Children.Clear();

            // This rejects a customer retirement before the start year and a customer end not
            // after it. Because VerrentungsendeMax is never below Verrentungsende, passing this
            // check also keeps A_zu_C above zero for the divisions below.
            if ((Rentenbeginn < StartJahr) || (Verrentungsende <= StartJahr))
            {
                // Informationaufbereiten
                var info = "Darstellung nicht möglich,\r\nbitte überprüfen Sie Ihre Eingaben!";

                // Formen
                var gradient = ColorHelp.getLinearGradientBrush(Colors.Gray, Colors.White, false, false);
                var pen = new FiPoPen(gradient, Colors.Black, 0.5);
                // The eight points run along the shaft from 20 px left of ArrowX to 20 px past the
                // value width, out to the head tip at ArrowX + ArrowWidth, and back. The last
                // point repeats the first to close the outline; DrawVerträgePfeil builds the same
                // shape.
                var points = new PointCollection();

                points.Add(new Point(ArrowX - 20, ArrowY - ArrowheadUnitHeight));
                points.Add(new Point(ArrowX + ArrowValueWidth + 20, ArrowY - ArrowheadUnitHeight));
                points.Add(new Point(ArrowX + ArrowValueWidth + 20, ArrowY));
                points.Add(new Point(ArrowX + ArrowWidth, ArrowY - ArrowheadHeight * 0.5));
                points.Add(new Point(ArrowX + ArrowValueWidth + 20, ArrowY - ArrowheadHeight));
                points.Add(new Point(ArrowX + ArrowValueWidth + 20, ArrowY - ArrowheadHeight + ArrowheadUnitHeight));
                points.Add(new Point(ArrowX - 20, ArrowY - ArrowheadHeight + ArrowheadUnitHeight));
                points.Add(new Point(ArrowX - 20, ArrowY - ArrowheadUnitHeight));

                // The left margin right-aligns the text against the shaft end: ArrowValueWidth 855
                // gives 855 − 400 − 10 = 445, and the text sits 100 px above the arrow.
                var max_width = 400.0;

                // TextBlock
                TextBlock tb = new TextBlock
                {
                    FontSize = 20,
                    Foreground = Brushes.OrangeRed,
                    Width = max_width,
                    TextWrapping = TextWrapping.Wrap,
                    Text = info,
                    Margin = new Thickness(ArrowValueWidth - max_width - 10, ArrowY - 100, 0, 0)
                };

                // Zeichenarbeiten
                this.DrawObject(this.Graphics.DrawObject(pen, points, ArrowX - 20, ArrowY - ArrowheadUnitHeight), false);
                this.ZeichenbereichExtra.Children.Add(tb);

                // Returning here also skips the tooltip canvases, the mouse handler wiring and the
                // year marker for this pass.
                return;
            }

            // This is the pixels per year along the shaft after the head and one bar are taken
            // off: (900 − 45 − 100) / 56 ≈ 13.5.
            pixel_pro_jahr = (ArrowWidth - ArrowheadWidth - BalkenWidth) / A_zu_C;

            // These are each end year's offset from the start, and each end year measured from the
            // customer's Rentenbeginn. They scale the arrow of the person whose span is shorter.
            int VersorgungsendePartner = VerrentungsendePartner - StartJahr;
            int VersorgungsendeKunde = Verrentungsende - StartJahr;

            int RentenbeginnPartner_minus_StartJahr = VerrentungsendePartner - Rentenbeginn;
            int RentenbeginnKunde_minus_StartJahr = Verrentungsende - Rentenbeginn;

            double Verkuerzung_Kunde = 0;
            double Verkuerzung_Partner = 0;
            double Verkuerzung_Rente_Kunde = 0;
            double Verkuerzung_Rente_Partner = 0;

            double shift_ArrowY_Partner = 0;
            double shift_ArrowY_Kunde = 0;

            // Only the person whose end year comes first gets a shortening, the part of
            // ArrowValueWidth their shorter span leaves unused. With spans 50 and 40 it is 855 −
            // (855 / 50 × 40) = 171. When the end years are equal, the else branch gives the
            // partner a shortening of about zero.
            if (VerrentungsendePartner > Verrentungsende)
            {
                Verkuerzung_Kunde = ArrowValueWidth - ((ArrowValueWidth / VersorgungsendePartner) * VersorgungsendeKunde);
                Verkuerzung_Rente_Kunde = ArrowValueWidth - ((ArrowValueWidth / RentenbeginnPartner_minus_StartJahr) * RentenbeginnKunde_minus_StartJahr);
            }
            else
            {
                Verkuerzung_Partner = ArrowValueWidth - ((ArrowValueWidth / VersorgungsendeKunde) * VersorgungsendePartner);
                Verkuerzung_Rente_Partner = ArrowValueWidth - ((ArrowValueWidth / RentenbeginnKunde_minus_StartJahr) * RentenbeginnPartner_minus_StartJahr);
            }

            // A zero divisor span makes the double division infinite; such results are reset to 0,
            // so that arrow is drawn at full length.
            if (Double.IsInfinity(Verkuerzung_Kunde))
                Verkuerzung_Kunde = 0;
            if (Double.IsInfinity(Verkuerzung_Partner))
                Verkuerzung_Partner = 0;
            if (Double.IsInfinity(Verkuerzung_Rente_Kunde))
                Verkuerzung_Rente_Kunde = 0;
            if (Double.IsInfinity(Verkuerzung_Rente_Partner))
                Verkuerzung_Rente_Partner = 0;

            // The person whose retirement starts later has their arrow shifted by half a bar
            // width, 50 px with a bar of 100. Equal starts shift neither arrow.
            if (Rentenbeginn != RentenbeginnPartner)
            {
                if (Rentenbeginn > RentenbeginnPartner)
                {
                    shift_ArrowY_Kunde = BalkenWidth * 0.5;
                }
                else
                {
                    shift_ArrowY_Partner = BalkenWidth * 0.5;
                }
            }

            // Standarttext is the month label for the combined arrow. With customer 03.2040,
            // partner 06.2042 and a forecast date before both, the first condition holds and the
            // forecast lies before the customer's date, so "03.2040" is used. When neither
            // condition holds, the partner's label is used.
            string Standarttext = ""; string Partnertext_standard; string Kundentext_standard;
            Partnertext_standard = RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_P.ToString("MM.yyyy");
            Kundentext_standard = RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_K.ToString("MM.yyyy");

            if (RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_K < RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_P ||
                RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_P < RuhestandsdisplayModel.Prognosedatum)
            {
                if (RuhestandsdisplayModel.Prognosedatum < RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_K)
                {
                    Standarttext = Kundentext_standard;
                }
                else
                    Standarttext = Partnertext_standard;
            }
            else
                Standarttext = Partnertext_standard;

            // Singles always show the customer's date.
            if (ZeigePartner == false)
                Standarttext = Kundentext_standard;

            // For couples, a customer start that is earlier than the partner's but falls in a year
            // before StartJahr reverts to the partner's label.
            if (ZeigePartner)
            {
                // Wenn KundeRentenbeginn < PartnerRentenbeginn UND KundeRentenbeginn < StartJahr -> Partnerwerte snpielen
                if (RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_K < RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_P)
                {
                    if (RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_K.Year < StartJahr)
                    {
                        Standarttext = Partnertext_standard;
                    }
                }
            }

            // Each view sets its own vertical position and scale before drawing. Where isValid is
            // false, the data layer is skipped but the arrows are still drawn.
            switch (DisplayDarstellung)
            {
                // The contract view drops the bar, so pixel_pro_jahr covers the whole value width:
                // (900 − 45) / 56 ≈ 15.3 in the example.
                case eDarstellungRuhestandsdisplay.Vertragsansicht:
                    ArrowY = Height - 5;
                    ArrowSurface = ArrowY - ArrowheadHeight + ArrowheadUnitHeight;
                    BalkenWidth = 0;
                    pixel_pro_jahr = (ArrowWidth - ArrowheadWidth) / (A_zu_C);
                    OffsetFactor(Height - 90);
                    if (isValid) DrawVerträgeAnsicht();
                    DrawVerträgePfeil(ArrowX, ArrowY - 0.5, ArrowWidth, ArrowHeight, ArrowheadWidth, ArrowheadHeight);
                    break;
                // The data layer is drawn while the fields still hold the computed spans and
                // scale. Only afterwards do fixed spans and a wider bar replace them, and the
                // arrow uses those fixed values.
                case eDarstellungRuhestandsdisplay.Versorgungssituation:
                    OffsetFactor(Height - 90);
                    if (isValid) DrawVersorgungssituation();
                    ArrowY = Height;
                    ArrowSurface = ArrowY - ArrowheadHeight + ArrowheadUnitHeight;
                    A_zu_B = 29;
                    A_zu_C = 56;
                    BalkenWidth = 120;
                    pixel_pro_jahr = (ArrowWidth - ArrowheadWidth - BalkenWidth) / (A_zu_C);
                    OffsetFactor(Height - 90);
                    DrawKlassischPfeil(ArrowX, ArrowY - 0.5, true);
                    break;
                // The classic view uses the fixed spans for both the view and its arrow, and
                // places the view at the fixed retirement offset along the shaft.
                case eDarstellungRuhestandsdisplay.Klassisch:
                    ArrowY = Height - 5;
                    ArrowSurface = ArrowY - ArrowheadHeight + ArrowheadUnitHeight;
                    A_zu_B = 32;
                    A_zu_C = 56;
                    BalkenWidth = 120;
                    pixel_pro_jahr = (ArrowWidth - ArrowheadWidth - BalkenWidth) / (A_zu_C);
                    OffsetFactor(Height - 90);
                    DrawKlassischAnsicht(ArrowX + (pixel_pro_jahr * A_zu_B));
                    DrawKlassischPfeil(ArrowX, ArrowY - 0.5, false);
                    break;
                case eDarstellungRuhestandsdisplay.Kapitalkonto:
                    // For couples the arrow stays at Height − 50 so the two person arrows fit 20
                    // and 40 px below the combined one. Singles move it to Height − 30 with one
                    // arrow below, and OffsetFactor gets Height − 70 instead of Height − 90.
                    if (ZeigePartner)
                    {
                        OffsetFactor(Height - 90);
                      if (isValid) DrawRuhestandArea();
                        DrawPfeilNeu(Standarttext, ArrowX, ArrowY - 0.5, 0, PennArrow_Beide, PfeilType.Beide);
                        DrawPfeilNeu(Kundentext_standard, ArrowX, ArrowY + 20, Verkuerzung_Kunde, PennArrow_Kunde, PfeilType.Kunde, shift_ArrowY_Kunde);
                        DrawPfeilNeu(Partnertext_standard, ArrowX, ArrowY + 40, Verkuerzung_Partner, PennArrow_Partner, PfeilType.Partner, shift_ArrowY_Partner);
                    }
                    else
                    {
                        ArrowY = Height - 30;
                        OffsetFactor(Height - 70);
                        ArrowSurface = ArrowY - ArrowheadHeight + ArrowheadUnitHeight;
                        if (isValid) DrawRuhestandArea();
                        DrawPfeilNeu(Standarttext, ArrowX, ArrowY - 0.5, 0, PennArrow_Beide, PfeilType.Beide);
                        DrawPfeilNeu(Kundentext_standard, ArrowX, ArrowY + 20, 0, PennArrow_Kunde, PfeilType.Kunde, shift_ArrowY_Kunde);
                    }
                    break;

                case eDarstellungRuhestandsdisplay.Differenz:
                    // Both branches centre the arrow vertically, at half the height plus half the
                    // head height.
                    if (ZeigePartner)
                    {
                        ArrowY = (Height / 100 * 50) + (ArrowheadHeight * 0.5);
                        OffsetFactor(Height - 90);
                        DrawDifferenz(ArrowX, ArrowY - 0.5, ArrowWidth, ArrowHeight, ArrowheadWidth, ArrowheadHeight);
                    }
                    else
                    {
                        ArrowY = (Height / 100 * 50) + (ArrowheadHeight * 0.5);
                        OffsetFactor(Height - 70);
                        ArrowSurface = ArrowY - ArrowheadHeight + ArrowheadUnitHeight;
                        DrawDifferenz(ArrowX, ArrowY - 0.5, ArrowWidth, ArrowHeight, ArrowheadWidth, ArrowheadHeight);
                    }
                    break;
                case eDarstellungRuhestandsdisplay.EinAusgaben:
                    // The arrows are drawn first, then the entries, which are bounded by the
                    // arrow's y.
                    if (ZeigePartner)
                    {
                        OffsetFactor(Height - 90);
                        ArrowSurface = ArrowY - ArrowheadHeight + ArrowheadUnitHeight;
                        DrawEinAusgabenPfeile(ArrowX, ArrowY - 0.5, true);
                        // Zeichne alle EinAusgaben bis zum bereits gezeichneten Pfeil
                        DrawEinAusgaben(ArrowY - 0.5);
                    }
                    else
                    {
                        ArrowY = Height - 30;
                        OffsetFactor(Height - 70);
                        ArrowSurface = ArrowY - ArrowheadHeight + ArrowheadUnitHeight;
                        DrawEinAusgabenPfeile(ArrowX, ArrowY - 0.5, false);
                        // Zeichne alle EinAusgaben bis zum bereits gezeichneten Pfeil
                        DrawEinAusgaben(ArrowY - 0.5);
                    }
                    break;
                // BalkenWidth 0 removes the bar gap for the arrows and entries. pixel_pro_jahr
                // keeps the value computed above with the bar included.
                case eDarstellungRuhestandsdisplay.EinAusgabenKomplett:
                    if (ZeigePartner)
                    {
                        BalkenWidth = 0;
                        OffsetFactor(Height - 90);
                        DrawPfeilNeu(Standarttext, ArrowX, ArrowY - 0.5, 0, PennArrow_Beide, PfeilType.Beide);
                        DrawPfeilNeu(Kundentext_standard, ArrowX, ArrowY + 20, Verkuerzung_Kunde, PennArrow_Kunde, PfeilType.Kunde, shift_ArrowY_Kunde);
                        DrawPfeilNeu(Partnertext_standard, ArrowX, ArrowY + 40, Verkuerzung_Partner, PennArrow_Partner, PfeilType.Partner, shift_ArrowY_Partner);
                        DrawEinAusgabenKomplett(ArrowY - 0.5);
                    }
                    else
                    {
                        BalkenWidth = 0;
                        ArrowY = Height - 30;
                        OffsetFactor(Height - 70);
                        DrawPfeilNeu(Standarttext, ArrowX, ArrowY - 0.5, 0, PennArrow_Beide, PfeilType.Beide);
                        DrawPfeilNeu(Kundentext_standard, ArrowX, ArrowY + 20, 0, PennArrow_Kunde, PfeilType.Kunde, shift_ArrowY_Kunde);
                        DrawEinAusgabenKomplett(ArrowY - 0.5);
                    }
                    break;
                case eDarstellungRuhestandsdisplay.Kaufkraft:
                    // As in the income and expense view, the arrows come first and the purchasing
                    // power layer is drawn afterwards at the same arrow y.
                    if (ZeigePartner)
                    {
                        OffsetFactor(Height - 90);
                        DrawEinAusgabenPfeile(ArrowX, ArrowY - 0.5, true);
                        DrawKaufkraft(ArrowX, ArrowY - 0.5, ArrowWidth, ArrowHeight, ArrowheadWidth, ArrowheadHeight);
                    }
                    else
                    {
                        ArrowY = Height - 30;
                        OffsetFactor(Height - 70);
                        DrawEinAusgabenPfeile(ArrowX, ArrowY - 0.5, false);
                        ArrowSurface = ArrowY - ArrowheadHeight + ArrowheadUnitHeight;
                        DrawKaufkraft(ArrowX, ArrowY - 0.5, ArrowWidth, ArrowHeight, ArrowheadWidth, ArrowheadHeight);
                    }
                    break;
            }

            //Button-Aktions
            ZeichenbereichToolTipStrich = new Canvas();
            // The tooltip layers are fresh canvases each pass and are nested under
            // ZeichenbereichExtra, which was emptied earlier, so old layers do not pile up.
            ZeichenbereichToolTipAnzeige = new Canvas();
            ZeichenbereichToolTip = new Canvas();

            this.ZeichenbereichExtra.Children.Add(ZeichenbereichToolTip);
            ZeichenbereichToolTip.Children.Add(ZeichenbereichToolTipStrich);
            ZeichenbereichToolTip.Children.Add(ZeichenbereichToolTipAnzeige);

            // A new ToolTipCanvas replaces the one cleared at the start of Draw, and tooltips are
            // set up only when a list exists.
            ToolTipCanvas = new Canvas();
            if (ToolTips != null)
                this.InitToolTip();

            // These handlers are detached before being added on each call to Draw, so each is attached once.
            this.Zeichenbereich.MouseMove -= Zeichenbereich_MouseMove;
            this.Zeichenbereich.PreviewMouseLeftButtonDown -= Zeichenbereich_MouseLeftButtonDown;
            this.Zeichenbereich.MouseMove += Zeichenbereich_MouseMove;
            this.Zeichenbereich.PreviewMouseLeftButtonDown += Zeichenbereich_MouseLeftButtonDown;

            // Aktuellen Marker an letzter Stelle in die Canvase schreiben
            ActualMarkerJahr = RuhestandsdisplayModel.AktuellesJahr;
            // The marker reads the current year from the model and is added after every view has
            // drawn.
            SetAktualJahrMarker(ActualMarkerJahr);




            // The warning icon and the contracts belong only to the capital account view, and only
            // when the model is not marked as optimised.
            if (DisplayDarstellung == eDarstellungRuhestandsdisplay.Kapitalkonto &&
                RuhestandsdisplayModel.NachOptimierung == false)
            {
                // A WunschsparrateJahr of −1 means no icon is placed.
                if (WunschsparrateJahr != -1)
                {

                    fpTooltipImage tt_img = new fpTooltipImage
                    {
                        ImageSource = new BitmapImage(new Uri("/Bilder/icons/Warning_32x32_72.png", UriKind.Relative)),
                        Width = 22
                    };
                    // WunschsparrateJahr is scaled as years from the start and shifted by one bar:
                    // year 10 at 13.5 px per year with ArrowX 50 and a bar of 100 gives 50 + 135 +
                    // 100 = 285. The icon sits 20 px above the shaft top.
                    tt_img.Margin = new Thickness(
                        ArrowX + (WunschsparrateJahr * pixel_pro_jahr) + BalkenWidth,
                        ArrowSurface - 20,
                        0, 0);
                    tt_img.ToolTipText = WunschsparrateText;

                    this.ZeichenbereichExtra.Children.Add(tt_img);
                }



                // Contracts are drawn unless ZeigeVertraege is false.
                if (ZeigeVertraege != false)
                {
                    DrawVertraege();
                }
            }
        }

        /// <summary>
        /// Draws the contract view's timeline arrow with the start year, end year and retirement
        /// year, and centred labels for the savings and payout phases. It also sets ArrowSurface,
        /// pixel_pro_jahr and BiggestValue, which code running after it in the same pass reads.
        /// </summary>
        private void DrawVerträgePfeil(double x, double y, double arrowWidth, double arrowHeight, double arrowheadWidth, double arrowheadHeight)
        {
            int Ansparzeit = RentenbeginnMin - StartJahr;
            int Rentenzeit = VerrentungsendeMax - RentenbeginnMin;

            double pro_Ansparzeit = pixel_pro_jahr * Ansparzeit;
            double pro_Rentenzeit = pixel_pro_jahr * Rentenzeit;

            // ArrowOffset is how far the head sticks out on each side of the shaft, 3.5 px with
            // the default sizes.
            double ArrowOffset = ((arrowheadHeight - arrowHeight) * 0.5);
            double GesamtesPfeilWidth = arrowWidth - arrowheadWidth;
            // The retirement year label sits at the end of the savings span plus half a bar; with
            // BalkenWidth 0 from the caller, that is exactly the span end.
            double InnerArrowXEnd = x + pro_Ansparzeit + (BalkenWidth * 0.5);
            double PositionY = y - (ArrowheadHeight * 0.5);

            // ArrowSurface is recomputed from the y passed in, so the labels line up with this
            // arrow and not with an earlier layout.
            ArrowSurface = y - arrowheadHeight + ArrowOffset;

            PointCollection PfeilPunkte = new PointCollection
            {
                new Point(
                    x - 20,
                    y - ArrowOffset),
                new Point(
                    x + GesamtesPfeilWidth + 20,
                    y - ArrowOffset),
                new Point(
                    x + GesamtesPfeilWidth + 20,
                    y),
                new Point(
                    x + arrowWidth,
                    y - (arrowheadHeight * 0.5)),
                new Point(
                    x + GesamtesPfeilWidth + 20,
                    y - arrowheadHeight),
                new Point(
                    x + GesamtesPfeilWidth + 20,
                    y - arrowheadHeight + ArrowOffset),
                new Point(
                    x - 20,
                    y - arrowheadHeight + ArrowOffset),
                new Point(
                    x - 20,
                    y - ArrowOffset),
            };

            // The arrow is filled navy with a thin black outline.
            FiPoPen pennArrow = new FiPoPen(ColorHelp.Navy, System.Windows.Media.Colors.Black, 0.5);

            this.DrawObject(this.Graphics.DrawObject(pennArrow, PfeilPunkte, x - 20, y - ArrowOffset), false);

            #region Jahreszahlen

            // Start and end years are centred vertically on the shaft, at the left end and at the
            // end of the value width.
            this.DrawObject(this.Graphics.DrawString(StartJahr.ToString(), ArialWhite, ArrowX, ArrowSurface + (ArrowHeight * 0.5)
                , DrawStringPositionH.Center, DrawStringPositionV.Center), false);
            this.DrawObject(this.Graphics.DrawString(VerrentungsendeMax.ToString(), ArialWhite, ArrowX + GesamtesPfeilWidth, ArrowSurface + (ArrowHeight * 0.5)
                , DrawStringPositionH.Center, DrawStringPositionV.Center), false);

            // The scale is reset to the value width divided by A_zu_C; later readers of
            // pixel_pro_jahr in this pass see this value.
            this.pixel_pro_jahr = (GesamtesPfeilWidth / A_zu_C);

            new FiPoPen(ColorHelp.getLinearGradientBrush(System.Windows.Media.Colors.White, System.Windows.Media.Colors.Red, true, false), System.Windows.Media.Colors.Black, 0.5);
            new FiPoPen(ColorHelp.getLinearGradientBrush(System.Windows.Media.Colors.White, System.Windows.Media.Colors.Green, true, false), System.Windows.Media.Colors.Black, 0.5);

            // BiggestValue is half the height minus half the head height minus 30: for Height 300
            // that is 150 − 11 − 30 = 109.
            BiggestValue = ((this.Height * 0.5) - (arrowheadHeight * 0.5)) - 30;

            #endregion Jahreszahlen

            #region Rentenbeginn

            this.DrawObject(this.Graphics.DrawString(RentenbeginnMin.ToString(), ArialWhite, InnerArrowXEnd, PositionY
                , DrawStringPositionH.Center, DrawStringPositionV.Center), false);

            #endregion Rentenbeginn

            #region Ansparphase

            // Each phase label is centred on its span; the payout label is further shifted by
            // BalkenWidth.
            double Ansparendx = x + (pro_Ansparzeit * 0.5);
            double Verrentungx = x + pro_Ansparzeit + (pro_Rentenzeit * 0.5) + BalkenWidth;

            var Ansparphasetext = "Ansparphase: " + DauerBisRentenbegin.ToShortString(false);
            var Verrentungsphasetext = "Auszahlungsphase: " + DauerRente.ToShortString(false);

            if (pro_Ansparzeit < 180)
            {
                Ansparphasetext = "Ansparphase: " + DauerBisRentenbegin.ToShortString(false);
            }

            // Below 140 px of savings span only the duration is shown. Eight years at 15.1 px per
            // year gives 120.8, so the prefix is dropped.
            if (pro_Ansparzeit < 140)
            {
                Ansparphasetext = DauerBisRentenbegin.ToShortString(false);
            }

            // The savings label is laid out within a width of 170.
            this.DrawObject(this.Graphics.DrawString(Ansparphasetext, ArialWhite, Ansparendx, PositionY, 170
                , DrawStringPositionH.Center, DrawStringPositionV.Center), false);

            #endregion Ansparphase

            #region Verrentungsphase

            this.DrawObject(this.Graphics.DrawString(Verrentungsphasetext, ArialWhite, Verrentungx, PositionY
                , DrawStringPositionH.Center, DrawStringPositionV.Center), false);

            #endregion Verrentungsphase
        }

        /// <summary>
        /// Builds a new soft black drop shadow on each call, so every element that uses it gets its
        /// own effect instance.
        /// </summary>
        private DropShadowEffect SetVertragsSchatten()
        {
            return new DropShadowEffect()
            {
                Direction = 300,
                ShadowDepth = 2,
                Opacity = .5,
                BlurRadius = 4,
                Color = Colors.Black
            };
        }

        #endregion Events, Properties

    }
}
