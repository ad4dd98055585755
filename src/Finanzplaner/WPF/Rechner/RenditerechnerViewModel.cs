/*
 * Drives a return calculator that compares three side-by-side calculations held in one calculator
 * object taken from the global input data. The constructor wires the commands and passes the
 * calculator, its three detail calculations and each one's tax inputs to AddEventHandler. It then
 * runs Calculate once. Calculate recomputes through Berechnen and raises change notifications so
 * bindings re-read the results, including ChartModel, which builds a new chart on every read. The
 * year-table commands first load one year list of a chosen calculation into BerechnungsJahre and
 * FooterText. They then open a child window bound to this view model, which shows that table.
 */
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner.Renditerechner;
using Finanzplaner.SharedEnums;
using Steuerelemente;
using Steuerelemente.Graphics;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class RenditerechnerViewModel : ViewModelBaseGUIRechentool
    {
        #region ctor
        /// <summary>
        /// Calculator instance read from XmlDataWPF.Instance.Eingaben in the constructor; every
        /// Berechnung property, Rechner and all commands read through it.
        /// </summary>
        Finanzplaner.Rechner.Renditerechner.Renditerechner _rechner;
        internal RenditerechnerViewModel()
        {
            Name = "Rendite-Rechner";

            ShowSOS = true;

            InitSidebarAndFaq();

            // Calculate checks the sidebar against XmlDataWPF.Instance.Eingaben.Fall directly, not
            // against this property.
            Fall = XmlDataWPF.Instance.Eingaben.Fall;

            _rechner = XmlDataWPF.Instance.Eingaben.RenditeRechner;

            Drucker = new DelegateCommand(DruckerAction);
            Reset = new DelegateCommand(ResetAction);
            Example = new DelegateCommand(ExampleAction);
            // These registrations must come after _rechner is assigned, because Rechner and
            // Berechnung1 to Berechnung3 read through it and would throw a NullReferenceException
            // on an unset field.
            AddEventHandler(Fall);
            AddEventHandler(Rechner);
            AddEventHandler(Berechnung1);
            AddEventHandler(Berechnung1.SteuerEingaben);
            AddEventHandler(Berechnung2);
            AddEventHandler(Berechnung2.SteuerEingaben);
            AddEventHandler(Berechnung3);
            AddEventHandler(Berechnung3.SteuerEingaben);

            OpenSteuern1 = new DelegateCommand(OpenSteuern1Action);
            OpenSteuern2 = new DelegateCommand(OpenSteuern2Action);
            OpenSteuern3 = new DelegateCommand(OpenSteuern3Action);
            OpenKosteneingaben = new DelegateCommand(OpenKosteneingabenAction);
            CopyBerechnung1 = new DelegateCommand(CopyBerechnung1Action);
            CopyBerechnung2 = new DelegateCommand(CopyBerechnung2Action);
            CopyBerechnung3 = new DelegateCommand(CopyBerechnung3Action);
            AuszahlungNachSteuern1 = new DelegateCommand(AuszahlungNachSteuern1Action);
            AuszahlungNachSteuern2 = new DelegateCommand(AuszahlungNachSteuern2Action);
            AuszahlungNachSteuern3 = new DelegateCommand(AuszahlungNachSteuern3Action);
            RenditeVorSteuern1 = new DelegateCommand(RenditeVorSteuern1Action);
            RenditeVorSteuern2 = new DelegateCommand(RenditeVorSteuern2Action);
            RenditeVorSteuern3 = new DelegateCommand(RenditeVorSteuern3Action);

            RenditeNachInflation1 = new DelegateCommand(RenditeNachInflation1Action);
            RenditeNachInflation2 = new DelegateCommand(RenditeNachInflation2Action);
            RenditeNachInflation3 = new DelegateCommand(RenditeNachInflation3Action);

            // Runs once so the results, the chart and the sidebar state exist before the view
            // first reads them.
            Calculate();
        }

        public Kundenverwaltung.Fall Fall { get; set; }
        #endregion ctor

        #region Command Example
        public ICommand Example { get; set; }
        /// <summary>
        /// Example values are set only if the user confirms via MessageBoxHelper.SetExample; this
        /// method itself neither calls Berechnen nor raises notifications.
        /// </summary>
        public void ExampleAction(object parameter)
        {
            if (MessageBoxHelper.SetExample()) _rechner.BeispielSetzen();
        }
        #endregion Command Example

        #region Berechnung

        /// <summary>
        /// Pass-through accessors with no state of their own; Calculate raises their change
        /// notifications after recomputing.
        /// </summary>
        public Finanzplaner.Rechner.Renditerechner.RenditerechnerDetail Berechnung1 { get { return _rechner.Berechnung1; } }
        public Finanzplaner.Rechner.Renditerechner.RenditerechnerDetail Berechnung2 { get { return _rechner.Berechnung2; } }
        public Finanzplaner.Rechner.Renditerechner.RenditerechnerDetail Berechnung3 { get { return _rechner.Berechnung3; } }
        public Finanzplaner.Rechner.Renditerechner.Renditerechner Rechner { get { return _rechner; } }

		#endregion Berechnung

        #region Command Reset

        public ICommand Reset { get; private set; }

        /// <summary>
        /// On confirmation the inputs are cleared and recomputed through Berechnen directly, so the
        /// sidebar check and property notifications in Calculate are not run by this method.
        /// </summary>
        public void ResetAction(object parameter)
        {
            if (MessageBoxHelper.ResetEingaben())
            {
                _rechner.Clear();
                _rechner.Berechnen();
            }
        }

		#endregion Command Reset

        #region Commands

        public ICommand RenditeVorSteuern1{ get; set; }
        public ICommand RenditeVorSteuern2 { get; set; }
        public ICommand RenditeVorSteuern3 { get; set; }
		public ICommand OpenSteuern1 { get; set; }
		public ICommand OpenSteuern2 { get; set; }
		public ICommand OpenSteuern3 { get; set; }
        public ICommand OpenKosteneingaben { get; set; }
		public ICommand CopyBerechnung1 { get; set; }
        public ICommand CopyBerechnung2 { get; set; }
        public ICommand CopyBerechnung3 { get; set; }
        public ICommand AuszahlungNachSteuern1 { get; set; }
        public ICommand AuszahlungNachSteuern2 { get; set; }
        public ICommand AuszahlungNachSteuern3 { get; set; }

        /// <summary>
        /// Nine footer cells that line up with the table columns; FuelleTabelle replaces the list
        /// before the table window is created, so the new window reads the current footer.
        /// </summary>
        public List<string> FooterText { get; set; }

        /// <summary>
        /// Rows of the year table currently shown; replaced as a whole by each call to
        /// FuelleTabelle.
        /// </summary>
        public ObservableCollection<KapitalberechnungJahr> BerechnungsJahre { get; set; }
        /// <summary>
        /// Builds a fresh row collection and a running total in a new KapitalberechnungJahr via
        /// Add. For example, two years with Einzahlung 1000 and 1500 give a third footer cell
        /// showing 2500 without cents. The footer holds the Σ label and summed Einzahlung,
        /// Kosten_auf_Einzahlung, Zinsen, Kosten_auf_Kapital and Steuern, with empty strings in the
        /// other columns. An empty list yields no rows and a footer built from a
        /// default-constructed sum.
        /// </summary>
        void FuelleTabelle(List<KapitalberechnungJahr> jahre)
        {
            BerechnungsJahre = new ObservableCollection<KapitalberechnungJahr>();
            KapitalberechnungJahr sum = new KapitalberechnungJahr();
            for (int i = 0; i < jahre.Count; i++)
            {
                // Rows receive the result of Clone, while the total is taken from the original
                // entries.
                BerechnungsJahre.Add(jahre[i].Clone());
                sum.Add(jahre[i]);
            }
            FooterText = new List<string>()
            {
                "Σ",
                "",
                sum.Einzahlung.toEuroStringOhneCents(),
                sum.Kosten_auf_Einzahlung.toEuroStringOhneCents(),
                "",
                sum.Zinsen.toEuroStringOhneCents(),
                sum.Kosten_auf_Kapital.toEuroStringOhneCents(),
                sum.Steuern.toEuroStringOhneCents(),
                ""
            };
        }

        /// <summary>
        /// Shows the year table of gross values before tax for calculation 1. FuelleTabelle must
        /// run before the window is created so the table binds to the filled data. The 2 and 3
        /// variants differ only in the calculation they read.
        /// </summary>
        public void RenditeVorSteuern1Action(object parameter)
        {
            FuelleTabelle(Rechner.Berechnung1.Ergebnisse.BruttoanlageVorSteuernJahre);
            RenditerechnerTabelle rt = new RenditerechnerTabelle();
            ChildWindowContent = new ChildWindow(rt, this, this);
        }
        public void RenditeVorSteuern2Action(object parameter)
        {
            FuelleTabelle(Rechner.Berechnung2.Ergebnisse.BruttoanlageVorSteuernJahre);
            RenditerechnerTabelle rt = new RenditerechnerTabelle();
            ChildWindowContent = new ChildWindow(rt, this, this);
        }
        public void RenditeVorSteuern3Action(object parameter)
        {
            FuelleTabelle(Rechner.Berechnung3.Ergebnisse.BruttoanlageVorSteuernJahre);
            RenditerechnerTabelle rt = new RenditerechnerTabelle();
            ChildWindowContent = new ChildWindow(rt, this, this);
        }
        /// <summary>
        /// Same flow as the before-tax tables, but over the after-tax payout year list of the
        /// matching calculation.
        /// </summary>
        public void AuszahlungNachSteuern1Action(object parameter) 
        {
            FuelleTabelle(Rechner.Berechnung1.Ergebnisse.AuszahlungNachSteuernJahre);
            RenditerechnerTabelle rt = new RenditerechnerTabelle();
            ChildWindowContent = new ChildWindow(rt, this, this);
        }
        public void AuszahlungNachSteuern2Action(object parameter)
        {
            FuelleTabelle(Rechner.Berechnung2.Ergebnisse.AuszahlungNachSteuernJahre);
            RenditerechnerTabelle rt = new RenditerechnerTabelle();
            ChildWindowContent = new ChildWindow(rt, this, this);
        }
        public void AuszahlungNachSteuern3Action(object parameter)
        {
            FuelleTabelle(Rechner.Berechnung3.Ergebnisse.AuszahlungNachSteuernJahre);
            RenditerechnerTabelle rt = new RenditerechnerTabelle();
            ChildWindowContent = new ChildWindow(rt, this, this);
        }


        /// <summary>
        /// After confirmation, CopyDetail copies from its first argument into its second, here
        /// calculation 1 into 2 and 3. Calculate then recomputes and notifies. Declining returns
        /// with nothing changed.
        /// </summary>
        public void CopyBerechnung1Action(object parameter)
		{
            if (!MessageBoxHelper.Question("Möchten Sie die Berechnungsdaten jetzt duplizieren?")) return;
			_rechner.CopyDetail(_rechner.Berechnung1, _rechner.Berechnung2);
			_rechner.CopyDetail(_rechner.Berechnung1, _rechner.Berechnung3);
			Calculate();
		}
		/// <summary>
		/// Copies calculation 2 into 1 and 3, then recomputes.
		/// </summary>
		public void CopyBerechnung2Action(object parameter)
		{
            if (!MessageBoxHelper.Question("Möchten Sie die Berechnungsdaten jetzt duplizieren?")) return;
			_rechner.CopyDetail(_rechner.Berechnung2, _rechner.Berechnung1);
			_rechner.CopyDetail(_rechner.Berechnung2, _rechner.Berechnung3);
			Calculate();
		}
		/// <summary>
		/// Copies calculation 3 into 1 and 2, then recomputes.
		/// </summary>
		public void CopyBerechnung3Action(object parameter)
		{
            if (!MessageBoxHelper.Question("Möchten Sie die Berechnungsdaten jetzt duplizieren?")) return;
			_rechner.CopyDetail(_rechner.Berechnung3, _rechner.Berechnung1);
			_rechner.CopyDetail(_rechner.Berechnung3, _rechner.Berechnung2);
			Calculate();
		}


		#endregion Commands

		#region RenditeNachInflation

		public ICommand RenditeNachInflation1 { get; set; }
		public ICommand RenditeNachInflation2 { get; set; }
		public ICommand RenditeNachInflation3 { get; set; }
		/// <summary>
		/// Same table flow, over the inflation-adjusted year list of calculation 1; the 2 and 3
		/// variants read their own calculation.
		/// </summary>
		public void RenditeNachInflation1Action(object parameter)
		{
			FuelleTabelle(Rechner.Berechnung1.Ergebnisse.NachInflationJahre);
			RenditerechnerTabelle rt = new RenditerechnerTabelle();
			ChildWindowContent = new ChildWindow(rt, this, this);
		}
		public void RenditeNachInflation2Action(object parameter)
		{
			FuelleTabelle(Rechner.Berechnung2.Ergebnisse.NachInflationJahre);
			RenditerechnerTabelle rt = new RenditerechnerTabelle();
			ChildWindowContent = new ChildWindow(rt, this, this);
		}
		public void RenditeNachInflation3Action(object parameter)
		{
			FuelleTabelle(Rechner.Berechnung3.Ergebnisse.NachInflationJahre);
			RenditerechnerTabelle rt = new RenditerechnerTabelle();
			ChildWindowContent = new ChildWindow(rt, this, this);
		}
		#endregion RenditeNachInflation

		#region Neue Steuererfassung 28.02.2017

		/// <summary>
		/// Opens the tax entry window over calculation 1's SteuerEingaben and SteuerListe, titled
		/// with the calculation number; the 2 and 3 variants are identical apart from the
		/// calculation used.
		/// </summary>
		void OpenSteuern1Action(object a)
        {
            TabellenRechnerSteuererfassungModel TRSEDataContext = new TabellenRechnerSteuererfassungModel(Rechner.Berechnung1.SteuerEingaben, Rechner.Berechnung1.SteuerListe);
            ChildWindowContent = new ChildWindow(eRechner.Steuerberechnung, TRSEDataContext, this, null, "Steuern, Berechnung 1");
        }
        void OpenSteuern2Action(object a)
        {
            TabellenRechnerSteuererfassungModel TRSEDataContext = new TabellenRechnerSteuererfassungModel(Rechner.Berechnung2.SteuerEingaben, Rechner.Berechnung2.SteuerListe);
            ChildWindowContent = new ChildWindow(eRechner.Steuerberechnung, TRSEDataContext, this, null, "Steuern, Berechnung 2");
        }
        void OpenSteuern3Action(object a)
        {
            TabellenRechnerSteuererfassungModel TRSEDataContext = new TabellenRechnerSteuererfassungModel(Rechner.Berechnung3.SteuerEingaben, Rechner.Berechnung3.SteuerListe);
            ChildWindowContent = new ChildWindow(eRechner.Steuerberechnung, TRSEDataContext, this, null, "Steuern, Berechnung 3");
        }
        
		/// <summary>
		/// Opens the cost input window with this view model as its data context.
		/// </summary>
		void OpenKosteneingabenAction(object a) { ChildWindowContent = new ChildWindow(eRechner.KostenRechner, this, this); }

		/// <summary>
		/// Takes the print object from the global XML data and opens print options for the customer
		/// assignment.
		/// </summary>
		void DruckerAction(object parameter)
		{
			renditerechner_print_object rpo = XmlDataWPF.Instance.XmlData.GetRenditePO();
			ChildWindowContent = new ChildWindow(new PrintOptions_NEU(rpo, eZuordnung.Kunde, true, false), this, "Renditerechner drucken", false, true, true);
		}

		#endregion Neue Steuererfassung 28.02.2017

        /// <summary>
        /// Returns a new chart model on every read; the view picks up new results when Calculate
        /// raises the ChartModel notification. Each calculation gets five columns: payment after
        /// costs, costs, expected payout before tax, payout after tax, and purchasing power after
        /// tax and inflation. The colours repeat in the same order in every group, so one
        /// five-entry legend covers all three. Only the middle column of each group carries a
        /// label, which names the group.
        /// </summary>
        public Steuerelemente.ColumnAreaChartModel ChartModel
        {
            get
            {
                FiPoPen PenBlue = new FiPoPen(Colors.Blue, Colors.Blue, 0.5);
                FiPoPen PenRed = new FiPoPen(Colors.Red, Colors.Red, 0.5);
                FiPoPen PenOrange = new FiPoPen(Colors.Orange, Colors.Orange, 0.5);
                FiPoPen PenGreen = new FiPoPen(Colors.Green, Colors.Green, 0.5);
                FiPoPen PenYellow = new FiPoPen(Colors.Yellow, Colors.Yellow, 0.5);
                
                FiPoFont FontHeader = new FiPoFont("Verdana", 12.0, fpColors.Black, FontWeights.Bold);
                FiPoFont FontXAchse = new FiPoFont("Verdana", 8.0, fpColors.Black, FontWeights.Normal);
                FiPoFont FontYAchse = new FiPoFont("Verdana", 10.0, fpColors.Black, FontWeights.Bold);

                List<ColumnAreaChartItem> Items = new List<ColumnAreaChartItem>();

                // One empty item, added twice below as the spacer between the three groups.
                ColumnAreaChartItem ColumnAreaChartLeer = new ColumnAreaChartItem("", FontXAchse);
                ColumnAreaChartItem ItemChart1 = new ColumnAreaChartItem("", FontXAchse);
                ItemChart1.Add(new ColumnAreaChartData(PenBlue, FontXAchse, Rechner.Berechnung1.Ergebnisse.EingezahlteAnlagesummeNachKosten, Rechner.Berechnung1.Ergebnisse.EingezahlteAnlagesummeNachKosten.toEuroString(eStringFormatZero.KeinZero)));
                ColumnAreaChartItem ItemChart2 = new ColumnAreaChartItem("", FontXAchse);
                ItemChart2.Add(new ColumnAreaChartData(PenRed, FontXAchse, Rechner.Berechnung1.Ergebnisse.SummeKosten, Rechner.Berechnung1.Ergebnisse.SummeKosten.toEuroString(eStringFormatZero.KeinZero)));
                ColumnAreaChartItem ItemChart3 = new ColumnAreaChartItem("Festzins-anlagen", FontXAchse);
                ItemChart3.Add(new ColumnAreaChartData(PenOrange, FontXAchse, Rechner.Berechnung1.ErwarteteAuszahlungVorSteuern, Rechner.Berechnung1.ErwarteteAuszahlungVorSteuern.toEuroString(eStringFormatZero.KeinZero)));
                ColumnAreaChartItem ItemChart4 = new ColumnAreaChartItem("", FontXAchse);
                ItemChart4.Add(new ColumnAreaChartData(PenGreen, FontXAchse, Rechner.Berechnung1.Ergebnisse.Auszahlung_nach_Steuern, Rechner.Berechnung1.Ergebnisse.Auszahlung_nach_Steuern.toEuroString(eStringFormatZero.KeinZero)));
                ColumnAreaChartItem ItemChart5 = new ColumnAreaChartItem("", FontXAchse);
                ItemChart5.Add(new ColumnAreaChartData(PenYellow, FontXAchse, Rechner.Berechnung1.Ergebnisse.Kaufkraft_nach_Steuern_Inflation, Rechner.Berechnung1.Ergebnisse.Kaufkraft_nach_Steuern_Inflation.toEuroString(eStringFormatZero.KeinZero)));

                ColumnAreaChartItem ItemChart6 = new ColumnAreaChartItem("", FontXAchse);
                ItemChart6.Add(new ColumnAreaChartData(PenBlue, FontXAchse, Rechner.Berechnung2.Ergebnisse.EingezahlteAnlagesummeNachKosten, Rechner.Berechnung2.Ergebnisse.EingezahlteAnlagesummeNachKosten.toEuroString(eStringFormatZero.KeinZero)));
                ColumnAreaChartItem ItemChart7 = new ColumnAreaChartItem("", FontXAchse);
                ItemChart7.Add(new ColumnAreaChartData(PenRed, FontXAchse, Rechner.Berechnung2.Ergebnisse.SummeKosten, Rechner.Berechnung2.Ergebnisse.SummeKosten.toEuroString(eStringFormatZero.KeinZero)));
                ColumnAreaChartItem ItemChart8 = new ColumnAreaChartItem("Renten-fonds", FontXAchse);
                ItemChart8.Add(new ColumnAreaChartData(PenOrange, FontXAchse, Rechner.Berechnung2.ErwarteteAuszahlungVorSteuern, Rechner.Berechnung2.ErwarteteAuszahlungVorSteuern.toEuroString(eStringFormatZero.KeinZero)));
                ColumnAreaChartItem ItemChart9 = new ColumnAreaChartItem("", FontXAchse);
                ItemChart9.Add(new ColumnAreaChartData(PenGreen, FontXAchse, Rechner.Berechnung2.Ergebnisse.Auszahlung_nach_Steuern, Rechner.Berechnung2.Ergebnisse.Auszahlung_nach_Steuern.toEuroString(eStringFormatZero.KeinZero)));
                ColumnAreaChartItem ItemChart10 = new ColumnAreaChartItem("", FontXAchse);
                ItemChart10.Add(new ColumnAreaChartData(PenYellow, FontXAchse, Rechner.Berechnung2.Ergebnisse.Kaufkraft_nach_Steuern_Inflation, Rechner.Berechnung2.Ergebnisse.Kaufkraft_nach_Steuern_Inflation.toEuroString(eStringFormatZero.KeinZero)));

                ColumnAreaChartItem ItemChart11 = new ColumnAreaChartItem("", FontXAchse);
                ItemChart11.Add(new ColumnAreaChartData(PenBlue, FontXAchse, Rechner.Berechnung3.Ergebnisse.EingezahlteAnlagesummeNachKosten, Rechner.Berechnung3.Ergebnisse.EingezahlteAnlagesummeNachKosten.toEuroString(eStringFormatZero.KeinZero)));
                ColumnAreaChartItem ItemChart12 = new ColumnAreaChartItem("", FontXAchse);
                ItemChart12.Add(new ColumnAreaChartData(PenRed, FontXAchse, Rechner.Berechnung3.Ergebnisse.SummeKosten, Rechner.Berechnung3.Ergebnisse.SummeKosten.toEuroString(eStringFormatZero.KeinZero)));
                ColumnAreaChartItem ItemChart13 = new ColumnAreaChartItem("Aktien-fonds", FontXAchse);
                ItemChart13.Add(new ColumnAreaChartData(PenOrange, FontXAchse, Rechner.Berechnung3.ErwarteteAuszahlungVorSteuern, Rechner.Berechnung3.ErwarteteAuszahlungVorSteuern.toEuroString(eStringFormatZero.KeinZero)));
                ColumnAreaChartItem ItemChart14 = new ColumnAreaChartItem("", FontXAchse);
                ItemChart14.Add(new ColumnAreaChartData(PenGreen, FontXAchse, Rechner.Berechnung3.Ergebnisse.Auszahlung_nach_Steuern, Rechner.Berechnung3.Ergebnisse.Auszahlung_nach_Steuern.toEuroString(eStringFormatZero.KeinZero)));
                ColumnAreaChartItem ItemChart15 = new ColumnAreaChartItem("", FontXAchse);
                ItemChart15.Add(new ColumnAreaChartData(PenYellow, FontXAchse, Rechner.Berechnung3.Ergebnisse.Kaufkraft_nach_Steuern_Inflation, Rechner.Berechnung3.Ergebnisse.Kaufkraft_nach_Steuern_Inflation.toEuroString(eStringFormatZero.KeinZero)));

                // Column order is fixed: group 1, spacer, group 2, spacer, group 3, giving 17
                // items.
                Items.Add(ItemChart1);
                Items.Add(ItemChart2);
                Items.Add(ItemChart3);
                Items.Add(ItemChart4);
                Items.Add(ItemChart5);
                Items.Add(ColumnAreaChartLeer);
                Items.Add(ItemChart6);
                Items.Add(ItemChart7);
                Items.Add(ItemChart8);
                Items.Add(ItemChart9);
                Items.Add(ItemChart10);
                Items.Add(ColumnAreaChartLeer);
                Items.Add(ItemChart11);
                Items.Add(ItemChart12);
                Items.Add(ItemChart13);
                Items.Add(ItemChart14);
                Items.Add(ItemChart15);

                List<ColumnAreaChartLegend> lists = new List<ColumnAreaChartLegend>();
                // This entry takes its pen from Constants.penBlue, not the local PenBlue, so
                // changing PenBlue alters the columns but not this legend entry.
                lists.Add(new ColumnAreaChartLegend("Einzahlung gesamt", Constants.penBlue));
                lists.Add(new ColumnAreaChartLegend("Kosten", PenRed));
                lists.Add(new ColumnAreaChartLegend("Auszahlung vor Steuern", PenOrange));
                lists.Add(new ColumnAreaChartLegend("Auszahlung nach Steuern", PenGreen));
                lists.Add(new ColumnAreaChartLegend("Kaufkraft nach Steuern + Inflation", PenYellow));

                // "{0:#,0}" formats values without decimals and with group separators; the second
                // format adds a euro sign.
                return new ColumnAreaChartModel(Items, lists, FontHeader, FontXAchse, FontYAchse, "{0:#,0}", "{0:#,0} €", true) { HideColumnText = true };
            }
        }

        /// <summary>
        /// Order matters: the sidebar is checked first, then Berechnen updates the results, and
        /// only then are notifications raised, so the bindings read the new values.
        /// </summary>
        protected override void Calculate()
        {
			Sidebar.CheckFall(XmlDataWPF.Instance.Eingaben.Fall);
			OnPropertyChanged("Sidebar");

			#region Berechnen
			_rechner.Berechnen();
			#endregion Berechnen

			#region PropertyChanged

			OnPropertyChanged("Rechner");
            OnPropertyChanged("ChartModel");

            OnPropertyChanged("Berechnung1");
            OnPropertyChanged("Berechnung2");
            OnPropertyChanged("Berechnung3");

            #endregion PropertyChanged
		}
	}
}
