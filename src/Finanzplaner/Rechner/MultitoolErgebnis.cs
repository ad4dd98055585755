/*
 * Carries a calculation result to the view: two texts, visibility flags for extra calculation
 * sections, a bar chart description and a list of yearly comparison rows. Through ViewModelBase,
 * the two section flags and both texts raise OnPropertyChanged with their own property name when
 * set to a new value. The chart, the list and ZeigeVergleich are plain properties that send no
 * notification, so the view sees changes to them only if it reads them again.
 */
namespace Finanzplaner.Rechner
{
    using Finanzplaner.Allgemein.Charts;
    using Finanzplaner.ViewModel;
    using System.Collections.Generic;

    public sealed class MultitoolErgebnis : ViewModelBase
    {
        /// <summary>
        /// Both extra calculation sections start hidden until a caller sets them.
        /// </summary>
        private eVisibility _zeigeBerechnungV2 = eVisibility.Collapsed;
        private eVisibility _zeigeBerechnungV3 = eVisibility.Collapsed;
        private string _berechnungstext = string.Empty;
        private string _fazit = string.Empty;

        public MultitoolErgebnis()
        {
            // 100 is only the starting capacity; the list starts empty and grows past 100 as
            // needed.
            Vergleich = new List<MultitoolErgebnisVergleich>(100);
        }

        public BarChartDescription ChartVergleich { get; set; }
        public List<MultitoolErgebnisVergleich> Vergleich { get; set; }
        public eVisibility ZeigeVergleich { get; set; }

        public eVisibility ZeigeBerechnungV2
        {
            get => _zeigeBerechnungV2;
            set
            {
                // Notifies only on a real change, so assigning the current value again raises no
                // event.
                if (value != _zeigeBerechnungV2)
                {
                    _zeigeBerechnungV2 = value;
                    OnPropertyChanged("ZeigeBerechnungV2");
                }
            }
        }

        public eVisibility ZeigeBerechnungV3
        {
            get => _zeigeBerechnungV3;
            set
            {
                if (value != _zeigeBerechnungV3)
                {
                    _zeigeBerechnungV3 = value;
                    OnPropertyChanged("ZeigeBerechnungV3");
                }
            }
        }

        public string BerechnungsText
        {
            get => _berechnungstext;
            set
            {
                // String != compares content, so assigning an equal string raises no event.
                if (value != _berechnungstext)
                {
                    _berechnungstext = value;
                    OnPropertyChanged("BerechnungsText");
                }
            }
        }

        public string Fazit
        {
            get => _fazit;
            set
            {
                if (value != _fazit)
                {
                    _fazit = value;
                    OnPropertyChanged("Fazit");
                }
            }
        }
    }

    /// <summary>
    /// One row of Vergleich: a year with three numbers side by side.
    /// </summary>
    public sealed class MultitoolErgebnisVergleich
    {
        public MultitoolErgebnisVergleich()
        {
        }

        public int Jahr { get; set; }
        public double Wert1 { get; set; }
        public double Wert2 { get; set; }
        public double Wert3 { get; set; }
    }
}
