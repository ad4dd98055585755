/*
 * Draws a WPF retirement chart from the FiPoRuhestandsdisplayModel dependency property, with
 * year-by-year tooltips, a hover highlight and a marker for the current forecast year.
 * OnApplyTemplate takes the template canvases, creates the FiPoGraphics drawer on Zeichenbereich,
 * adds the chart and extra layers, builds the marker border and then calls Draw. A new model also
 * triggers Draw, and a new ActualPrognoseJahr moves the marker and calls
 * DrawVersorgungssituationUpdate. BuildToolTips encodes one text entry per year, which
 * SetToolTipContent parses into the label and value panels built by InitToolTip. The hover and
 * marker code share the scale fields (pixel_pro_jahr, ArrowX, ArrowSurface, BalkenWidth) and the
 * year bounds, so those must be set before the hover and marker methods run.
 */
using Finanzplaner;
using Finanzplaner.WPF.Rechner;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente.Graphics;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Steuerelemente
{
    internal sealed partial class fpChart_Ruhestandsdisplay : Control
    {
        private int GeburtsJahr;
        private int StartJahr;
        private int RentenbeginnPartner;
        private int Rentenbeginn;
        private int VerrentungsendePartner;
        private int Verrentungsende;
        /// <summary>
        /// Absolute year that works two ways: it is compared against jahr + StartJahr, and
        /// RentenbeginnMin - StartJahr serves as the row offset of retirement start in Ergebnisse.
        /// </summary>
        private int RentenbeginnMin;
        /// <summary>
        /// Absolute upper year bound, used in the tooltip index range check, in the Schutzbrief
        /// scan (exclusive) and to clamp the marker year.
        /// </summary>
        private int VerrentungsendeMax;
        private bool ZeigePartner;
        private double VerrentungskapitalGesamt;
        private double AblaufleistungEinmalanlage;
        private double Nettoeinkuenfte_zum_Rentenbeginn;
        private double Kapitalbedarf;
        public Finanzplaner.AlterErgebnis DauerBisRentenbegin;
        public Finanzplaner.AlterErgebnis DauerRente;
        public string NameKunde;
        public string NamePartner;
        private FiPoGraphics Graphics;
        private Canvas ToolTipCanvas;
        private Canvas TTCanvas;
        private Canvas Zeichenbereich;
        private Canvas ZeichenbereichChart;
        private Canvas ZeichenbereichExtra;
        private Canvas ZeichenbereichToolTip;
        private Canvas ZeichenbereichToolTipAnzeige;
        private Canvas ZeichenbereichToolTipStrich;
        private Canvas Layout;
        private double BalkenWidth;
        /// <summary>
        /// Year offsets from StartJahr; the marker and the hover shape treat offset A_zu_B
        /// specially, and the hover reads row jahr + 1 only while jahr is below A_zu_C.
        /// </summary>
        private int A_zu_B;
        private int A_zu_C;
        private int B_zu_C;
        /// <summary>
        /// Backing field of pixel_pro_jahr; go through the property so pixel_pro_monat stays in
        /// step.
        /// </summary>
        private double _pixel_pro_jahr;
        private double pixel_pro_monat;
        private double ArrowSurface;
        /// <summary>
        /// Baseline y of the chart; series heights are subtracted from it, so larger values are
        /// drawn higher on screen.
        /// </summary>
        private double ArrowHeight;
        private double ArrowheadWidth;
        private double ArrowheadHeight;
        private double ArrowWidth;
        /// <summary>
        /// Left x origin of the year axis; a year offset n starts at ArrowX + n * pixel_pro_jahr.
        /// </summary>
        private double ArrowX;
        private double ArrowY;
        private double ArrowheadUnitHeight;
        private double ArrowValueWidth;
        private double Faktor;
        /// <summary>
        /// Pixel height of the tallest value; the Kaufkraft hover uses it as the column extent and
        /// the Schutzbrief hover as the height the largest euro amount maps to.
        /// </summary>
        private double BiggestValue;
        private bool firstStart;
        private bool manualDisyplayDarstellung;
        private eDarstellungRuhestandsdisplay _DisyplayDarstellung;
        private int ActualToolTipJahr;
        private bool hookTooltip;
        private StackPanel ToolTipAnzeigeLeft;
        private StackPanel ToolTipAnzeigeRight;
        private int ActualMarkerJahr;
        private Canvas ZeichenbereichExtraVertrag;
        private Canvas ZeichenbereichExtraVertragToolTip;
        private List<FiPoRuhestandsdisplayItem> Verrentungskapital = new List<FiPoRuhestandsdisplayItem>();
        private List<FiPoRuhestandsdisplayItem> Versorgungsluecke = new List<FiPoRuhestandsdisplayItem>();
        /// <summary>
        /// Series items carry X in years and Y in pixels; the hover multiplies X by pixel_pro_jahr
        /// and subtracts Y from ArrowSurface, and it indexes these lists by year offset.
        /// </summary>
        private List<FiPoRuhestandsdisplayItem> KapitalKontoIst = new List<FiPoRuhestandsdisplayItem>();
        private List<FiPoRuhestandsdisplayItem> KapitalKontoAnsparphase = new List<FiPoRuhestandsdisplayItem>();
        private List<FiPoRuhestandsdisplayItem> KapitalKontoAnsparphaseKapitalbedarf = new List<FiPoRuhestandsdisplayItem>();
        private List<FiPoRuhestandsdisplayItem> VerrentungskapitalWunschsparrate = new List<FiPoRuhestandsdisplayItem>();
        private List<FiPoRuhestandsdisplayItem> Differenz = new List<FiPoRuhestandsdisplayItem>();
        private List<FiPoRuhestandsdisplayItem> Einnahmen = new List<FiPoRuhestandsdisplayItem>();
        private List<FiPoRuhestandsdisplayItem> EntnahmeKapitalkonto = new List<FiPoRuhestandsdisplayItem>();
        private List<FiPoRuhestandsdisplayItem> Ausgaben = new List<FiPoRuhestandsdisplayItem>();
        /// <summary>
        /// One entry per year from StartJahr on, so entry i belongs to year StartJahr + i.
        /// </summary>
        private List<FipoRuhestandsdisplayTooltip> ToolTips = new List<FipoRuhestandsdisplayTooltip>();
        private bool ZeigeVertraege = true;
        private List<RuhestandVertraegeObject> platzierteVertragssymbole;
        private FiPoPen HoverPen = new FiPoPen(Color.FromArgb(150, 200, 200, 200), Colors.Gray, 1);
        private Point SavedToolTipPosition = new Point(0, 0);
        private Canvas VersorgungssituationTexte = new Canvas();
        private Canvas VersorgungssituationSegemnete = new Canvas();

        /// <summary>
        /// Setting DefaultStyleKey makes WPF use the theme template keyed by this type, which must
        /// supply the named parts read in OnApplyTemplate.
        /// </summary>
        public fpChart_Ruhestandsdisplay()
        {
            this.DefaultStyleKey = typeof(fpChart_Ruhestandsdisplay);
        }

        /// <summary>
        /// Any change of the model redraws the whole chart.
        /// </summary>
        public static readonly DependencyProperty RuhestandsdisplayModelProperty = System.Windows.DependencyProperty.Register(
            nameof(RuhestandsdisplayModel),
            typeof(FiPoRuhestandsdisplayModel),
            typeof(fpChart_Ruhestandsdisplay),
            new System.Windows.PropertyMetadata(RuhestandsdisplayModelPropertyChanged));

        /// <summary>
        /// Changing the commands rebuilds them only after the template is applied and a model is
        /// present; otherwise nothing happens at that time.
        /// </summary>
        public static readonly DependencyProperty ExtraCommandsProperty = System.Windows.DependencyProperty.Register(
            nameof(ExtraCommands),
            typeof(System.Windows.Input.ICommand),
            typeof(fpChart_Ruhestandsdisplay),
            new System.Windows.PropertyMetadata(ExtraCommandsPropertyChanged));

        /// <summary>
        /// Defaults to 0, which the marker logic treats as no explicit year.
        /// </summary>
        public static readonly DependencyProperty ActualPrognoseJahrProperty = System.Windows.DependencyProperty.Register(
            nameof(ActualPrognoseJahr),
            typeof(int),
            typeof(fpChart_Ruhestandsdisplay),
            new System.Windows.PropertyMetadata(0, ActualPrognoseJahrPropertyChanged));

        /// <summary>
        /// The template must contain Canvas elements named Zeichenbereich and Layout; the direct
        /// casts and the later member accesses rely on both being present.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
  
            Zeichenbereich = (Canvas)base.GetTemplateChild("Zeichenbereich");
            Layout = (Canvas)base.GetTemplateChild("Layout");
            this.Graphics = new FiPoGraphics(Zeichenbereich);
            // A transparent brush, unlike a null background, makes empty areas hit-testable, so
            // mouse events and MouseLeave fire across the whole drawing area.
            Zeichenbereich.Background = new SolidColorBrush(Colors.Transparent);

            ZeichenbereichChart = new Canvas();
            ZeichenbereichExtra = new Canvas();
            // Adding the chart layer first puts ZeichenbereichExtra above it when both have the
            // same ZIndex.
            Zeichenbereich.Children.Add(ZeichenbereichChart);
            Zeichenbereich.Children.Add(ZeichenbereichExtra);

            // The marker is created once here; SetAktualJahrMarker returns early while it is null
            // and attaches it to Zeichenbereich lazily.
            AktualJahrMarker = new Border();
            AktualJahrMarker.Background = new SolidColorBrush(Colors.Yellow);
            AktualJahrMarker.Height = 7;
            AktualJahrMarker.Opacity = 0.6;

            Zeichenbereich.MouseLeave += new MouseEventHandler(this.ZeichenbereichChart_MouseLeave);

            Draw();
        }

        /// <summary>
        /// Per-year results; row i holds year StartJahr + i, which is how BuildToolTips and the
        /// hover code index it.
        /// </summary>
        private List<Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisse> Ergebnisse
        {
            get
            {
                return RuhestandsdisplayModel.Jahre;
            }
        }

        /// <summary>
        /// True only when both durations exist, retirement lasts at least one year and the time
        /// until retirement is not negative; for example, DauerRente.Jahre of 0 gives false.
        /// </summary>
        private bool isValid
        {
            get
            {
                if (DauerRente != null && DauerBisRentenbegin != null && DauerRente.Jahre > 0)
                {
                    return DauerBisRentenbegin.Jahre >= 0;
                }

                return false;
            }
        }

        /// <summary>
        /// Offset of the model's withdrawal end year from StartJahr; a year 26 above StartJahr
        /// gives 26.
        /// </summary>
        private int WunschsparrateJahr
        {
            get
            {
                return this.RuhestandsdisplayModel.WunschsparrateFazitFaktorEntnahmeBisJahr - this.RuhestandsdisplayModel.StartJahr;
            }
        }

        public string WunschsparrateText
        {
            get
            {
                return this.RuhestandsdisplayModel.WunschsparrateDauerToolTipText;
            }
        }

        /// <summary>
        /// The setter also derives the monthly width, for example 24 pixels per year gives 2 per
        /// month.
        /// </summary>
        private double pixel_pro_jahr
        {
            get
            {
                return this._pixel_pro_jahr;
            }
            set
            {
                this._pixel_pro_jahr = value;
                this.pixel_pro_monat = value / 12.0;
            }
        }

        public fpContextMenu RuhestandContextMenu { get; set; }

        /// <summary>
        /// The getter returns Kapitalkonto in design mode or after optimization, and otherwise the
        /// model's SwitchValue.
        /// </summary>
        public eDarstellungRuhestandsdisplay DisplayDarstellung
        {
            get
            {
                if (Finanzplaner.WPF.App.InDesignMode || RuhestandsdisplayModel.NachOptimierung)
                {
                    return eDarstellungRuhestandsdisplay.Kapitalkonto;
                }

                return this.RuhestandsdisplayModel.SwitchValue;
            }
            set
            {
                this._DisyplayDarstellung = value;

                this.manualDisyplayDarstellung = true;
            }
        }

        /// <summary>
        /// Each pen and font getter below builds a new instance on every access, so callers never
        /// share one object; the customer arrow is navy, the partner arrow green and the combined
        /// arrow gray.
        /// </summary>
        private FiPoPen PennArrow_Beide
        {
            get
            {
                return new FiPoPen(new SolidColorBrush(Colors.Gray), new SolidColorBrush(Colors.Black), 0);
            }
        }

        private FiPoPen PennArrow_Kunde
        {
            get
            {
                return new FiPoPen(new SolidColorBrush(ColorHelp.Navy), new SolidColorBrush(Colors.Black), 0);
            }
        }

        private FiPoPen PennArrow_Partner
        {
            get
            {
                return new FiPoPen(new SolidColorBrush(Colors.Green), new SolidColorBrush(Colors.Black), 0);
            }
        }

        private Color Red
        {
            get
            {
                return ColorHelp.ConvertStringToColor("#ffff4444");
            }
        }

        private FiPoPen BlackPen
        {
            get
            {
                return new FiPoPen(Colors.Black, 1);
            }
        }

        private FiPoPen BluePen
        {
            get
            {
                return new FiPoPen(Colors.Blue, 4);
            }
        }

        private FiPoFont ArialWhite
        {
            get
            {
                return new FiPoFont("Arial", 9, new SolidColorBrush(Colors.White));
            }
        }

        private FiPoFont ArialBlack
        {
            get
            {
                return new FiPoFont("Arial", 10, new SolidColorBrush(Colors.Black));
            }
        }

        public FiPoRuhestandsdisplayModel RuhestandsdisplayModel
        {
            get
            {
                return (FiPoRuhestandsdisplayModel)this.GetValue(RuhestandsdisplayModelProperty);
            }
            set
            {
                this.SetValue(RuhestandsdisplayModelProperty, value);
            }
        }

        /// <summary>
        /// Redraws on every model change.
        /// </summary>
        private static void RuhestandsdisplayModelPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            fpChart_Ruhestandsdisplay chart = (fpChart_Ruhestandsdisplay)dependencyObject;

            chart.Draw();
        }

        public ICommand ExtraCommands
        {
            get
            {
                return (ICommand)this.GetValue(ExtraCommandsProperty);
            }
            set
            {
                this.SetValue(ExtraCommandsProperty, value);
            }
        }

        /// <summary>
        /// A non-null Zeichenbereich shows that OnApplyTemplate has run, because the template parts
        /// exist only from then on.
        /// </summary>
        private static void ExtraCommandsPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            fpChart_Ruhestandsdisplay chart = (fpChart_Ruhestandsdisplay)dependencyObject;
            var extracom = prop.NewValue;
            if (chart.Zeichenbereich != null)
            {
                if (chart.RuhestandsdisplayModel != null)
                {
                    chart.InitExtraCommands();
                }
            }
        }

        #region ToolTips

        /// <summary>
        /// When DataContext is not a RuhestandsdisplayViewModel, the as-cast yields null, the
        /// member access throws and the catch returns false.
        /// </summary>
        public bool ZeigeToolTips
        {
            get
            {
                try
                {
                    return ((this.DataContext as RuhestandsdisplayViewModel)).ZeigeTooltips;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Builds ContentControl, then a vertical StackPanel, then a rounded Border holding a
        /// horizontal StackPanel with the label panel on the left and the value panel on the right.
        /// ToolTipCanvas and ZeichenbereichToolTipAnzeige must already exist.
        /// </summary>
        private void InitToolTip()
        {
            var tooltipBorder = new ContentControl();
            var tooltipStackPanel = new StackPanel();
            tooltipStackPanel.Orientation = Orientation.Vertical;
            tooltipBorder.Content = tooltipStackPanel;

            var ping = new Border { HorizontalAlignment = HorizontalAlignment.Right };
            var pong = new Border();
            ping.BorderBrush = new SolidColorBrush(Colors.Black);
            ping.Margin = new Thickness(0, 0, 0, 0);
            ping.BorderThickness = new Thickness(1, 1, 1, 0);
            ping.Background = new SolidColorBrush(ColorHelp.ConvertStringToColor("#ffeaea11"));
            ping.CornerRadius = new CornerRadius(3, 3, 0, 0);
            ping.Padding = new Thickness(3);

            pong.BorderBrush = new SolidColorBrush(Colors.Black);
            pong.BorderThickness = new Thickness(1);
            pong.Background = new SolidColorBrush(ColorHelp.ConvertStringToColor("#ffeaea11"));
            pong.CornerRadius = new CornerRadius(3, 0, 3, 3);
            // With hit testing off, the mouse passes through the box to the chart beneath it.
            pong.IsHitTestVisible = false;

            tooltipStackPanel.Children.Add(pong);

            ToolTipCanvas.Children.Add(tooltipBorder);

            StackPanel tooltipInnerStackPanel = new StackPanel();
            tooltipInnerStackPanel.Orientation = Orientation.Horizontal;
            pong.Child = tooltipInnerStackPanel;

            this.ToolTipAnzeigeLeft = new StackPanel();
            this.ToolTipAnzeigeLeft.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            this.ToolTipAnzeigeRight = new StackPanel();
            this.ToolTipAnzeigeRight.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;

            tooltipInnerStackPanel.Children.Add(this.ToolTipAnzeigeLeft);
            tooltipInnerStackPanel.Children.Add(this.ToolTipAnzeigeRight);

            ZeichenbereichToolTipAnzeige.Children.Add(ToolTipCanvas);

            // Starts hidden; the box is only filled and shown later.
            ToolTipCanvas.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Rebuilds the list for the years StartJahr through LetztesJahr inclusive, so index and
        /// year offset match in SetToolTipContent. A LetztesJahr of 0 or less leaves the list
        /// empty, and with ToolTipJahresWerte off each year gets a single item with empty text,
        /// which produces no rows.
        /// </summary>
        private void BuildToolTips()
        {
            int letztesJahr = this.RuhestandsdisplayModel.LetztesJahr;

            this.ToolTips = new List<FipoRuhestandsdisplayTooltip>();
            if (letztesJahr > 0)
            {
                for (int index = this.RuhestandsdisplayModel.StartJahr; index <= letztesJahr; index++)
                {
                    var tooltip = new FipoRuhestandsdisplayTooltip();
                    tooltip.Jahr = index;

                    var tooltipText = string.Empty;
                    if (this.RuhestandsdisplayModel.ToolTipJahresWerte)
                    {
                        // Each row is encoded as label, '|', value, then the 'µ' terminator; for
                        // example, "Netto-Einnahmen|1.200µGewünschte Kaufkraft|1.500µ" later
                        // splits into two rows.
                        tooltipText += "Netto-Einnahmen|" + this.Ergebnisse[index - this.RuhestandsdisplayModel.StartJahr].NettoEinkuenfte.toEuroString(Finanzplaner.eStringFormatZero.OhneEuro, false) + "µ";
                        // The purchasing power row is added only when its value is non-zero.
                        if (this.Ergebnisse[index - this.RuhestandsdisplayModel.StartJahr].Kaufkraft_Inflationsbereinigt != 0)
                        {
                            tooltipText += "Gewünschte Kaufkraft|" + this.Ergebnisse[index - this.RuhestandsdisplayModel.StartJahr].Kaufkraft_Inflationsbereinigt.toEuroString(Finanzplaner.eStringFormatZero.OhneEuro, false) + "µ";
                        }
                    }
                    tooltip.TooltipItems.Add(new FipoRuhestandsdisplayTooltipItem(tooltipText));

                    this.ToolTips.Add(tooltip);
                }
            }
        }

        /// <summary>
        /// Takes a year offset that must lie between 0 and VerrentungsendeMax - StartJahr
        /// inclusive. It does nothing until InitToolTip has filled ToolTipCanvas, and then shows
        /// year, desired monthly purchasing power and monthly net income.
        /// </summary>
        private void SetToolTipContentKaufkraft(int index)
        {
            if (index < 0 || index > this.VerrentungsendeMax - this.StartJahr)
            {
                return;
            }

            if (this.ToolTipCanvas.Children.Count == 0)
            {
                return;
            }

            Panel.SetZIndex(this.ToolTipCanvas, 0);

            var laJahr = new fpLabel { TextAlignment = System.Windows.TextAlignment.Right, Text = (this.StartJahr + index).ToString() };
            var laKaufkraft = new fpLabel { TextAlignment = System.Windows.TextAlignment.Right, StringFormat = eStringFormat.PlusMinus, Text = this.Ergebnisse[index].MonatsGewuenschteKaufkraft2.ToString() };
            var laEinnahmen = new fpLabel { TextAlignment = System.Windows.TextAlignment.Right, StringFormat = eStringFormat.PlusMinus, Text = this.Ergebnisse[index].SummeNettoSaldoMonat.ToString() };

            StackPanel spanelLinks = this.ToolTipAnzeigeLeft;
            StackPanel spanelRechts = this.ToolTipAnzeigeRight;

            spanelLinks.Children.Clear();
            spanelLinks.Children.Add(new fpLabel { Text = "Aktuelles Jahr:" });
            spanelLinks.Children.Add(new fpLabel { Text = "erforderliche Kaufkraft:" });
            spanelLinks.Children.Add(new fpLabel { Text = "Nettoeinnahmen:" });

            spanelRechts.Children.Clear();
            spanelRechts.Children.Add(laJahr);
            spanelRechts.Children.Add(laKaufkraft);
            spanelRechts.Children.Add(laEinnahmen);
        }

        /// <summary>
        /// Takes an absolute year, where 0 means none. It shows a header row beside the year and
        /// then one label/value row per encoded entry.
        /// </summary>
        private void SetToolTipContent(int actualJahr)
        {
            if (actualJahr == 0)
            {
                return;
            }

            if (this.ToolTipCanvas.Children.Count == 0)
            {
               return;
            }

            Panel.SetZIndex(this.ToolTipCanvas, 0);

            FipoRuhestandsdisplayTooltip tooltip = new FipoRuhestandsdisplayTooltip();

            // Only years after StartJahr use a stored entry; StartJahr itself uses a fresh empty
            // tooltip, so only the header and year row are shown.
            if ((actualJahr - this.StartJahr) > 0)
            {
                tooltip = ToolTips[actualJahr - this.StartJahr];
            }

            fpLabel laJahr = new fpLabel { TextAlignment = System.Windows.TextAlignment.Right, Text = actualJahr.ToString() };

            StackPanel spanelLinks = this.ToolTipAnzeigeLeft;
            StackPanel spanelRechts = this.ToolTipAnzeigeRight;

            spanelLinks.Children.Clear();
            if (this.RuhestandsdisplayModel.ToolTipJahresWerte)
            {
                spanelLinks.Children.Add(new fpLabel { Text = "Jahreswerte in" });
            }
            else
            {
                spanelLinks.Children.Add(new fpLabel { Text = "Monatswerte in" });
            }

            spanelRechts.Children.Clear();

            spanelRechts.Children.Add(laJahr);

            foreach (FipoRuhestandsdisplayTooltipItem item in tooltip.TooltipItems)
            {
                // Splitting on 'µ' leaves a trailing empty piece after the last terminator, which
                // the empty-string check skips.
                var split = item.Text.Split('µ');
                foreach (string spl in split)
                {
                    if (spl != "")
                    {
                        fpLabel la_uek = new fpLabel();
                        // Padding spaces keep the label column apart from the value column.
                        la_uek.Text = spl.Split('|')[0] + "   ";
                        spanelLinks.Children.Add(la_uek);
                        fpLabel la = new fpLabel();
                        la.TextAlignment = System.Windows.TextAlignment.Right;
                        // Removes euro signs, dots and spaces, so "1.200" becomes "1200" before
                        // the PlusMinus format is applied.
                        la.Text = spl.Split('|')[1].Replace("€", "").Replace(".", "").Replace(" ", "");
                        la.StringFormat = eStringFormat.PlusMinus;
                        spanelRechts.Children.Add(la);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Takes a year offset from StartJahr. A single TTCanvas is reused, so each call replaces
        /// the previous highlight, and a negative offset only clears it.
        /// </summary>
        private void BuildToolTipHover(int jahr)
        {
            var hoverX = ArrowX;

            // If TTCanvas is no longer a child of the strip canvas, a new one is created and
            // attached; otherwise its old shape is cleared.
            if (this.TTCanvas == null || !this.ZeichenbereichToolTipStrich.Children.Contains(this.TTCanvas))
            {
                this.TTCanvas = new Canvas();
                this.TTCanvas.IsHitTestVisible = false;
                this.ZeichenbereichToolTipStrich.Children.Add(this.TTCanvas);
            }
            else
            {
                this.TTCanvas.Children.Clear();
            }

            if (jahr < 0)
            {
                return;
            }

            FiPoPen HoverPen = new FiPoPen(Color.FromArgb(150, 200, 200, 200), Colors.Gray, 1);

            // Outside Schutzbrief, no highlight is drawn at the retirement start offset, nor when
            // the argument equals RentenbeginnMin itself.
            if (this.DisplayDarstellung != eDarstellungRuhestandsdisplay.Schutzbrief)
            {
                if (jahr == this.RentenbeginnMin - this.StartJahr)
                {
                    return;
                }

                if (jahr == this.RentenbeginnMin)
                {
                    return;
                }
            }

            // Kapitalkonto draws a polygon over one year from the baseline up to the taller of the
            // capital and gap series, for this year and the next. For example, with ArrowX 40,
            // pixel_pro_jahr 10, jahr 3, ArrowSurface 200, capital Y 50 and gap Y 30, it starts at
            // (70,200), rises to (70,150) and ends at (80,200).
            if (this.DisplayDarstellung == eDarstellungRuhestandsdisplay.Kapitalkonto)
            {
                // From retirement on, the chart is shifted right by the bar width, so the
                // highlight is shifted the same way.
                if (jahr + this.StartJahr >= this.RentenbeginnMin)
                {
                    hoverX += this.BalkenWidth;
                }

                PointCollection pc = new PointCollection();

                pc.Add(new Point(hoverX + jahr * this.pixel_pro_jahr, this.ArrowSurface));
                // Both series need an entry at jahr, and at jahr + 1 whenever jahr is below
                // A_zu_C.
                FiPoRuhestandsdisplayItem itemKapForj = this.KapitalKontoAnsparphase[jahr];
                FiPoRuhestandsdisplayItem itemVersForj = this.Versorgungsluecke[jahr];

                if (itemVersForj.Y < itemKapForj.Y)
                {
                    pc.Add(new Point(hoverX + itemKapForj.X * this.pixel_pro_jahr, this.ArrowSurface - itemKapForj.Y));
                }
                else
                {
                    pc.Add(new Point(hoverX + itemKapForj.X * this.pixel_pro_jahr, this.ArrowSurface - itemVersForj.Y));
                }

                if (jahr < this.A_zu_C)
                {
                    if (this.Versorgungsluecke[jahr + 1].Y < this.KapitalKontoAnsparphase[jahr + 1].Y)
                    {
                        pc.Add(new Point(hoverX + this.KapitalKontoAnsparphase[jahr + 1].X * this.pixel_pro_jahr, this.ArrowSurface - this.KapitalKontoAnsparphase[jahr + 1].Y));
                    }
                    else
                    {
                        // At the last offset before A_zu_B, the top-right corner follows the
                        // capital series and is left out entirely when this year's capital height
                        // is not positive.
                        if (jahr == this.A_zu_B - 1)
                        {
                            if (this.KapitalKontoAnsparphase[jahr].Y > 0)
                            {
                                pc.Add(new Point(hoverX + this.KapitalKontoAnsparphase[jahr + 1].X * this.pixel_pro_jahr, this.ArrowSurface - this.KapitalKontoAnsparphase[jahr + 1].Y));
                            }
                        }
                        else
                        {
                            pc.Add(new Point(hoverX + this.KapitalKontoAnsparphase[jahr + 1].X * this.pixel_pro_jahr, this.ArrowSurface - this.Versorgungsluecke[jahr + 1].Y));
                        }
                    }
                }

                pc.Add(new Point(hoverX + (jahr + 1) * this.pixel_pro_jahr, this.ArrowSurface));

                if (pc.Count > 1)
                {
                    this.TTCanvas.Children.Add(this.Graphics.DrawObject(HoverPen, pc, hoverX + jahr * this.pixel_pro_jahr, this.ArrowSurface, null));
                }

                return;
            }

            // Kaufkraft draws a column spanning BiggestValue above the baseline down to
            // BiggestValue plus ArrowHeight below it, 6 pixels narrower than a year; for example,
            // 20 pixels per year gives a width of 14.
            if (this.DisplayDarstellung == eDarstellungRuhestandsdisplay.Kaufkraft)
            {
                var xAchse = this.pixel_pro_jahr - 6d;
                PointCollection pc = new PointCollection();
                hoverX += jahr * this.pixel_pro_jahr;
                pc.Add(new Point(hoverX, this.ArrowSurface));
                pc.Add(new Point(hoverX, this.ArrowSurface - this.BiggestValue));
                pc.Add(new Point(hoverX + xAchse, this.ArrowSurface - this.BiggestValue));
                pc.Add(new Point(hoverX + xAchse, this.ArrowSurface + this.BiggestValue + this.ArrowHeight));
                pc.Add(new Point(hoverX, this.ArrowSurface + this.BiggestValue + this.ArrowHeight));
                this.TTCanvas.Children.Add(this.Graphics.DrawObject(HoverPen, pc, hoverX, this.ArrowSurface + this.BiggestValue + this.ArrowHeight, null));
                return;
            }

            // Every mode other than Schutzbrief ends here with an empty highlight.
            if (this.DisplayDarstellung != eDarstellungRuhestandsdisplay.Schutzbrief)
            {
                return;
            }

            // In Schutzbrief, jahr counts from RentenbeginnMin, so the Ergebnisse row is jahr +
            // RentenbeginnMin - StartJahr; the shape is a trapezoid from this year's desired
            // purchasing power to next year's, with negative values treated as 0.
            var tickWidth = this.pixel_pro_jahr;
            PointCollection pctreck = new PointCollection();
            hoverX += jahr * this.pixel_pro_jahr;

            double Kaufkraftmonat = Math.Max(this.Ergebnisse[jahr + this.RentenbeginnMin - this.StartJahr].MonatsGewuenschteKaufkraft2, 0);
            double KaufkraftmonatPluseins = 0;
            double BiggestValue = 0;

            // On the last row there is no next year, so the right edge stays at height 0.
            if (jahr + this.RentenbeginnMin - this.StartJahr + 1 < this.Ergebnisse.Count)
            {
                KaufkraftmonatPluseins = Math.Max(this.Ergebnisse[jahr + this.RentenbeginnMin - this.StartJahr + 1].MonatsGewuenschteKaufkraft2, 0);
            }

            // Finds the largest clamped monthly purchasing power or net income over the retirement
            // rows, excluding the VerrentungsendeMax row; this local variable hides the
            // BiggestValue field.
            for (int i = this.RentenbeginnMin - this.StartJahr; i < this.VerrentungsendeMax - this.StartJahr; i++)
            {
                double Kaufkraft = Math.Max(this.Ergebnisse[i].MonatsGewuenschteKaufkraft2, 0);
                if (BiggestValue < Kaufkraft)
                {
                    BiggestValue = Kaufkraft;
                }

                double Einnahmen = Math.Max(this.Ergebnisse[i].SummeNettoSaldoMonat, 0);
                if (BiggestValue < Einnahmen)
                {
                    BiggestValue = Einnahmen;
                }
            }

            // Converts euros to pixels; for example, a field height of 150 over a maximum of 3000
            // gives 0.05, so 2000 euros become 100 pixels.
            double faktor = this.BiggestValue / BiggestValue;
            double higthKaufkraftmonat = Kaufkraftmonat * faktor;
            double higthKaufkraftmonatPluseins = KaufkraftmonatPluseins * faktor;
            pctreck.Add(new Point(hoverX, this.ArrowSurface));
            pctreck.Add(new Point(hoverX + tickWidth, this.ArrowSurface));
            pctreck.Add(new Point(hoverX + tickWidth, this.ArrowSurface - higthKaufkraftmonatPluseins));
            pctreck.Add(new Point(hoverX, this.ArrowSurface - higthKaufkraftmonat));
            pctreck.Add(new Point(hoverX, this.ArrowSurface));

            this.TTCanvas.Children.Add(this.Graphics.DrawObject(HoverPen, pctreck, null));
        }

        #region AktualJahrMarker

        private Border AktualJahrMarker
        {
            get;
            set;
        }

        public int ActualPrognoseJahr
        {
            get
            {
                return (int)this.GetValue(ActualPrognoseJahrProperty);
            }
            set
            {
                this.SetValue(ActualPrognoseJahrProperty, value);
            }
        }

        /// <summary>
        /// Moves the marker to the new year, then refreshes the supply-situation drawing.
        /// </summary>
        private static void ActualPrognoseJahrPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            fpChart_Ruhestandsdisplay chart = (fpChart_Ruhestandsdisplay)dependencyObject;

            if (chart == null)
            {
                return;
            }

            int jahr = (int)prop.NewValue;
            chart.SetAktualJahrMarker(jahr);
            chart.DrawVersorgungssituationUpdate();
        }

        /// <summary>
        /// Takes an absolute year, where 0 lets Kapitalkonto fall back to ActualToolTipJahr. It
        /// returns before the template is applied or while the year width is infinite.
        /// </summary>
        private void SetAktualJahrMarker(int jahr = 0)
        {
            if (this.AktualJahrMarker == null || this.Zeichenbereich == null)
            {
                return;
            }

            if (double.IsInfinity(this.pixel_pro_jahr))
            {
                return;
            }

            if (!this.Zeichenbereich.Children.Contains(this.AktualJahrMarker))
            {
                this.Zeichenbereich.Children.Add(this.AktualJahrMarker);
            }

            // The marker shows only in Kapitalkonto and Schutzbrief.
            if (this.DisplayDarstellung != eDarstellungRuhestandsdisplay.Kapitalkonto && this.DisplayDarstellung != eDarstellungRuhestandsdisplay.Schutzbrief)
            {
                this.AktualJahrMarker.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.AktualJahrMarker.Visibility = System.Windows.Visibility.Visible;
            }

            // Draws a cross of two diagonals across the marker; a width one pixel less than a year
            // leaves a gap to the next year, and it is clamped at 0 for tiny scales.
            Canvas child = new Canvas();
            this.AktualJahrMarker.Width = Math.Max(this.pixel_pro_jahr - 1, 0);
            child.Children.Add(this.Graphics.DrawLine(this.BlackPen, new Point(0, 0), new Point(this.AktualJahrMarker.Width, this.AktualJahrMarker.Height)));
            child.Children.Add(this.Graphics.DrawLine(this.BlackPen, new Point(0, this.AktualJahrMarker.Height), new Point(this.AktualJahrMarker.Width, 0)));
            this.AktualJahrMarker.Child = child;

            // When ActualToolTipJahr lies past VerrentungsendeMax, jahr is replaced by
            // VerrentungsendeMax.
            if (this.ActualToolTipJahr > this.VerrentungsendeMax)
            {
                jahr = this.VerrentungsendeMax;
            }

            // An explicit year wins over ActualToolTipJahr, and if both are 0 the marker is
            // hidden.
            if (this.DisplayDarstellung == eDarstellungRuhestandsdisplay.Kapitalkonto)
            {
                var jahrNew = this.ActualToolTipJahr;
                if (jahr != 0)
                {
                    jahrNew = jahr;
                }

                if (jahrNew == 0)
                {
                    this.AktualJahrMarker.Visibility = System.Windows.Visibility.Collapsed;
                    return;
                }

                // At offset A_zu_B the cross is removed and the marker is widened by BalkenWidth
                // to cover the retirement bar as well.
                if (jahrNew - this.StartJahr == this.A_zu_B)
                {
                    child.Children.Clear();
                    this.AktualJahrMarker.Width = this.BalkenWidth + this.pixel_pro_jahr;
                    child.Margin = new Thickness(this.BalkenWidth, 0, 0, 0);
                }

                // After A_zu_B, x is shifted by BalkenWidth like the chart; for example, ArrowX
                // 40, offset 5, pixel_pro_jahr 10 and BalkenWidth 12 give 102.5.
                if (jahrNew - this.StartJahr > this.A_zu_B)
                {
                    this.AktualJahrMarker.Margin = new Thickness(this.ArrowX + (jahrNew - this.StartJahr) * this.pixel_pro_jahr + 0.5 + this.BalkenWidth, this.ArrowSurface - 5, 0, 0);
                }
                else
                {
                    this.AktualJahrMarker.Margin = new Thickness(this.ArrowX + (jahrNew - this.StartJahr) * this.pixel_pro_jahr + 0.5, this.ArrowSurface - 5, 0, 0);
                }

                // Years before StartJahr pin the marker to the left edge of the axis.
                if (jahrNew - this.StartJahr < 0)
                {
                    this.AktualJahrMarker.Margin = new Thickness(this.ArrowX + 0.5, this.ArrowSurface - 4, 0, 0);
                }

                // Remembers the year the marker was last placed at.
                this.ActualMarkerJahr = jahrNew;
                return;
            }

            // In Schutzbrief, years outside RentenbeginnMin to VerrentungsendeMax, or 0, leave the
            // marker where it was; positions count from RentenbeginnMin.
            if (this.DisplayDarstellung == eDarstellungRuhestandsdisplay.Schutzbrief)
            {
                if (jahr < this.RentenbeginnMin || jahr > this.VerrentungsendeMax || jahr == 0)
                {
                    return;
                }

                int jahrInzwischen = jahr - this.RentenbeginnMin;

                if (jahrInzwischen >= 0)
                {
                    this.AktualJahrMarker.Margin = new Thickness(this.ArrowX + jahrInzwischen * this.pixel_pro_jahr + 0.5, this.ArrowSurface - 4, 0, 0);
                    this.ActualMarkerJahr = jahr;
                }
            }
        }
        #endregion
    }
}
