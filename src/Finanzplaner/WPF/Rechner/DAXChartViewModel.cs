/*
 * Supplies the bindable state behind the DAX chart view. It wraps one DaxChart calculator whose
 * inputs come from the shared XmlDataWPF store, and it calculates once at construction and again
 * through the Calculate override. On each read it turns the calculator's result series into newly
 * built line-chart models. Dates picked on a chart or on the two range sliders flow back into
 * Eingaben.von and Eingaben.bis; the slider properties convert between those dates and a month
 * count, Year*12 + Month-1. Commands open child windows for selection, range presets and printing,
 * or reset the inputs after a confirmation.
 */
using System;
using System.Windows.Input;
using System.Windows.Threading;
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Steuerelemente;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Controls;

namespace Finanzplaner.WPF.Rechner
{
	//044 ViewModel erstellen
	internal sealed class DAXChartViewModel : ViewModelBaseGUIRechentool 
	{
		/// <summary>
		/// Eingaben, Calculate and every chart getter dereference _rechner, so it must be set
		/// before any of them runs.
		/// </summary>
		private DaxChart _rechner;
		internal DAXChartViewModel()
		{
			Name = "DAX, REX, Gold";
			ShowSOS = true;
			Rechner = new DaxChart();
			// The calculator works on the shared store's DaxChartRechner inputs instead of a new
			// inputs object.
			Rechner.Eingaben = XmlDataWPF.Instance.Eingaben.DaxChartRechner;
			// Eingaben reads Rechner.Eingaben, so this call must come after the two lines above.
			AddEventHandler(Eingaben);

			Drucker = new DelegateCommand(DruckerAction);
			Zeitraum = new DelegateCommand(ZeitraumAction);
			ShowDaxVorgabeCommand = new DelegateCommand(ShowDaxVorgabeCommandAction);
            ClearEingaben = new DelegateCommand(ClearEingabenAction);
            Auswahl = new DelegateCommand(AuswahlAction);

			//064 Einstellungen fuer die Auswertungstabellen (Rows, Columns)
			ShowHCharts = true;
			ShowUmlaufR = true;
            ShowCostAverage = true;
            // The first calculation runs here so that Ergebnisse is filled before the view binds
            // to the chart models.
            Calculate();
        }

        /// <summary>
        /// True only in the Standard edition; any other edition value gives false.
        /// </summary>
        public bool IsStdLocked
        {
            get
            {
                if(Registrierung.FPVersionStatic == eFPVersion.Standard)
                {
                    return true;
                }
                return false;
            }


        }

        /// <summary>
        /// The reverse sense of IsStdLocked: false only in the Professional edition and true for
        /// every other value.
        /// </summary>
        public bool IsProLocked
        {
            get
            {
                if(Registrierung.FPVersionStatic == eFPVersion.Professional)
                {
                    return false;
                }
                return true;
            }


        }



        public DaxChartEingaben Eingaben
        {
            get { return _rechner.Eingaben; }
        }
        public ICommand Auswahl { get; set; }
        /// <summary>
        /// Shows DaxAuswahl in a ChildWindow by handing it to ChildWindowContent, with this view
        /// model passed as both further constructor arguments.
        /// </summary>
        public void AuswahlAction(object parameter)
        {
            ChildWindow c = new ChildWindow(new DaxAuswahl(), this, this);
			ChildWindowContent = c;
		}
        public ICommand ClearEingaben { get; set; }
        public void ClearEingabenAction(object parameter)
        {
            // The inputs are reset only when the user confirms; this method doesn't recalculate
            // afterwards.
            if (MessageBoxHelper.Question("Sollen die Eingaben zurückgesetzt werden?"))
            {
                _rechner.Eingaben.ClearEingaben();
            }
		}

		// 044 Override Berechnen
		protected override void Calculate()
		{
			// The stopwatch is created inactive, and its Start calls name the two phases:
			// calculating and raising change notices.
			var watch = new MultiStopWatch("") { IsActive = false };
			watch.Start("Rechnen");
			_rechner.Berechnen();

			watch.Start("Update");
			// The change notices make bindings re-read Rechner, the comparison chart and both
			// slider positions. The slider getters then re-derive their date values from the new
			// inputs.
			OnPropertyChanged("Rechner");
			OnPropertyChanged("BerechnungChartModel");
			OnPropertyChanged("AnlageVonSliderValue");
			OnPropertyChanged("AnlageBisSliderValue");
			watch.Stop();
		}

		public ICommand ShowDaxVorgabeCommand { get; set; }
        private void ShowDaxVorgabeCommandAction(object parameter)
        {
            DaxVorgabeView vorgabe = new DaxVorgabeView();
            ChildWindow c = new ChildWindow(vorgabe, this, this);
            c.SetToRightTopDouble = 10;
            c.lblTitel.Text = "Zeitraum vorbelegen";
			ChildWindowContent = c;
		}

		public ICommand Zeitraum { get; set; }
		private void ZeitraumAction(object parameter)
		{
			// Passes the total months of the current period and the chosen preset to the
			// calculator; no Calculate call follows in this method.
			_rechner.BerechneZeitraum(_rechner.Eingaben.Zeitraum.MonateGesamt, _rechner.Eingaben.ZeitraumVorgabe);

		}



		public DaxChart Rechner
		{
			get { return _rechner; }
			set { _rechner = value; }
		}

		//106 Drucken
		private void DruckerAction(object parameter)
        {
			// Opens the print options for the DAX layout, taken from the shared XML data and
			// assigned to the customer, in a child window created with close set to false.
			PrintOptions_NEU pdfpage = new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetDAXPO(), eZuordnung.Kunde, true, false);
			ChildWindowContent = new ChildWindow(pdfpage, this, "DAX-Chart drucken", close: false);
		}

		//Chart
		public LineAreaChartModel DAXLineChartModel
        {
            get
            {
                // Each read builds a new model from the DAX series and caches nothing, so the
                // handler attached below belongs only to that model.
                var m = Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnisse.DiagrammDAX, new Chart2GUIHelperOptions { });
                m.TooltipFormat = "{0:#,0} Punkte";
                m.DaxBindingString = "DAX";
                // When a range is picked on the DAX chart, the handler writes both dates into the
                // inputs and copies the visibility flag onto DaxData. The two values and the
                // alternate flag are ignored.
                m.onDaxChangeValue += (date1, date2, val1, val2, isVisible, alternate) => 
                { 
                    Rechner.Eingaben.von = date1;
                    Rechner.Eingaben.bis = date2;
                    Rechner.DaxData.IsVisible = isVisible;
                };
                m.DaxToolTips = new System.Collections.Generic.List<DaxToolTip>();
				// Adds one tooltip per DAX event, in list order, each with its title, description,
				// date, and Y then X offset.
				for (int i=0;i<Rechner.DaxData.Ereignisse.Count;i++)
                {
                    m.DaxToolTips.Add(new DaxToolTip(Rechner.DaxData.Ereignisse[i].Titel, Rechner.DaxData.Ereignisse[i].Beschreibung, Rechner.DaxData.Ereignisse[i].Datum, Rechner.DaxData.Ereignisse[i].OffsetY, Rechner.DaxData.Ereignisse[i].OffsetX));

                }
				return m;
            }
		}

        public LineAreaChartModel GoldLineChartModel
        {
            get
            {
                // The gold and index charts follow the DAX pattern without tooltips: their
                // handlers only copy the chosen range into von and bis.
                var m = Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnisse.DiagrammGold, new Chart2GUIHelperOptions { });
                m.TooltipFormat = "{0:N2} Euro";
                m.DaxBindingString = "Gold";
				m.onDaxChangeValue += (date1, date2, val1, val2, isVisible, alternate) =>
				{
					Rechner.Eingaben.von = date1;
					Rechner.Eingaben.bis = date2;
				};
                return m;
            }
		}

        public LineAreaChartModel SP500LineChartModel
        {
            get
            {
                var m = Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnisse.DiagrammSP500, new Chart2GUIHelperOptions { });
                m.TooltipFormat = "{0:#,0} Punkte";
                m.DaxBindingString = "SP500";
				m.onDaxChangeValue += (date1, date2, val1, val2, isVisible, alternate) =>
				{
					Rechner.Eingaben.von = date1;
					Rechner.Eingaben.bis = date2;
				};
				return m;
            }
        }

        public LineAreaChartModel REXLineChartModel
        {
            get
            {
                var m = Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnisse.DiagrammREX, new Chart2GUIHelperOptions { });
                m.TooltipFormat = "{0:#,0} Punkte";
                m.DaxBindingString = "REX";
				m.onDaxChangeValue += (date1, date2, val1, val2, isVisible, alternate) =>
				{
					Rechner.Eingaben.von = date1;
					Rechner.Eingaben.bis = date2;
				};
				return m;
            }
        }

        public LineAreaChartModel EUROSTOXXLineChartModel
        {
            get
            {
                var m = Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnisse.DiagrammEUROSTOXX, new Chart2GUIHelperOptions { });
                m.TooltipFormat = "{0:#,0} Punkte";
                m.DaxBindingString = "EUROSTOXX50";
				m.onDaxChangeValue += (date1, date2, val1, val2, isVisible, alternate) =>
				{
					Rechner.Eingaben.von = date1;
					Rechner.Eingaben.bis = date2;
				};
				return m;
            }
        }

        public LineAreaChartModel DowJonesLineChartModel
        {
            get
            {
                var m = Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnisse.DiagrammDowJones, new Chart2GUIHelperOptions { });
                m.TooltipFormat = "{0:#,0} Punkte";
                m.DaxBindingString = "DowJones";
				m.onDaxChangeValue += (date1, date2, val1, val2, isVisible, alternate) =>
				{
					Rechner.Eingaben.von = date1;
					Rechner.Eingaben.bis = date2;
				};
				return m;
            }
        }

        public LineAreaChartModel BerechnungChartModel
        {
            get
            {
                // The comparison chart hides the day in its dates and attaches no range handler,
                // so it shows results without changing the inputs.
                var m = Chart2GUIHelper.GetLineChartModel(_rechner.Ergebnisse.DiagrammVergleich, new Chart2GUIHelperOptions { });
                m.HideDayInDate = true;
                m.TooltipFormat = "{0:N2} Euro";
                

                return m;
            }
        }

        private int _AnlageVonSliderValue;
        public int AnlageVonSliderValue
        {
            get
            {

                // The getter always recomputes from Eingaben.von rather than returning the field.
                // For example, year 2000, month 3 gives 2000*12 + 2 = 24002. Setting the date
                // property to the first of that month can then write that date back into von.
                _AnlageVonSliderValue = GetIntFromDate(_rechner.Eingaben.von);
                AnlageVonSliderDateValue = GetDateFromInt(_AnlageVonSliderValue);
                OnPropertyChanged("AnlageVonSliderDateValue");
                return _AnlageVonSliderValue;

            }
            set
            {
                _AnlageVonSliderValue = value;
                // A slider value of 0 falls back to the month of the current von date instead of
                // being turned into year 0, which the DateTime constructor rejects.
                if (_AnlageVonSliderValue == 0)
                {
                    _AnlageVonSliderValue = GetIntFromDate(_rechner.Eingaben.von);
                }
                AnlageVonSliderDateValue = GetDateFromInt(_AnlageVonSliderValue);
                OnPropertyChanged("AnlageVonSliderValue");
            }
        }

        private int _AnlageBisSliderValue;
        public int AnlageBisSliderValue
        {
            get
            {

                // Works the same way as the start slider, on Eingaben.bis.
                _AnlageBisSliderValue = GetIntFromDate(_rechner.Eingaben.bis);
                AnlageBisSliderDateValue = GetDateFromInt(_AnlageBisSliderValue);
                OnPropertyChanged("AnlageBisSliderDateValue");
                return _AnlageBisSliderValue;
            }
            set
            {
                _AnlageBisSliderValue = value;
                // The same 0 fallback as the start slider, using the current bis date.
                if (_AnlageBisSliderValue == 0)
                {
                    _AnlageBisSliderValue = GetIntFromDate(_rechner.Eingaben.bis);
                }
                AnlageBisSliderDateValue = GetDateFromInt(_AnlageBisSliderValue);
                OnPropertyChanged("AnlageBisSliderValue");
            }
        }

        /// <summary>
        /// Reverses GetIntFromDate: 24002 / 12 = 2000 and 24002 % 12 + 1 = 3 give the first of
        /// month 3 in year 2000. The day is always 1, and a value below 12 yields year 0, for which
        /// the DateTime constructor throws.
        /// </summary>
        private DateTime GetDateFromInt(int doub)
        {
            var year = Convert.ToInt32(doub / 12);
            var month = Convert.ToInt32((((doub % 12) + 1)));
            return new DateTime(year, month, 1);
        }


        /// <summary>
        /// Counts months from year 0 with January as 0, so neighbouring months differ by exactly 1
        /// and the slider moves in whole months.
        /// </summary>
        private int GetIntFromDate(DateTime dt)
        {
            return ((dt.Year * 12) + (dt.Month - 1));
        }

        private DateTime _AnlageVonSliderDateValue = new DateTime(1, 1, 1);
        public DateTime AnlageVonSliderDateValue
        {
            get
            {
                return _AnlageVonSliderDateValue;
            }
            set
            {
                // Only a changed date is written to von and announced, so repeated reads of the
                // slider getter don't keep raising notices.
                if (_AnlageVonSliderDateValue != value)
                {
                    _AnlageVonSliderDateValue = value;
                    Rechner.Eingaben.von = value;
                    OnPropertyChanged("AnlageVonSliderDateValue");
                }
            }
        }


        private DateTime _AnlageBisSliderDateValue = new DateTime(1, 1, 1);
        public DateTime AnlageBisSliderDateValue
        {
            get
            {
                return _AnlageBisSliderDateValue;
            }
            set
            {
                // Same rule as the start date: only a change reaches Eingaben.bis.
                if (_AnlageBisSliderDateValue != value)
                {
                    _AnlageBisSliderDateValue = value;
                    Rechner.Eingaben.bis = value;
                    OnPropertyChanged("AnlageBisSliderDateValue");
                }
            }
        }



        private int _VonMaximum;
        public int VonMaximum
        {
            get
            {
                // Computed once from the last gold data point and cached, with 0 meaning not yet
                // computed; _GoldDaten must hold at least one entry. Here the count is Year*12 +
                // Month, with no 1 subtracted.
                if (_VonMaximum == 0)
                {
                    _VonMaximum = _rechner._GoldDaten[_rechner._GoldDaten.Count - 1].Date.Year * 12 + _rechner._GoldDaten[_rechner._GoldDaten.Count - 1].Date.Month;
                }
                return _VonMaximum;
            }
            set
            {
                _VonMaximum = value;
            }
        }

        private int _VonMinimum;
        public int VonMinimum
        {
            get
            {
                if (_VonMinimum == 0)
                {
                    // The lower bound comes from the first gold data point, counted the same way
                    // as GetIntFromDate, and is cached after the first read.
                    _VonMinimum = _rechner._GoldDaten[0].Date.Year * 12 + _rechner._GoldDaten[0].Date.Month - 1;
                }
                return _VonMinimum;
            }
            set
            {
                _VonMinimum = value;
            }
        }

        /// <summary>
        /// A fixed date that isn't derived from _GoldDaten; there is no setter.
        /// </summary>
        private DateTime _VonMinimunDate = new DateTime(1979, 12, 1);
        public DateTime VonMinimunDate
        {
            get
            {
                return _VonMinimunDate;
            }
        }
        
        
        private int _BisMaximum;
        public int BisMaximum
        {
            get
            {
                if (_BisMaximum == 0)
                {
                    // The upper bound for the end slider is the month count of the last gold data
                    // point, in GetIntFromDate form.
                    _BisMaximum = _rechner._GoldDaten[_rechner._GoldDaten.Count - 1].Date.Year * 12 + _rechner._GoldDaten[_rechner._GoldDaten.Count - 1].Date.Month - 1;
                }
                return _BisMaximum;
            }
            set
            {
                _BisMaximum = value;
            }
        }

        private int _BisMinimum;
        public int BisMinimum
        {
            get
            {
                if (_BisMinimum == 0)
                {
                    // The same value as VonMinimum, cached in its own field.
                    _BisMinimum = _rechner._GoldDaten[0].Date.Year * 12 + _rechner._GoldDaten[0].Date.Month - 1;
                }
                return _BisMinimum;
            }
            set
            {
                _BisMinimum = value;
            }
        }

    }
}
