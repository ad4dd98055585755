/*
 * Draws the contract parts of the retirement display: a legend with one bar per contract,
 * clickable symbols above the timeline arrow, the arrow with its phase labels, and the refresh of
 * the supply-situation texts. DrawVertraege resets the symbol list and the two extra canvases,
 * then calls Ausgabe and Vorsorge, which call DrawVertragsSymbol once per matching contract. Each
 * symbol is stacked using the positions already recorded in platzierteVertragssymbole, so the call
 * order sets the stacking. The mouse and menu handlers open edit, activate, deactivate or delete
 * dialogs, or rename a contract after a drag. Most of them then call TriggerRuhestandsdisplay to
 * rebuild the chart.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Steuerelemente.Graphics;
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Globalization;
using System.Windows.Shapes;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Finanzplaner.WPF;
using Finanzplaner;

using Finanzplaner.InvestitionsRechner;
using static Finanzplaner.WPFHelper;


namespace Steuerelemente
{
    internal sealed partial class fpChart_Ruhestandsdisplay : Control
    {
        #region Methods
        /// <summary>
        /// Adds a colour legend to ZeichenbereichExtra, then draws one horizontal bar per entry of
        /// RuhestandsdisplayModel.rdChart.Vertraege into ZeichenbereichChart, each with a text
        /// label and click handlers. The bar colour follows the contract's Schicht, and the bar's
        /// length and position follow its start date and duration in years.
        /// </summary>
        void DrawVerträgeAnsicht()
        {
            // Farbdefinition
            FiPoPen PenOrange = new FiPoPen(Color.FromRgb(255, 102, 000), Colors.Transparent, 0);
            FiPoPen PenGrey = new FiPoPen(Color.FromRgb(158, 163, 113), Colors.Transparent, 0);
            FiPoPen PenLightGreen = new FiPoPen(Color.FromRgb(191, 255, 001), Colors.Transparent, 0);
            FiPoPen PenDarlehen = new FiPoPen(Color.FromRgb(255, 000, 000), Colors.Transparent, 0);

            // A fresh tooltip canvas is created and added on every call. The MouseLeave handlers
            // read this field only when they fire, so they clear whatever canvas the field points
            // to at that moment, which may be one set later by DrawVertraege.
            ZeichenbereichExtraVertragToolTip = new Canvas();
            ZeichenbereichExtra.Children.Add(ZeichenbereichExtraVertragToolTip);


            // Each contract gets one row of height zeilenHoehe, split from the space below the arrow minus
            // 60 px; for example, an ArrowSurface of 660 with 6 contracts gives rows of 100 px.
            var zeilenHoehe = (((ArrowSurface - 60) / RuhestandsdisplayModel.rdChart.Vertraege.Count));

            // Legend swatches start at (20, 20) and each next one moves 100 px to the right.
            double x_offset = 20;
            double y_offset = 20;

            FiPoFont legendenFont = new FiPoFont("Arial", 14, Colors.Black);
            // Each legend swatch is a 20 x 20 rectangle with the contract shadow and a label drawn
            // 10 px to its right. The four pens here are the same ones the bars below use, so the
            // legend colours match the bars.
            Path Path1 = Graphics.DrawRectangle(PenOrange, x_offset, y_offset, 20, 20);
            Path1.Effect = SetVertragsSchatten();
            ZeichenbereichExtra.Children.Add(Path1);
            ZeichenbereichExtra.Children.Add(Graphics.DrawString("Schicht 1", legendenFont, x_offset + 10, y_offset + 3, 100, DrawStringPositionH.Right, DrawStringPositionV.Button));

            x_offset += 100;
            Path Path2 = Graphics.DrawRectangle(PenGrey, x_offset, y_offset, 20, 20);
            Path2.Effect = SetVertragsSchatten();
            ZeichenbereichExtra.Children.Add(Path2);
            ZeichenbereichExtra.Children.Add(Graphics.DrawString("Schicht 2", legendenFont, x_offset + 10, y_offset + 3, 100, DrawStringPositionH.Right, DrawStringPositionV.Button));

            x_offset += 100;
            Path Path3 = Graphics.DrawRectangle(PenLightGreen, x_offset, y_offset, 20, 20);
            Path3.Effect = SetVertragsSchatten();
            ZeichenbereichExtra.Children.Add(Path3);
            ZeichenbereichExtra.Children.Add(Graphics.DrawString("Schicht 3", legendenFont, x_offset + 10, y_offset + 3, 100, DrawStringPositionH.Right, DrawStringPositionV.Button));

            x_offset += 100;
            Path Path4 = Graphics.DrawRectangle(PenDarlehen, x_offset, y_offset, 20, 20);
            Path4.Effect = SetVertragsSchatten();
            ZeichenbereichExtra.Children.Add(Path4);
            ZeichenbereichExtra.Children.Add(Graphics.DrawString("Darlehen", legendenFont, x_offset + 10, y_offset + 3, 100, DrawStringPositionH.Right, DrawStringPositionV.Button));

            // The row for each contract comes from its index i, not from a count of drawn bars.
            for (int i = 0; i < RuhestandsdisplayModel.rdChart.Vertraege.Count; i++)
            {
                var item = RuhestandsdisplayModel.rdChart.Vertraege[i];
                DateTime Beginn = item.VertragsBeginn;
                AlterErgebnis dauer = item.Dauer;
                // A contract without a Dauer gets no bar, but i still advances, so its row stays
                // empty.
                if (dauer == null)
                    continue;

                FiPoFont font = new FiPoFont("Arial", 10, Colors.White);
                // A contract of zero whole years is given Jahre = 1 so its bar still has a visible
                // width. This sets Jahre on the AlterErgebnis that item.Dauer returned.
                if (dauer != null && dauer.Jahre == 0)
                {
                    dauer.Jahre = 1;
                    font = new FiPoFont("Arial", 10, Colors.Black);
                }

                // baloffset is the pixel width of one year on this chart, ArrowValueWidth divided
                // by A_zu_C. Both the bar width and its x position are multiples of it.
                double baloffset = ((ArrowValueWidth) / (A_zu_C));
                // Despite its name, endeDate is the start date clamped to 1 January of StartJahr,
                // so contracts that began earlier start at the chart's left edge.
                DateTime endeDate = Beginn;
                if (endeDate < new DateTime(StartJahr, 1, 1))
                    endeDate = new DateTime(StartJahr, 1, 1);

                // The part of the duration before StartJahr is cut off. For example, with Dauer 10
                // years, an Erstelle result of 3 years and baloffset 20, the width is 20 * (10 -
                // 3) = 140 px. For contracts starting in or after StartJahr nothing is subtracted.
                double width = baloffset * ((double)(dauer.Jahre -
                    (Beginn < new DateTime(StartJahr, 1, 1) ? AlterErgebnis.Erstelle(Beginn, new DateTime(StartJahr, 1, 1), setMindestensEinJahr: true).Jahre : 0)));

                // balkenHoehe is passed to DrawRectangle as the bar height and equals 10 - zeilenHoehe, so it scales
                // with the row spacing.
                double balkenHoehe = -zeilenHoehe + 10;
                // Only the year of the clamped start counts, so a contract beginning in December
                // sits at the same x as one beginning in January.
                double x_o = ArrowX + (endeDate.Year - StartJahr) * baloffset;

                // Rows stack upward from ArrowSurface, with row i placed i * zeilenHoehe above the first.
                double y = ArrowSurface - zeilenHoehe * i - 5;
                // Pen by layer: keine gets red (loan), Schicht1 orange and Schicht2 grey. Any
                // other value gets light green, matching the four legend entries.
                FiPoPen pen = BlackPen;

                if (item.Schicht == eSchicht.keine)
                {
                    pen = PenDarlehen;
                }
                else
                {
                    if (item.Schicht == eSchicht.Schicht1)
                    {
                        pen = PenOrange;
                    }
                    else
                    {
                        if (item.Schicht == eSchicht.Schicht2)
                            pen = PenGrey;
                        else
                            pen = PenLightGreen;
                    }
                }

                // The bar carries the same shadow effect as the legend swatches.
                Path vertragsBalken = Graphics.DrawRectangle(pen, x_o, y, width, balkenHoehe);
                vertragsBalken.Effect = SetVertragsSchatten();

                string beschriftung = item.Beschriftung;

                // The Tag holds "Vorsorge <id>;<row>" or "Darlehen <id>;<row>". When neither ID is
                // set, the Tag is left unset.
                if (!string.IsNullOrEmpty(item.VorsorgeFP24ID))
                {
                    vertragsBalken.Tag = "Vorsorge " + item.VorsorgeFP24ID + ";" + i.ToString();
                }
                else
                if (!string.IsNullOrEmpty(item.DarlehenFP24ID))
                    vertragsBalken.Tag = "Darlehen " + item.DarlehenFP24ID + ";" + i.ToString();

                // Clicking a bar opens the edit dialog for that contract. Afterwards the user
                // chooses between a new investment check and a plain recalculation, and the
                // display is redrawn.
                vertragsBalken.MouseUp += (ref_object, ev) =>
                {
                    TriggerFileChanged();

                    // The Tag is cleared as soon as the bar is clicked.
                    vertragsBalken.Tag = "";
                    Object[] call_parm1 = new Object[2]; //die Parameterliste
                    WPFDialogAusrufenParameter dialogParameter = new WPFDialogAusrufenParameter();
                    WPFHilfsklasse WP = new WPFHilfsklasse();
                    WP.Sender = this;

                    // The payment type decides the dialog target and the marker in call_parm1[1].
                    // A type other than Ausgabe or Vorsorge shows an error and returns before any
                    // recalculation or redraw.
                    if (item.Typ == Finanzplaner.eZahlungstyp.Ausgabe)
                    {
                        dialogParameter.Ziel = VertragsDialogHalter.Parent.FrageNachWeiterEinAusgabeHin;

                        call_parm1[0] = item; //die Ausgaben item angehängt
                        call_parm1[1] = 1; //1 = Ausgabe, 2 = Vorsorge
                    }
                    else if (item.Typ == eZahlungstyp.Vorsorge)
                    {
                        dialogParameter.Ziel = VertragsDialogHalter.Parent.FrageNachWeiterVorHin;

                        call_parm1[0] = item; //dem Vorsorgeitem angehängt
                        call_parm1[1] = 2; //1 = Ausgabe, 2 = Vorsorge
                    }
                    else
                    {
                        MessageBoxHelper.Error("Es ist ein unerwarteter Datenfehler aufgetreten.");
                        return;
                    }

                    dialogParameter.ParameterListe = call_parm1;
                    WP.DialogParameter = dialogParameter;
                    WP.WPFDialogAusrufen(this, ev);  // ruft den DIalog über den Eventhandler anhand der Ziel_Delegatenparameterliste auf.
                    WP = null;

                    // The question is asked after the dialog returns, whatever was done inside it.
                    if (MessageBoxHelper.Question("Das Profil " + item.Beschriftung + " wurde bearbeitet.\r\n\r\nWurde eine neue Investitionsprüfung erstellt?",
                        "Neue Investitionsprüfung erstellen / Nachberechnen?"))
                    {
                        // Datenliste is indexed by the numeric value of the payment type enum, so
                        // its order must match the enum.
                        NeueInvestitionsrechnungNachDialog(item.Datenliste[(int)item.Typ], item.Typ, eMaximale_Alternativenzahl.Keine_Berücksichtigung);
                    }
                    else
                        Berechnungsfunktionen.Nachberechnen(XmlDataWPF.Instance.Eingaben.Fall, true, true);

                    // Both answers end in a full redraw of the retirement display.
                    TriggerRuhestandsdisplay();
                };

                // Leaving a bar removes any tooltip content from the tooltip canvas.
                vertragsBalken.MouseLeave += ((ref_object, ev) =>
                {
                    ZeichenbereichExtraVertragToolTip.Children.Clear();
                });
                
                // Every mouse move over a bar marks the file as changed.
                vertragsBalken.PreviewMouseMove += ((ref_object, ev) =>
                {
                    TriggerFileChanged();
                });
                ZeichenbereichChart.Children.Add(vertragsBalken);

                var positionH = DrawStringPositionH.Right;
                var ausrichtung = TextAlignment.Center;

                var outside = false;
                var draw_after = false;

                TextBlock tb;
                // Bars wider than 100 px keep the label inside, centred over the bar's own width.
                if (width > 100)
                {
                    draw_after = true;
                }
                else
                {
                    // Narrow bars get their label outside. w1 is the space from the bar's right
                    // end to the control's right edge, and px starts 10 px after the bar.
                    var w1 = (this.Width - width - x_o);
                    var px = (x_o + width + 10);
                    draw_after = true;

                    outside = true;

                    // With more than 200 px free to the right, the label goes there, left-aligned.
                    // For example, Width 1000, x_o 700 and width 50 give px 760, 240 px free, so
                    // the label is 250 px wide starting at 760.
                    if ((this.Width - px) > 200)
                    {
                        ausrichtung = TextAlignment.Left;
                    }
                    else
                    {
                        // Otherwise the label fills the area from 0 to 10 px left of the bar and
                        // is right-aligned against the bar. For example, x_o 800 gives a 790 px
                        // label ending at 790.
                        ausrichtung = TextAlignment.Right;
                        px = 0;
                        w1 = x_o - 10;
                    }

                    width = w1;
                    x_o = px;
                }

                // The label is centred vertically at half of balkenHoehe from y. With zeilenHoehe
                // 100, balkenHoehe is -90 and the label centre is at y - 47.
                tb = Graphics.DrawString(beschriftung, font, x_o, y + (balkenHoehe) * 0.5 - 2, width, positionH, DrawStringPositionV.Center);

                // Labels on the light green layer and all labels placed outside a bar are black.
                // Labels inside the other colours are white.
                if (item.Schicht == eSchicht.Schicht3 || outside)
                {
                    tb.Foreground = Brushes.Black;
                }
                else
                {
                    tb.Foreground = Brushes.White;
                }

                // The label ignores hit tests, so clicks and mouse moves over it reach the bar
                // underneath.
                tb.IsHitTestVisible = false;
                // Font size 12 overrides the size 10 of the font chosen earlier.
                tb.FontSize = 12;

                // Both label branches above set draw_after to true, so every drawn contract gets
                // its label.
                if (draw_after)
                {
                    tb.TextAlignment = ausrichtung;

                    ZeichenbereichChart.Children.Add(tb);
                }
            }
        }


        /// <summary>
        /// Builds a small bordered tooltip reading "Vertrag verschieben (&lt;content&gt;)." with a
        /// 1 px black border.
        /// </summary>
        private Border BuildVertragToolTip(string content)
        {
            var b = new Border()
            {
                BorderBrush = new SolidColorBrush(Colors.Black),
                BorderThickness = new Thickness(1d)
            };

            // The background colour comes from ColorHelp converting the given string.
            b.Background = new SolidColorBrush(ColorHelp.ConvertStringToColor("#ffeaea11"));
            // The top-right corner is square and the other three corners have radius 3.
            b.CornerRadius = new CornerRadius(3d, 0d, 3d, 3d);
            // The tooltip is not hit-test visible, so it never takes mouse events from the symbols
            // below it.
            b.IsHitTestVisible = false;

            var textLable = new fpLabel();
            string tt = "Vertrag verschieben (" + content + ").";

            textLable.Text = tt;
            b.Child = textLable;

            return b;
        }

        /// <summary>
        /// Places one image button for a contract above the timeline arrow and wires its context
        /// menu, double-click, and vertical drag. The action string ("Ausgabe" or "Vorsorge") picks
        /// the dialogs, and id is the contract's index in the matching list.
        /// </summary>
        void DrawVertragsSymbol(DateTime Zeitpunkt, string tooltip, string pictureURL, string action, int id, eZuordnung ezu, bool aktiv)
        { //Verträge
            // x is the start year's offset on the arrow. Years after RentenbeginnMin are shifted
            // right by BalkenWidth to skip the retirement bar.
            double x = ArrowX + (Zeitpunkt.Year - StartJahr) * pixel_pro_jahr;
            if (Zeitpunkt.Year > RentenbeginnMin)
                x += BalkenWidth;
            // The symbol's base line is 20 px above the arrow.
            double y = ArrowY - 20;

            // Symbols already placed whose x falls within one year-width starting at this x are
            // counted. Each one pushes this symbol up by pixel_pro_jahr + 2. For example, with
            // pixel_pro_jahr 20, the third symbol in a year moves up 44 px.
            int anzbilder = 0;
            foreach (var symbol in platzierteVertragssymbole)
            {
                if ((symbol.x >= x) && (symbol.x <= x + (pixel_pro_jahr) - 1))
                    anzbilder += 1;
            }
            y -= (pixel_pro_jahr + 2) * anzbilder;
            fpImageButton image_button = new fpImageButton();
            image_button.CornerRadius = new CornerRadius(0);
            
            // is_dragged and actual_x are captured by the handlers below and live as long as the
            // button.
            var is_dragged = false;
            var actual_x = x;

            // Each symbol gets its own context menu, built once here.
            fpContextMenu ImageButtonContextMenu = new fpContextMenu();

            // The menu opens when the right mouse button is released over the symbol.
            image_button.PreviewMouseRightButtonUp += ((ref_object, ev) =>
            {
                ImageButtonContextMenu.PlacementTarget = ref_object as WrapPanel;
                ImageButtonContextMenu.IsOpen = true;
            });

            // Delete, activate, deactivate, and edit all follow the same pattern. They mark the
            // file changed, pick the dialog by action, pass id as the only parameter, open the
            // dialog, then redraw.
            fpContextMenuItem cmDeleteItem = new fpContextMenuItem(action + " löschen", new BitmapImage(new Uri("/Bilder/Icons/muelleimer.png", UriKind.Relative)),
                ((ref_object, ev) =>
                {
                    TriggerFileChanged();

                    Object[] call_parm1 = new Object[1]; //die Parameterliste

                    WPFDialogAusrufenParameter dialogParameter = new WPFDialogAusrufenParameter();
                    WPFHilfsklasse WP = new WPFHilfsklasse();
                    WP.Sender = this;

                    // An action other than "Ausgabe" or "Vorsorge" leaves Ziel unassigned.
                    if (action == "Ausgabe")
                    {
                        dialogParameter.Ziel = VertragsDialogHalter.Parent.FrageNachEntferneAusgabeHin;
                    }

                    if (action == "Vorsorge")
                    {
                        dialogParameter.Ziel = VertragsDialogHalter.Parent.FrageNachEntferneVorHin;
                    }

                    // id is read when the handler runs, not when the menu was built, so an index
                    // set by a drag below is the one used here.
                    call_parm1[0] = id; //hier der Index angehängt
                    dialogParameter.ParameterListe = call_parm1;
                    WP.DialogParameter = dialogParameter;
                    WP.WPFDialogAusrufen(this, ev);  // ruft den DIalog über den Eventhandler anhand der Ziel_Delegatenparameterliste auf.
                    WP = null;
                    TriggerRuhestandsdisplay();
                }));

            // Activate and deactivate share the check-mark icon. Only one of them is added to the
            // menu, depending on aktiv.
            fpContextMenuItem cmActivateItem = new fpContextMenuItem(action + " aktivieren", new BitmapImage(new Uri("/Bilder/Icons/haken.png", UriKind.Relative)),
                ((ref_object, ev) =>
                {
                    TriggerFileChanged();

                    Object[] call_parm1 = new Object[1]; //die Parameterliste
                    WPFDialogAusrufenParameter dialogParameter = new WPFDialogAusrufenParameter();
                    WPFHilfsklasse WP = new WPFHilfsklasse();
                    WP.Sender = this;

                    if (action == "Ausgabe")
                    {
                        dialogParameter.Ziel = VertragsDialogHalter.Parent.FrageNachAktiviereAusgabeHin;
                    }

                    if (action == "Vorsorge")
                    {
                        dialogParameter.Ziel = VertragsDialogHalter.Parent.FrageNachAktiviereVorHin;
                    }

                    call_parm1[0] = id; //hier der Index angehängt
                    dialogParameter.ParameterListe = call_parm1;
                    WP.DialogParameter = dialogParameter;
                    WP.WPFDialogAusrufen(this, ev);  // ruft den Dialog über den Eventhandler anhand der Ziel_Delegatenparameterliste auf.
                    WP = null;
                    TriggerRuhestandsdisplay();
                }));
            // Shown only for active contracts. It opens the deactivate dialog for the same list
            // index.
            fpContextMenuItem cmDisactivateItem = new fpContextMenuItem(action + " deaktivieren", new BitmapImage(new Uri("/Bilder/Icons/haken.png", UriKind.Relative)),
                ((ref_object, ev) =>
                {
                    TriggerFileChanged();

                    Object[] call_parm1 = new Object[1]; //die Parameterliste
                    WPFDialogAusrufenParameter dialogParameter = new WPFDialogAusrufenParameter();
                    WPFHilfsklasse WP = new WPFHilfsklasse();
                    WP.Sender = this;

                    if (action == "Ausgabe")
                    {
                        dialogParameter.Ziel = VertragsDialogHalter.Parent.FrageNachDeaktiviereAusgabeHin;
                    }

                    if (action == "Vorsorge")
                    {
                        dialogParameter.Ziel = VertragsDialogHalter.Parent.FrageNachDeaktiviereVorHin;
                    }

                    call_parm1[0] = id; //hier der Index angehängt
                    dialogParameter.ParameterListe = call_parm1;
                    WP.DialogParameter = dialogParameter;
                    WP.WPFDialogAusrufen(this, ev);  // ruft den DIalog über den Eventhandler anhand der Ziel_Delegatenparameterliste auf.
                    WP = null;
                    TriggerRuhestandsdisplay();
                }));
            // The edit entry opens the same dialogs as a double-click on the symbol.
            fpContextMenuItem cmEditItem = new fpContextMenuItem(action + " bearbeiten", new BitmapImage(new Uri( "/Resources/Bilder/Icons/edit.png", UriKind.Relative)),
                ((ref_object, ev) =>
                {
                    TriggerFileChanged();

                    Object[] call_parm1 = new Object[1]; //die Parameterliste
                    WPFDialogAusrufenParameter dialogParameter = new WPFDialogAusrufenParameter();
                    WPFHilfsklasse WP = new WPFHilfsklasse();
                    WP.Sender = this;

                    if (action == "Ausgabe")
                    {
                        dialogParameter.Ziel = VertragsDialogHalter.Parent.FrageNachWeiterEinAusgabeHin;
                    }

                    if (action == "Vorsorge")
                    {
                        dialogParameter.Ziel = VertragsDialogHalter.Parent.FrageNachWeiterVorHin;
                    }

                    call_parm1[0] = id; //hier der Index angehängt
                    dialogParameter.ParameterListe = call_parm1;
                    WP.DialogParameter = dialogParameter;
                    WP.WPFDialogAusrufen(this, ev);  // ruft den Dialog über den Eventhandler anhand der Ziel_Delegatenparameterliste auf.
                    WP = null;
                    TriggerRuhestandsdisplay();
                }));

            // The menu order is edit, then activate or deactivate, then delete. BuildMenu must run
            // after all items are added.
            ImageButtonContextMenu.Items.Add(cmEditItem);
            if (!aktiv)
            {
                ImageButtonContextMenu.Items.Add(cmActivateItem);
            }
            else
            {
                ImageButtonContextMenu.Items.Add(cmDisactivateItem);
            }

            ImageButtonContextMenu.Items.Add(cmDeleteItem);

            ImageButtonContextMenu.BuildMenu();
            // Inactive contracts are drawn half transparent, and their tooltip starts with
            // "DEAKTIVIERT: ".
            if (!aktiv)
            {
                image_button.Opacity = 0.5;
                tooltip = "DEAKTIVIERT: " + tooltip;
            }

            image_button.Background = Brushes.Transparent;
            image_button.BorderThickness = new Thickness(0d);
            image_button.ImageSource = new BitmapImage(new Uri(pictureURL, UriKind.Relative));
            image_button.Width = pixel_pro_jahr;
            image_button.Height = pixel_pro_jahr;
            image_button.Padding = new Thickness(0);
            image_button.ToolTipText = tooltip;
            // The button is a pixel_pro_jahr square placed by its margin, so its bottom edge sits
            // on y.
            image_button.Margin = new Thickness(x, y - pixel_pro_jahr, 0, 0);
            // A double-click opens the edit dialog, like the edit menu entry.
            image_button.MouseDoubleClick += ((ref_object, ev) =>
            {
                TriggerFileChanged();

                Object[] call_parm1 = new Object[1]; //die Parameterliste
                WPFDialogAusrufenParameter dialogParameter = new WPFDialogAusrufenParameter();
                WPFHilfsklasse WP = new WPFHilfsklasse();
                WP.Sender = this;

                if (action == "Ausgabe")
                {
                    dialogParameter.Ziel = VertragsDialogHalter.Parent.FrageNachWeiterEinAusgabeHin;
                }

                if (action == "Vorsorge")
                {
                    dialogParameter.Ziel = VertragsDialogHalter.Parent.FrageNachWeiterVorHin;
                }

                call_parm1[0] = id; //hier der Index angehängt
                dialogParameter.ParameterListe = call_parm1;
                WP.DialogParameter = dialogParameter;
                WP.WPFDialogAusrufen(this, ev);  // ruft den DIalog über den Eventhandler anhand der Ziel_Delegatenparameterliste auf.
                WP = null;
                TriggerRuhestandsdisplay();
            });

            // Pressing the left button starts a drag and captures the mouse, so moves and the
            // release still reach this button when the pointer leaves it.
            image_button.PreviewMouseLeftButtonDown += ((ref_object, ev) =>
            {
                is_dragged = true;
                image_button.CaptureMouse();
            });
            // On release the drag ends and the symbol's year position is matched to a contract of
            // the same kind. That contract's description gets its start date, and the display is
            // redrawn.
            image_button.PreviewMouseLeftButtonUp += ((ref_object, ev) =>
            {
                TriggerFileChanged();

                is_dragged = false;
                image_button.ReleaseMouseCapture();
                // anzTage is the largest day distance still accepted as a match. It starts at one
                // year and shrinks with each match.
                int temp_min_item = -1;
                long anzTage = 365 * 1;
                DateTime temp_min_date = DateTime.MaxValue;

                int temp_first_item = -1;
                int temp_last_item = -1;
                // The earliest-start search only accepts dates before the current time, because
                // the running minimum starts at DateTime.Now.
                var temp_first_date = DateTime.Now;
                var temp_last_date = DateTime.MinValue;
                long temp_anzTage_first = 365 * 1;
                long temp_anzTage_last = 365 * 1;

                // The first pass finds the earliest and latest start dates in the list of this
                // symbol's kind. Of these results, only the latest date and its index are used for
                // matching below.
                if (action == "Ausgabe")
                {
                    for (int i = 0; i < XmlDataWPF.Instance.Eingaben.Fall.Ausgaben.Liste.Count; i++)
                    {
                        DateTime? v = XmlDataWPF.Instance.Eingaben.Fall.Ausgaben.Liste[i].Zahlungsstrom.Ergebnis.BeginnZeitpunktErrechnet;
                        // älteste Vorsorgenvertrag finden
                        if (v.Value < temp_first_date)
                        {
                            temp_first_date = v.Value;
                            temp_first_item = i;
                            temp_anzTage_first = (long)(temp_first_date - new DateTime(StartJahr, 1, 1)).TotalDays;
                        }
                        // jüngsten Vorsorgenvertrag finden
                        if (v.Value > temp_last_date)
                        {
                            temp_last_date = v.Value;
                            temp_last_item = i;
                            temp_anzTage_last = (long)(temp_last_date - new DateTime(StartJahr, 1, 1)).TotalDays;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < XmlDataWPF.Instance.Eingaben.Fall.Vorsorgen.Liste.Count; i++)
                    {
                        DateTime? v = XmlDataWPF.Instance.Eingaben.Fall.Vorsorgen.Liste[i].ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet;
                        // älteste Vorsorgenvertrag finden
                        if (v.Value < temp_first_date)
                        {
                            temp_first_date = v.Value;
                            temp_first_item = i;
                            temp_anzTage_first = (long)(temp_first_date - new DateTime(StartJahr, 1, 1)).TotalDays;
                        }
                        // jüngsten Vorsorgenvertrag finden
                        if (v.Value > temp_last_date)
                        {
                            temp_last_date = v.Value;
                            temp_last_item = i;
                            temp_anzTage_last = (long)(temp_last_date - new DateTime(StartJahr, 1, 1)).TotalDays;
                        }
                    }
                }

                // The second pass checks every contract of the same kind against the symbol's
                // position.
                int anzVertraege = (action == "Ausgabe") ? XmlDataWPF.Instance.Eingaben.Fall.Ausgaben.Liste.Count : XmlDataWPF.Instance.Eingaben.Fall.Vorsorgen.Liste.Count;
                for (int i = 0; i < anzVertraege; i++) //Vorsorgenverträge
                {
                    DateTime? Zeitpunkt;
                    if (action == "Ausgabe")
                    {
                        Zeitpunkt = XmlDataWPF.Instance.Eingaben.Fall.Ausgaben.Liste[i].Zahlungsstrom.Ergebnis.BeginnZeitpunktErrechnet;
                    }
                    else
                    {
                        Zeitpunkt = XmlDataWPF.Instance.Eingaben.Fall.Vorsorgen.Liste[i].ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet;
                    }

                    // Contracts without a computed start are skipped here.
                    if (Zeitpunkt != null)
                    {
                        // actual_x does not change during a drag, since only the vertical margin
                        // moves, so this is the symbol's original pixel offset from the arrow
                        // start.
                        long pos = Convert.ToInt64(Math.Abs(actual_x - ArrowX));

                        // The contract's own x is computed with the same rule as the symbol
                        // placement, including the BalkenWidth shift after RentenbeginnMin.
                        long temp = (long)Math.Abs(pos - ((Zeitpunkt.Value.Year - StartJahr) * pixel_pro_jahr + (Zeitpunkt.Value.Year > RentenbeginnMin ? BalkenWidth : 0)));

                        DateTime ede = Zeitpunkt.Value;

                        ede = new DateTime(ede.Year, 1, 1);
                        // anzTageJahr is the number of days from 1 January to the contract's
                        // start. For example, 1 April in a non-leap year gives 90.
                        long anzTageJahr = (long)Math.Abs((ede - Zeitpunkt.Value).TotalDays);
                        // The pixel gap becomes days at 365 or 366 per year-width. For example, a
                        // 10 px gap with pixel_pro_jahr 20 is about 182 days.
                        if (ede.IsLeapYear())
                        {
                            temp = (long)Math.Abs(temp * 366 / pixel_pro_jahr);
                        }
                        else
                        {
                            temp = (long)Math.Abs(temp * 365 / pixel_pro_jahr);
                        }

                        // A contract within anzTage becomes the match. A start on or after the
                        // latest date maps to the latest contract. After each match anzTage
                        // shrinks to that contract's day-of-year offset, so later contracts must
                        // be closer.
                        if (temp <= (anzTage))
                        {
                            // nehme das jüngste Element als Referenz
                            // wenn es ein DAtum gibt, wo bereits das älteste DAtum lieget, dann
                            // bewege es auf das jüngste Datum.
                            if (Zeitpunkt >= temp_last_date)
                            {
                                temp_min_date = temp_last_date;
                                temp_min_item = temp_last_item;
                                anzTage = anzTageJahr;
                            }
                            else
                            {
                                // An older contract within range is taken itself.
                                temp_min_date = Zeitpunkt.Value;
                                temp_min_item = i;
                                anzTage = anzTageJahr;
                            }
                        }
                    }
                }

                // Nothing is renamed when no contract was within range.
                if (temp_min_item != -1)
                {
                    if (action == "Ausgabe")
                    {
                        // id is overwritten, so the menu and double-click handlers of this symbol
                        // now act on the matched contract.
                        id = temp_min_item;
                        // The name is rebuilt as "<name> ab <date>" with an invariant-culture
                        // date, so the text does not depend on the user's locale.
                        XmlDataWPF.Instance.Eingaben.Fall.Ausgaben.Liste[temp_min_item].Beschreibung = NameOhneAbDatum(XmlDataWPF.Instance.Eingaben.Fall.Ausgaben.Liste[temp_min_item].Beschreibung) + " " + "ab " + temp_min_date.ToShortDateString(DateTimeFormatInfo.InvariantInfo);
                        WPFHilfsklasse.TriggerVertragInformationAction();
                        TriggerRuhestandsdisplay();
                    }
                    else
                    {
                        id = temp_min_item;
                        XmlDataWPF.Instance.Eingaben.Fall.Vorsorgen.Liste[temp_min_item].Beschreibung = NameOhneAbDatum(XmlDataWPF.Instance.Eingaben.Fall.Vorsorgen.Liste[temp_min_item].Beschreibung) + " " + "ab " + temp_min_date.ToShortDateString(DateTimeFormatInfo.InvariantInfo);
                        WPFHilfsklasse.TriggerVertragInformationAction();
                        TriggerRuhestandsdisplay();
                    }
                }

                // The display is redrawn after every release, whether or not a contract matched.
                actual_x = image_button.Margin.Left;
                TriggerRuhestandsdisplay();
            });
            // While dragging, the symbol follows the mouse vertically. Its left margin stays at
            // actual_x, so it never moves sideways.
            image_button.PreviewMouseMove += ((ref_object, ev) =>
            {
                TriggerFileChanged();

                if (is_dragged)
                {
                    // The mouse y is taken relative to ZeichenbereichExtraVertrag, the canvas the
                    // button is added to.
                    var y_m = ev.GetPosition(ZeichenbereichExtraVertrag as IInputElement).Y;

                    // The top margin is the mouse y minus the base line y minus 10.
                    var new_pos = y_m - y - 10;
                    var p = new Point(actual_x, new_pos);
                    image_button.Margin = new Thickness(p.X, p.Y, 0, 0);
                }
            });

            // The position is recorded after placement, so later calls stack above this symbol.
            platzierteVertragssymbole.Add(new RuhestandVertraegeObject { x = x, y = y });
            ZeichenbereichExtraVertrag.Children.Add(image_button);
        }

        /// <summary>
        /// Draws a minus symbol for every expense whose Aktiv flag equals aktiv. The symbol gets
        /// the expense's start date, a tooltip with description, date, amount and payment
        /// frequency, and its list index as id.
        /// </summary>
        private void Ausgabe(eZahlungstyp typ, bool aktiv)
        {
            for (int i = 0; i < (XmlDataWPF.Instance.Eingaben.Fall.Ausgaben.Liste.Count); i++) //Ausgaben
            {
                Ausgabe a = XmlDataWPF.Instance.Eingaben.Fall.Ausgaben.Liste[i];
                // The typ check inside the loop decides whether any symbol is drawn at all.
                if (typ == Finanzplaner.eZahlungstyp.Ausgabe)
                {
                    if (a.Aktiv == aktiv)
                    {
                        DateTime Zeitpunkt = a.Zahlungsstrom.Ergebnis.BeginnZeitpunktErrechnet;
                        string tooltip = a.Beschreibung + " ( " + string.Format(FormatHelper.GetFormat(eStringFormat.Datum), Zeitpunkt) + " ) " + (a.Zahlungsstrom.Betrag).toEuroString() + " " + ZahlungsweiseConverterShortText.Convert(a.Zahlungsstrom.Zahlungsweise);
                        DrawVertragsSymbol(Zeitpunkt, tooltip, @"/Resources/Bilder/Ruhestand/DisplayButton_Minus.png", "Ausgabe", i, a.Zuordnung, aktiv);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a numbered symbol for every provision contract of the given layer whose Aktiv flag
        /// equals aktiv. Its list index is passed as id, as for expenses.
        /// </summary>
        private void Vorsorge(eSchicht schicht, bool aktiv)
        {
            for (int i = 0; i < (XmlDataWPF.Instance.Eingaben.Fall.Vorsorgen.Liste.Count); i++) //Vorsorgenverträge
            {
                Vorsorge a = XmlDataWPF.Instance.Eingaben.Fall.Vorsorgen.Liste[i];
                // The layer comes from the contract's Ergebnisse, not from the contract itself.
                if (a.Ergebnisse.Schicht == schicht)
                {
                    if (a.Aktiv == aktiv)
                    {
                        DateTime Zeitpunkt = a.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnZeitpunktErrechnet;
                        string tooltip = a.Ergebnisse.Beschriftung + " ( " + string.Format(FormatHelper.GetFormat(eStringFormat.Datum), Zeitpunkt) + " ) " + (a.ZahlungsstromAuszahlungsphase.Betrag).toEuroString() + " " + ZahlungsweiseConverterShortText.Convert(a.ZahlungsstromAuszahlungsphase.Zahlungsweise);

                        // Only Schicht1 to Schicht3 have an icon, so any other layer value draws
                        // nothing.
                        if (schicht == eSchicht.Schicht1)
                            DrawVertragsSymbol(Zeitpunkt, tooltip, @"/Resources/Bilder/Ruhestand/DisplayButton_zahl1.png", "Vorsorge", i, a.Zuordnung, aktiv);

                        if (schicht == eSchicht.Schicht2)
                            DrawVertragsSymbol(Zeitpunkt, tooltip, @"/Resources/Bilder/Ruhestand/DisplayButton_zahl2.png", "Vorsorge", i, a.Zuordnung, aktiv);

                        if (schicht == eSchicht.Schicht3)
                            DrawVertragsSymbol(Zeitpunkt, tooltip, @"/Resources/Bilder/Ruhestand/DisplayButton_zahl3.png", "Vorsorge", i, a.Zuordnung, aktiv);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds all contract symbols on fresh canvases. It must run before DrawVertragsSymbol,
        /// which adds to the list and canvas set up here.
        /// </summary>
        void DrawVertraege()
        {
            // Resetting the list clears the stacking state, so symbols from a previous draw do not
            // push the new ones up.
            platzierteVertragssymbole = new List<RuhestandVertraegeObject>();
            ZeichenbereichExtraVertrag = new Canvas();
            ZeichenbereichExtraVertragToolTip = new Canvas();
            ZeichenbereichExtra.Children.Add(ZeichenbereichExtraVertrag);
            ZeichenbereichExtra.Children.Add(ZeichenbereichExtraVertragToolTip);

            // Active contracts are placed first, so they sit closest to the arrow. Within each
            // group the order is expenses, then Schicht3, Schicht2, Schicht1.
            Ausgabe(eZahlungstyp.Ausgabe, true);
            Ausgabe(eZahlungstyp.Darlehen, true);

            Vorsorge(eSchicht.Schicht3, true);
            Vorsorge(eSchicht.Schicht2, true);
            Vorsorge(eSchicht.Schicht1, true);

            // Inactive contracts are placed second and stack above the active ones in the same
            // year.
            Ausgabe(eZahlungstyp.Ausgabe, false);
            Ausgabe(eZahlungstyp.Darlehen, false);

            Vorsorge(eSchicht.Schicht3, false);
            Vorsorge(eSchicht.Schicht2, false);
            Vorsorge(eSchicht.Schicht1, false);
        }

        /// <summary>
        /// Formats the number with its default ToString and passes it on to the string overload.
        /// </summary>
        fpLabel DrawString(double wert, double x, double y, double width, int fontsize, int marginTop = 0, bool bold = false, TextAlignment ta = TextAlignment.Right, eStringFormat sf = eStringFormat.Prozent)
        {
            return DrawString(wert.ToString(), x, y, width, fontsize, marginTop, bold, ta, sf);
        }

        /// <summary>
        /// Creates a top-aligned fpLabel positioned by its margin at (x, y + marginTop), with the
        /// given width, alignment, font size, optional bold weight and string format.
        /// </summary>
        fpLabel DrawString(string wert, double x, double y, double width, int fontsize, int marginTop = 0, bool bold = false, TextAlignment ta = TextAlignment.Right, eStringFormat sf = eStringFormat.Prozent)
        {
            fpLabel f = new fpLabel();
            f.Text = wert;
            f.Width = width;
            f.StringFormat = sf;
            // Position comes from the left and top margin, with marginTop added to y.
            f.Margin = new Thickness(x, y + marginTop, 0, 0);
            f.TextAlignment = ta;
            f.FontSize = fontsize;
            if (bold)
                f.FontWeight = FontWeights.Bold;
            f.VerticalAlignment = VerticalAlignment.Top;
            return f;
        }

        /// <summary>
        /// Draws the timeline arrow as a polygon, with a start label, a middle label at retirement,
        /// an end label, and centred saving-phase and payout-phase texts that shrink or vanish when
        /// they do not fit. type Beide shows years and ends in an arrowhead. Kunde and Partner show
        /// names, a K or P marker, and a flat end.
        /// </summary>
        private void DrawPfeilNeu(string beschriftung2, double x, double y, double width, FiPoPen pen, PfeilType type, double width2 = 0)
        {
            // The start label begins 10 px before x, and the end label is centred at x +
            // ArrowValueWidth - width.
            double xBeginning = x - 10;
            double xMitte = 0;
            double xEnd = x + ArrowValueWidth - width;

            // All labels share one baseline, 5 px below the top of the arrow head's height.
            double yArrow = y - ArrowheadHeight + 5;

            bool renteErster = false;
            string Name = "";
            string Name1 = "";
            string Name2 = "";
            string ansparphaseText = "";
            string auszahlphaseText = "";

            AlterErgebnis dauerAnsparphase = new AlterErgebnis();
            AlterErgebnis dauerAuszahlphase = new AlterErgebnis();

            // Beide spans StartJahr to VerrentungsendeMax with the middle at the earliest
            // retirement. Only this case ends in an arrowhead.
            if (type == PfeilType.Beide)
            {
                renteErster = true;
                Name1 = StartJahr.ToString();
                Name2 = VerrentungsendeMax.ToString();
                // The middle label sits at the retirement year plus half the retirement bar and
                // width2. For example, x 100, pixel_pro_jahr 20, 25 years, BalkenWidth 40 and
                // width2 0 give 620.
                xMitte = x + ((pixel_pro_jahr) * (RentenbeginnMin - StartJahr)) + BalkenWidth * 0.5 + width2;
                ansparphaseText = "Ansparphase: ";
                auszahlphaseText = "Auszahlungsphase: ";

                dauerAnsparphase = RuhestandsdisplayModel.DauerAnsparphase;
                dauerAuszahlphase = RuhestandsdisplayModel.DauerEntnahmephase;
            }
            else if (type == PfeilType.Kunde)
            {
                // The client arrow shows the surname as its start label, and Name holds the full
                // name passed along with it.
                Name1 = RuhestandsdisplayModel.NachnameMitAnrede;
                Name = RuhestandsdisplayModel.VollerNameMitAnrede;
                Name2 = Verrentungsende.ToString();
                xMitte = x + ((pixel_pro_jahr) * (Rentenbeginn - StartJahr)) + (BalkenWidth * 0.5) + width2;
                // A K marker is drawn at x = 12 on the label baseline.
                DrawObject(Graphics.DrawString("K", ArialBlack, 12, yArrow, DrawStringPositionH.Right, DrawStringPositionV.Button), false);
                dauerAnsparphase = RuhestandsdisplayModel.DauerBisRentenbeginn_K;
                dauerAuszahlphase = RuhestandsdisplayModel.DauerRente_K;
            }
            else if (type == PfeilType.Partner)
            {
                Name1 = RuhestandsdisplayModel.NachnameMitAnrede_Partner;
                Name = RuhestandsdisplayModel.VollerNameMitAnrede_Partner;
                Name2 = VerrentungsendePartner.ToString();
                xMitte = x + (pixel_pro_jahr * (RentenbeginnPartner - StartJahr)) + (BalkenWidth * 0.5) + width2;
                DrawObject(Graphics.DrawString("P", ArialBlack, 12, yArrow, DrawStringPositionH.Right, DrawStringPositionV.Button), false);
                dauerAnsparphase = RuhestandsdisplayModel.DauerBisRentenbeginn_E;
                dauerAuszahlphase = RuhestandsdisplayModel.DauerRente_P;
            }


            // The polygon runs clockwise from the top-left. The top edge is inset by
            // ArrowheadUnitHeight, and the bottom edge is raised by the same amount.
            var geoArray = new PointCollection();
            geoArray.Add(new Point(x - 20, y - ArrowheadUnitHeight));
            geoArray.Add(new Point(x + ArrowValueWidth + 20 - width, y - ArrowheadUnitHeight));

            if (renteErster)
            {
                // With renteErster the right end widens to the full height and comes to a point at
                // x + ArrowWidth, half-way down.
                geoArray.Add(new Point(x + ArrowValueWidth + 20, y));
                geoArray.Add(new Point(x + ArrowWidth, y - ArrowheadHeight * 0.5));
                geoArray.Add(new Point(x + ArrowValueWidth + 20, y - ArrowheadHeight));
            }
            else
            {
                // Without an arrowhead the right end is a straight edge, 5 px inside the top and
                // bottom.
                geoArray.Add(new Point(x + ArrowValueWidth + 20 - width, y - 5));
                geoArray.Add(new Point(x + ArrowValueWidth + 20 - width, y - ArrowheadHeight + 5));
            }
            geoArray.Add(new Point(x + ArrowValueWidth + 20 - width, y - ArrowheadHeight + ArrowheadUnitHeight));
            geoArray.Add(new Point(x - 20, y - ArrowheadHeight + ArrowheadUnitHeight));
            geoArray.Add(new Point(x - 20, y - ArrowheadUnitHeight));

            // The polygon is drawn before the labels, so the text lies on top of it.
            DrawObject(Graphics.DrawObject(pen, geoArray, x - 20, y - ArrowheadUnitHeight), false);

            // Name1 is drawn first, then handed to the outer DrawLable together with Name.
            DrawLable(DrawLable(Name1, ArialWhite, xBeginning, yArrow), Name);
            DrawObject(Graphics.DrawString(beschriftung2, ArialWhite, xMitte, yArrow, DrawStringPositionH.Center, DrawStringPositionV.Button), false);
            DrawObject(Graphics.DrawString(Name2, ArialWhite, xEnd, yArrow, DrawStringPositionH.Center, DrawStringPositionV.Button), false);

            // All widths are measured in the same white Arial font that is used to draw the
            // labels, so the gap checks below match what appears on screen.
            Size groesseStart = FiPoGraphics.MeasureTextSize(Name1, new System.Windows.Media.FontFamily(ArialWhite.FoName), ArialWhite.FoStyle, ArialWhite.FoWeight, System.Windows.FontStretches.Normal, ArialWhite.FoSize);
            Size groesseMitte = FiPoGraphics.MeasureTextSize(beschriftung2, new System.Windows.Media.FontFamily(ArialWhite.FoName), ArialWhite.FoStyle, ArialWhite.FoWeight, System.Windows.FontStretches.Normal, ArialWhite.FoSize);
            Size groesseEnde = FiPoGraphics.MeasureTextSize(Name2, new System.Windows.Media.FontFamily(ArialWhite.FoName), ArialWhite.FoStyle, ArialWhite.FoWeight, System.Windows.FontStretches.Normal, ArialWhite.FoSize);
            // The full phase texts are a heading prefix plus the duration, for example
            // "Ansparphase: " followed by the duration text.
            ansparphaseText = ansparphaseText + dauerAnsparphase.ToString();
            auszahlphaseText = auszahlphaseText + dauerAuszahlphase.ToString();
            Size groesseAnsparText = FiPoGraphics.MeasureTextSize(ansparphaseText, new System.Windows.Media.FontFamily(ArialWhite.FoName), ArialWhite.FoStyle, ArialWhite.FoWeight, System.Windows.FontStretches.Normal, ArialWhite.FoSize);
            Size groesseAnsparName = FiPoGraphics.MeasureTextSize("Ansparphase", new System.Windows.Media.FontFamily(ArialWhite.FoName), ArialWhite.FoStyle, ArialWhite.FoWeight, System.Windows.FontStretches.Normal, ArialWhite.FoSize);
            Size groesseAnsparDauer = FiPoGraphics.MeasureTextSize(dauerAnsparphase.ToShortString(false), new System.Windows.Media.FontFamily(ArialWhite.FoName), ArialWhite.FoStyle, ArialWhite.FoWeight, System.Windows.FontStretches.Normal, ArialWhite.FoSize);

            Size groesseAuszahlText = FiPoGraphics.MeasureTextSize(auszahlphaseText, new System.Windows.Media.FontFamily(ArialWhite.FoName), ArialWhite.FoStyle, ArialWhite.FoWeight, System.Windows.FontStretches.Normal, ArialWhite.FoSize);
            Size groesseAuszahlName = FiPoGraphics.MeasureTextSize("Auszahlungsphase", new System.Windows.Media.FontFamily(ArialWhite.FoName), ArialWhite.FoStyle, ArialWhite.FoWeight, System.Windows.FontStretches.Normal, ArialWhite.FoSize);
            Size groesseAuszahlDauer = FiPoGraphics.MeasureTextSize(dauerAuszahlphase.ToShortString(false), new System.Windows.Media.FontFamily(ArialWhite.FoName), ArialWhite.FoStyle, ArialWhite.FoWeight, System.Windows.FontStretches.Normal, ArialWhite.FoSize);

            // lueckeLinksStart and lueckeLinksEnde are the free gap between the start label and the middle label. The
            // saving-phase text is centred in that gap.
            double lueckeLinksStart = xBeginning + groesseStart.Width;
            double lueckeLinksEnde = xMitte - (groesseMitte.Width * 0.5);
            double ansparTextX = lueckeLinksStart + (((lueckeLinksEnde - lueckeLinksStart) * 0.5)) - (groesseAnsparText.Width * 0.5);
            double ansparNameX = lueckeLinksStart + (((lueckeLinksEnde - lueckeLinksStart) * 0.5)) - (groesseAnsparName.Width * 0.5);
            double ansparDauerX = lueckeLinksStart + (((lueckeLinksEnde - lueckeLinksStart) * 0.5)) - (groesseAnsparDauer.Width * 0.5);


            // lueckeRechtsStart and lueckeRechtsEnde are the gap between the middle label and the end label. The payout-phase
            // text is centred there.
            double lueckeRechtsStart = xMitte + (groesseMitte.Width * 0.5);
            double lueckeRechtsEnde = xEnd - (groesseEnde.Width * 0.5);
            double auszahlTextX = lueckeRechtsStart + (((lueckeRechtsEnde - lueckeRechtsStart) * 0.5)) - (groesseAuszahlText.Width * 0.5);
            double auszahlNameX = lueckeRechtsStart + (((lueckeRechtsEnde - lueckeRechtsStart) * 0.5)) - (groesseAuszahlName.Width * 0.5);
            double auszahlDauerX = lueckeRechtsStart + (((lueckeRechtsEnde - lueckeRechtsStart) * 0.5)) - (groesseAuszahlDauer.Width * 0.5);

            // A text does not fit when its centred left edge would fall left of the gap start. For
            // example, a gap from 100 to 200 and a 150 px text give 150 - 75 = 75, which is less
            // than 100.
            if (type == PfeilType.Beide)
            {
                // For Beide the first fallback is the bare phase name without the duration.
                if (lueckeLinksStart > ansparTextX)
                {
                    ansparphaseText = "Ansparphase";
                    ansparTextX = ansparNameX;
                }

                if (lueckeRechtsStart > auszahlTextX)
                {
                    auszahlphaseText = "Auszahlungsphase";
                    auszahlTextX = auszahlNameX;
                }

                // If even the bare name is too wide, the text is left empty.
                if (lueckeLinksStart > ansparNameX)
                {
                    ansparphaseText = "";
                }

                if (lueckeRechtsStart > auszahlNameX)
                {
                    auszahlphaseText = "";
                }
            }
            else
            {
                // For a client or partner the first fallback is the short duration alone, drawn at
                // its own centred x.
                if (lueckeLinksStart > ansparTextX)
                {
                    ansparTextX = ansparDauerX;
                    ansparphaseText = dauerAnsparphase.ToShortString(false);
                }

                if (lueckeRechtsStart > auszahlTextX)
                {
                    auszahlTextX = auszahlDauerX;
                    auszahlphaseText = dauerAuszahlphase.ToShortString(false);
                }

                // The empty-text test uses the width of the phase name, not the width of the short
                // duration chosen above.
                if (lueckeLinksStart > ansparNameX)
                {
                    ansparphaseText = "";
                }

                if (lueckeRechtsStart > auszahlNameX)
                {
                    auszahlphaseText = "";
                }
            }

            // Empty phase texts are still passed to DrawString.
            DrawObject(Graphics.DrawString(ansparphaseText, ArialWhite, ansparTextX, yArrow, DrawStringPositionH.Right, DrawStringPositionV.Button), false);
            DrawObject(Graphics.DrawString(auszahlphaseText, ArialWhite, auszahlTextX, yArrow, DrawStringPositionH.Right, DrawStringPositionV.Button), false);
        }

        /// <summary>
        /// Rebuilds the supply-situation text block, but only when the model, chart and text
        /// container exist and the view is set to Versorgungssituation.
        /// </summary>
        private void DrawVersorgungssituationUpdate()
        {
            //wenn keine Ruhestandsdiagramm vorhanden ist, dann geht die Anfrage ins Leere also hier unten abfangen!
            if (RuhestandsdisplayModel == null || ZeichenbereichChart == null || VersorgungssituationTexte == null)
            {
                return;
            }

            // Other display modes keep their current content.
            if (RuhestandsdisplayModel.SwitchValue != eDarstellungRuhestandsdisplay.Versorgungssituation)
            {
                return;
            }

            // die Länge der XBasisnswerte ist jahre +1 deswegen <= !!1
            if (RuhestandsdisplayModel.Jahre.Count <= (ActualPrognoseJahr - StartJahr))
            {
                return;
            }

            // Reached only when Jahre holds index ActualPrognoseJahr - StartJahr. For example,
            // StartJahr 2020 and prognosis year 2030 need more than 10 entries. The old texts are
            // removed before the new ones are added.
            VersorgungssituationTexte.Children.Clear();

            VersorgungssituationTexte.Children.Add(DrawVersorgungssituationTexte());
        }

        #endregion

        /// <summary>
        /// The contract's description without the " ab" date that an earlier move appended, so
        /// that a moved contract carries one start date only.
        /// </summary>
        private static string NameOhneAbDatum(string beschreibung)
        {
            // The cut is at the last " ab " found with an ordinal comparison, so "Rente ab
            // 01/01/2030" becomes "Rente". A null, empty or unmarked description is returned
            // unchanged.
            int ab = string.IsNullOrEmpty(beschreibung) ? -1 : beschreibung.LastIndexOf(" ab ", StringComparison.Ordinal);
            return ab < 0 ? beschreibung : beschreibung.Substring(0, ab);
        }
    }
}
