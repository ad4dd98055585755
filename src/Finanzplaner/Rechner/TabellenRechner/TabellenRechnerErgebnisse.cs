/*
 * Holds what the table calculator shows after a run: one row object per year in Jahre, the label,
 * cost and tax texts of each of the five variant columns, the summary texts and the bar chart.
 * Berechnen and FazitBilden in ErforderlicheEinmalanlage write these members, and
 * TabellenRechnerHilfe.ExcelDatenErzeugen reads Jahre for the export. The setters only store their
 * value and call nothing in ViewModelBase.
 */
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner.TabellenRechner
{
    public sealed class TabellenRechnerErgebnisse : ViewModelBase
    {
        /// <summary>
        /// Jahre and the five details objects start non-null and empty, so the first Berechnen can
        /// fill them without null checks; Diagramm and the text properties stay null until a
        /// calculation runs.
        /// </summary>
        public TabellenRechnerErgebnisse()
        {
            this.Jahre = new List<TabellenRechnerErgebnisseJahr>();

            this.Details1 = new TabellenRechnerErgebnisseDetails();
            this.Details2 = new TabellenRechnerErgebnisseDetails();
            this.Details3 = new TabellenRechnerErgebnisseDetails();
            this.Details4 = new TabellenRechnerErgebnisseDetails();
            this.Details5 = new TabellenRechnerErgebnisseDetails();
        }

        /// <summary>
        /// Replaced by a new chart on every Berechnen rather than updated.
        /// </summary>
        private BarChartDescription _Diagramm;
        public BarChartDescription Diagramm
        {
            get { return _Diagramm; }
            set { _Diagramm = value; }
        }

        private String _BeschriftungBeispiel;
        public String BeschriftungBeispiel
        {
            get { return _BeschriftungBeispiel; }
            set { _BeschriftungBeispiel = value; }
        }

        /// <summary>
        /// Summary sentence for the selected cell, assembled piece by piece in FazitBilden.
        /// </summary>
        private String _Beschreibung;
        public String Beschreibung
        {
            get { return _Beschreibung; }
            set { _Beschreibung = value; }
        }

        private String _BeschreibungSteuern;
        public String BeschreibungSteuern
        {
            get { return _BeschreibungSteuern; }
            set { _BeschreibungSteuern = value; }
        }

        /// <summary>
        /// After FazitBilden it holds either the listed costs with an introduction or a fixed
        /// no-costs sentence.
        /// </summary>
        private String _BechreibungKosten;
        public String BechreibungKosten
        {
            get { return _BechreibungKosten; }
            set { _BechreibungKosten = value; }
        }

        private Double _Wert1;
        public Double Wert1
        {
            get { return _Wert1; }
            set { _Wert1 = value; }
        }

        private Double _Wert2;
        public Double Wert2
        {
            get { return _Wert2; }
            set { _Wert2 = value; }
        }

        private Double _Wert3;
        public Double Wert3
        {
            get { return _Wert3; }
            set { _Wert3 = value; }
        }

        private Double _Wert4;
        public Double Wert4
        {
            get { return _Wert4; }
            set { _Wert4 = value; }
        }

        private Double _Wert5;
        public Double Wert5
        {
            get { return _Wert5; }
            set { _Wert5 = value; }
        }


        /// <summary>
        /// After Berechnen the list holds MaxJahre rows, where index i carries the values for a
        /// term of i + 1 years.
        /// </summary>
        private List<TabellenRechnerErgebnisseJahr> _Jahre;
        public List<TabellenRechnerErgebnisseJahr> Jahre
        {
            get { return _Jahre; }
            set { _Jahre = value; }
        }

        /// <summary>
        /// Details1 to Details5 match the row fields Ergebnis1 to Ergebnis5 and column numbers 1 to
        /// 5 in FazitBilden.
        /// </summary>
        private TabellenRechnerErgebnisseDetails _Details1;
        public TabellenRechnerErgebnisseDetails Details1
        {
            get { return _Details1; }
            set { _Details1 = value; }
        }

        private TabellenRechnerErgebnisseDetails _Details2;
        public TabellenRechnerErgebnisseDetails Details2
        {
            get { return _Details2; }
            set { _Details2 = value; }
        }

        private TabellenRechnerErgebnisseDetails _Details3;
        public TabellenRechnerErgebnisseDetails Details3
        {
            get { return _Details3; }
            set { _Details3 = value; }
        }

        private TabellenRechnerErgebnisseDetails _Details4;
        public TabellenRechnerErgebnisseDetails Details4
        {
            get { return _Details4; }
            set { _Details4 = value; }
        }

        private TabellenRechnerErgebnisseDetails _Details5;
        public TabellenRechnerErgebnisseDetails Details5
        {
            get { return _Details5; }
            set { _Details5 = value; }
        }

        private eVisibility _ZeigeSpalte3;
        public eVisibility ZeigeSpalte3
        {
            get { return _ZeigeSpalte3; }
            set { _ZeigeSpalte3 = value; }
        }

        private eVisibility _ZeigeSpalte4;
        public eVisibility ZeigeSpalte4
        {
            get { return _ZeigeSpalte4; }
            set { _ZeigeSpalte4 = value; }
        }

        private eVisibility _ZeigeSpalte5;
        public eVisibility ZeigeSpalte5
        {
            get { return _ZeigeSpalte5; }
            set { _ZeigeSpalte5 = value; }
        }

        /// <summary>
        /// Fixed disclaimer, rebuilt on each read, with its three sentences separated by CR LF line
        /// breaks.
        /// </summary>
        public string WichtigerHinweis
        {
            get
            {
                return
                    "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen." + "\r\n" +
                    "Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Für Renditeangaben wird daher keine Gewähr übernommen." + "\r\n" +
                    "Es erfolgt keine steuerliche Beratung. Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater.";
            }
        }
    }
}
