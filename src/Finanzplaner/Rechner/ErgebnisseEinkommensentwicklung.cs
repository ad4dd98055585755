/*
 * Holds the displayed results of the income-development calculation: a container for the working
 * phase, the retirement phase, the overall total and the bar chart, plus a value object for each
 * phase. The calculator calls SetzeWerte on each value object. SetzeWerte rounds the gross, tax
 * and social-insurance totals, derives net income and percentage shares, and raises change
 * notifications for the bound view. The tax and insurance breakdowns are plain properties set
 * afterward and read by the two tooltip properties. Both classes offer DeepCopy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.ViewModel;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Groups the three phase results and the chart. The constructor creates all three phase
    /// objects, so they are non-null right after construction, while Diagramm starts as null until
    /// a calculation assigns it.
    /// </summary>
    public sealed class ErgebnisseEinkommensentwicklung : ViewModelBase, IDeepCopy<ErgebnisseEinkommensentwicklung>
    {
        private ErgebnisseEinkommensentwicklungD _erwerbsphase;
        private ErgebnisseEinkommensentwicklungD _ruhestandsphase;
        private ErgebnisseEinkommensentwicklungD _summe;
        private BarChartDescription _diagramm;

        public ErgebnisseEinkommensentwicklung()
        {
            Erwerbsphase = new ErgebnisseEinkommensentwicklungD();
            Ruhestandsphase = new ErgebnisseEinkommensentwicklungD();
            Summe = new ErgebnisseEinkommensentwicklungD();
        }


        /// <summary>
        /// Plain properties without change notification; replacing a whole phase object raises no
        /// PropertyChanged.
        /// </summary>
        public ErgebnisseEinkommensentwicklungD Erwerbsphase { get => _erwerbsphase; set => _erwerbsphase = value; }
        public ErgebnisseEinkommensentwicklungD Ruhestandsphase { get => _ruhestandsphase; set => _ruhestandsphase = value; }
        public ErgebnisseEinkommensentwicklungD Summe { get => _summe; set => _summe = value; }

        public BarChartDescription Diagramm { get => _diagramm; set => _diagramm = value; }


        /// <summary>
        /// Copies the three phase objects through their own DeepCopy. Diagramm is not copied, so
        /// the copy's Diagramm is null.
        /// </summary>
        public ErgebnisseEinkommensentwicklung DeepCopy()
        {
            ErgebnisseEinkommensentwicklung kopie = new ErgebnisseEinkommensentwicklung();
            kopie.Erwerbsphase = Erwerbsphase.DeepCopy();
            kopie.Ruhestandsphase = Ruhestandsphase.DeepCopy();
            kopie.Summe = Summe.DeepCopy();
            return kopie;
        }
    }

    /// <summary>
    /// Values for one phase: rounded totals, their percentage shares of gross, a label, and an
    /// unrounded tax and insurance breakdown used by the tooltips.
    /// </summary>
    public sealed class ErgebnisseEinkommensentwicklungD : ViewModelBase, IDeepCopy<ErgebnisseEinkommensentwicklungD>
    {
        /// <summary>
        /// Totals in euros and their percentage shares (the fields ending in P), all written by
        /// SetzeWerte.
        /// </summary>
        private double _summeBrutto = 0;
        private double _summeBruttoP = 0;
        private double _summeSteuern = 0;
        private double _summeSteuernP = 0;
        private double _summeSV = 0;
        private double _summeSVP = 0;
        private double _summeNetto = 0;
        private double _summeNettoP = 0;
        private string _beschriftungSumme = "";

        /// <summary>
        /// Breakdown amounts without change notification; SetzeWerte does not touch them.
        /// </summary>
        private double _summeRentenversicherung = 0.0;
        private double _summeArbeitslosenversicherung = 0.0;
        private double _summePflegeversicherung = 0.0;
        private double _summeKrankenversicherung = 0.0;
        private double _summeEinkommensteuer = 0.0;
        private double _summeKirchensteuer = 0.0;
        private double _summeSoli = 0.0;


        public ErgebnisseEinkommensentwicklungD()
        {

        }

        /// <summary>
        /// Setzt alle Werte. Die Nettoeinnahmen, sowie alle Prozentangaben werden daraus generiert
        /// </summary>
        public void SetzeWerte(double summebrutto, double summest, double summesv, string beschriftung)
        {
            // Rounds each total to whole euros before deriving the net amount, so the net amount
            // is the difference of the rounded values. For example, 50000.4, 8000.3 and 10000.2
            // become 50000, 8000 and 10000, giving a net amount of 32000.
            SummeBrutto = Math.Round(summebrutto, 0);
            SummeSteuern = Math.Round(summest, 0);
            SummeSV = Math.Round(summesv, 0);
            SummeNetto = SummeBrutto - SummeSteuern - SummeSV;

            BeschriftungSumme = beschriftung;

            // Percentages refer to gross. With zero gross the division is skipped: SummeBruttoP is
            // set to 100 and every other share to 0.
            if (SummeBrutto != 0)
            {
                SummeBruttoP = 100.0;
                // Example: brutto 50000, taxes 8000 and SV 10000 give 16 % and 20 %, and then a
                // net share of 64 %.
                SummeSteuernP = Math.Round(SummeSteuern / SummeBrutto * 100.0, 2);
                SummeSVP = Math.Round(SummeSV / SummeBrutto * 100.0, 2);
                // The net share is 100 minus the already rounded tax and SV shares, not SummeNetto
                // divided by gross, so the three shares add up to 100 at two decimals.
                SummeNettoP = Math.Round(100.0 - SummeSteuernP - SummeSVP, 2);
            }
            else
            {
                SummeBruttoP = 100.0;
                SummeSteuernP = 0.0;
                SummeSVP = 0.0;
                SummeNettoP = 0.0;
            }
        }


        /// <summary>Brutto Summe</summary>
        public double SummeBrutto
        {
            get => _summeBrutto;
            set
            {
                // Each notifying setter compares exactly and raises OnPropertyChanged only on an
                // actual change, so repeating SetzeWerte with equal results sends no
                // notifications.
                if (_summeBrutto != value)
                {
                    _summeBrutto = value;
                    OnPropertyChanged(nameof(SummeBrutto));
                }
            }
        }

        /// <summary>Brutto Summe Prozent</summary>
        public double SummeBruttoP
        {
            get => _summeBruttoP;
            set
            {
                if (value != _summeBruttoP)
                {
                    _summeBruttoP = value;
                    OnPropertyChanged(nameof(SummeBruttoP));
                }
            }
        }

        /// <summary>Steuern Summe</summary>
        public double SummeSteuern
        {
            get => _summeSteuern;
            set
            {
                if (value != _summeSteuern)
                {
                    _summeSteuern = value;
                    OnPropertyChanged(nameof(SummeSteuern));
                }
            }
        }

        /// <summary>Steuern Summe Prozent</summary>
        public double SummeSteuernP
        {
            get => _summeSteuernP;
            set
            {
                if (value != _summeSteuernP)
                {
                    _summeSteuernP = value;
                    OnPropertyChanged(nameof(SummeSteuernP));
                }
            }
        }

        /// <summary>SV Summe</summary>
        public double SummeSV
        {
            get => _summeSV;
            set
            {
                if (value != _summeSV)
                {
                    _summeSV = value;
                    OnPropertyChanged(nameof(SummeSV));
                }
            }
        }

        /// <summary>SV Summe Prozent</summary>
        public double SummeSVP
        {
            get => _summeSVP;
            set
            {
                if (value != _summeSVP)
                {
                    _summeSVP = value;
                    OnPropertyChanged(nameof(SummeSVP));
                }
            }
        }

        /// <summary>Netto Summe</summary>
        public double SummeNetto
        {
            get => _summeNetto;
            set
            {
                if (value != _summeNetto)
                {
                    _summeNetto = value;
                    OnPropertyChanged(nameof(SummeNetto));
                }
            }
        }

        /// <summary>Netto Summe Prozent</summary>
        public double SummeNettoP
        {
            get => _summeNettoP;
            set
            {
                if (value != _summeNettoP)
                {
                    _summeNettoP = value;
                    OnPropertyChanged(nameof(SummeNettoP));
                }
            }
        }

        /// <summary>Summen Beschriftung</summary>
        public string BeschriftungSumme
        {
            get => _beschriftungSumme;
            set
            {
                if (_beschriftungSumme != value)
                {
                    _beschriftungSumme = value;
                    OnPropertyChanged(nameof(BeschriftungSumme));
                }
            }
        }


        /// <summary>
        /// Plain properties without notification; the calculator sets them after SetzeWerte, and
        /// only for the working phase.
        /// </summary>
        public double SummeRentenversicherung { get => _summeRentenversicherung; set => _summeRentenversicherung = value; }
        public double SummeArbeitslosenversicherung { get => _summeArbeitslosenversicherung; set => _summeArbeitslosenversicherung = value; }
        public double SummePflegeversicherung { get => _summePflegeversicherung; set => _summePflegeversicherung = value; }
        public double SummeKrankenversicherung { get => _summeKrankenversicherung; set => _summeKrankenversicherung = value; }
        /// <summary>
        /// Der reine ESt-Betrag ohne Soli und KISt
        /// </summary>
        public double SummeEinkommensteuer { get => _summeEinkommensteuer; set => _summeEinkommensteuer = value; }
        /// <summary>
        /// KiSt-Betrag
        /// </summary>
        public double SummeKirchensteuer { get => _summeKirchensteuer; set => _summeKirchensteuer = value; }
        /// <summary>
        /// Soli-Betrag
        /// </summary>
        public double SummeSoli { get => _summeSoli; set => _summeSoli = value; }

        /// <summary>
        /// Tooltipp für die einzelnen SV-Beiträge
        /// </summary>
        public string TooltipSozialabgaben
        {
            get
            {
                // Starts with the rounded SummeSV line and adds one line per positive component.
                // The components are unrounded, so they may not sum exactly to the total shown.
                // Zero or negative components are left out.
                List<string> liste = new List<string>();
                liste.Add("Summe Sozialabgaben: " + SummeSV.toEuroString());

                if (SummeRentenversicherung > 0)
                {
                    liste.Add("davon Rentenversicherung: " + SummeRentenversicherung.toEuroString());
                }
                if (SummeArbeitslosenversicherung > 0)
                {
                    liste.Add("davon Arbeitslosenversicherung: " + SummeArbeitslosenversicherung.toEuroString());
                }
                if (SummeKrankenversicherung > 0)
                {
                    liste.Add("davon Krankenversicherung: " + SummeKrankenversicherung.toEuroString());
                }
                if (SummePflegeversicherung > 0)
                {
                    liste.Add("davon Pfegeversicherung: " + SummePflegeversicherung.toEuroString());
                }
                // Joined with \r\n, so there is no trailing line break; a phase with no breakdown
                // yields just the total line.
                return String.Join("\r\n", liste);
            }
        }

        /// <summary>
        /// Tooltipp für die einzelnen ESt-Beiträge
        /// </summary>
        public string TooltipSummeSteuern
        {
            get
            {
                // Same pattern for taxes: the SummeSteuern total line first, then the positive
                // ESt, Soli and KiSt parts.
                List<string> liste = new List<string>();
                liste.Add("Summe Steuern: " + SummeSteuern.toEuroString());

                if (SummeEinkommensteuer > 0)
                {
                    liste.Add("davon Einkommensteuer: " + SummeEinkommensteuer.toEuroString());
                }
                if (SummeSoli > 0)
                {
                    liste.Add("davon Solidaritätszuschlag: " + SummeSoli.toEuroString());
                }
                if (SummeKirchensteuer > 0)
                {
                    liste.Add("davon Kirchensteuer: " + SummeKirchensteuer.toEuroString());
                }

                return String.Join("\r\n", liste);
            }
        }


        /// <summary>
        /// Copies the backing fields directly, so the copy raises no PropertyChanged. The seven
        /// breakdown fields are not copied and stay 0.0 in the copy, so its tooltips show only the
        /// total lines.
        /// </summary>
        public ErgebnisseEinkommensentwicklungD DeepCopy()
        {

            ErgebnisseEinkommensentwicklungD kopie = new ErgebnisseEinkommensentwicklungD();
            kopie._summeBrutto = _summeBrutto;
            kopie._summeBruttoP = _summeBruttoP;
            kopie._summeNetto = _summeNetto;
            kopie._summeNettoP = _summeNettoP;
            kopie._summeSV = _summeSV;
            kopie._summeSVP = _summeSVP;
            kopie._summeSteuern = _summeSteuern;
            kopie._summeSteuernP = _summeSteuernP;
            kopie._beschriftungSumme = _beschriftungSumme;
            return kopie;
        }
    }
}
