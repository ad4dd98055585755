/*
 * Holds the user inputs for the asset-structure analysis as a change-notifying view model: notes,
 * the budget year, and total and new debt, each with an interest rate. The total debt starts from
 * a figure derived for the current year, while the two reset methods restore fixed defaults
 * through the setters.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Bundeshalt;
using Finanzplaner.ViewModel;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.VSA
{
    public sealed class VSAEingaben : ViewModelBase
    {
        private string notizen = string.Empty;

        private eJahr jahrAusgabenstruktur = eJahr.Jahr2022;

        private double staatsverschuldung = 1920.0;

        private double zinssatz = 2.5;

        private double neuverschuldung = 40.0;

        private double zinssatzNeuverschuldung = 2.5;

        public VSAEingaben()
        {
            // Writes the field directly, so no change notification is raised. The yearly figure is
            // scaled by 0.001 and rounded to one decimal.
            this.staatsverschuldung = Math.Round(Rechengroessen.Staatsverschuldung(DateTime.Today.Year) * 0.001, 1);
        }

        public void ResetStaatsverschuldung()
        {
            // Resets to the fixed default, not to the figure computed in the constructor; going
            // through the setters raises notifications.
            this.Staatsverschuldung = 1920.0;
            this.Zinssatz = 2.5;
        }

        public void ResetAusgabenstruktur()
        {
            this.Neuverschuldung = 40.0;
            this.ZinssatzNeuverschuldung = 2.5;
        }

        public VSAEingaben DeepCopy()
        {
            // MemberwiseClone also copies the event delegate fields, so the handler calls that
            // follow act on the copy only.
            var vSAEingaben = (VSAEingaben)MemberwiseClone();
            vSAEingaben.ClearEventHandlers();
            vSAEingaben.RemoveEventHandlers();
            return vSAEingaben;
        }

        /// <summary>
        /// Only Notizen and JahrAusgabenstruktur carry the XMLParser attribute.
        /// </summary>
        [XMLParser(0, XMLVariables.Count.One, "")]
        public string Notizen
        {
            get => notizen;
            set
            {
                // Setters notify only when the value actually changes.
                if (value != notizen)
                {
                    notizen = value;
                    OnPropertyChanged("Notizen");
                }
            }
        }

        [XMLParser(0, XMLVariables.Count.One, "")]
        public eJahr JahrAusgabenstruktur
        {
            get => jahrAusgabenstruktur;
            set
            {
                if (value != jahrAusgabenstruktur)
                {
                    jahrAusgabenstruktur = value;
                    OnPropertyChanged("JahrAusgabenstruktur");
                }
            }
        }

        public double Staatsverschuldung
        {
            get => staatsverschuldung;
            set
            {
                if (value != staatsverschuldung)
                {
                    staatsverschuldung = value;
                    OnPropertyChanged("Staatsverschuldung");
                }
            }
        }

        public double Zinssatz
        {
            get => zinssatz;
            set
            {
                // CheckMinMax receives the value by ref with the bound 100 before the comparison,
                // so the stored value is what that call leaves.
                MinMaxHelper.CheckMinMax(ref value, 100.0);
                if (value != zinssatz)
                {
                    zinssatz = value;
                    OnPropertyChanged("Zinssatz");
                }
            }
        }

        public double Neuverschuldung
        {
            get => neuverschuldung;
            set
            {
                if (value != neuverschuldung)
                {
                    neuverschuldung = value;
                    OnPropertyChanged("Neuverschuldung");
                }
            }
        }

        public double ZinssatzNeuverschuldung
        {
            get => zinssatzNeuverschuldung;
            set
            {
                MinMaxHelper.CheckMinMax(ref value, 100.0);
                if (value != zinssatzNeuverschuldung)
                {
                    zinssatzNeuverschuldung = value;
                    OnPropertyChanged("ZinssatzNeuverschuldung");
                }
            }
        }
    }
}
