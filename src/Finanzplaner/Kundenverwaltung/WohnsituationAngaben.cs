/*
 * Holds a customer's wish for home ownership: whether property is wanted, by when, and at what
 * value. It also holds a separate results object whose visibility flags decide which parts of the
 * input view are shown. The EigentumGewuenscht setter is the one place here that reaches into
 * Ergebnisse, switching ZeigeZielImmobilieVorgaben between Visible and Collapsed. Because that
 * setter dereferences Ergebnisse, the constructor must create Ergebnisse before the setter can
 * run.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;

namespace Finanzplaner.Kundenverwaltung
{
    public sealed class WohnsituationAngaben : ViewModelBase
    {
        bool _EigentumGewuenscht;
        /// <summary>
        /// DateTime.MinValue serves as the value for no target date, and Clear restores it.
        /// </summary>
        DateTime _Zielzeitpunkt = DateTime.MinValue;
        double _WertDerZielimmobilie;
        WohnsituationAngabenErgebnisse _Ergebnisse;

        public WohnsituationAngabenErgebnisse Ergebnisse { get => _Ergebnisse; set => _Ergebnisse = value; }

        #region Konstruktoren
        public WohnsituationAngaben()
        {
            Ergebnisse = new WohnsituationAngabenErgebnisse();
        }
        #endregion Konstruktoren

        public void Clear()
        {
            // Writes the backing fields directly, so no PropertyChanged events are raised and the
            // flags in Ergebnisse keep their current values.
            _EigentumGewuenscht = false;
            _Zielzeitpunkt = DateTime.MinValue;
            _WertDerZielimmobilie = 0;
        }


        #region Eigenschaften
        [XMLParser()]
        public bool EigentumGewuenscht
        {
            get => _EigentumGewuenscht;

            set
            {
                if (value != _EigentumGewuenscht)
                {
                    _EigentumGewuenscht = value;
                    // Only a real change reaches this point, so turning the wish on shows the
                    // target-property inputs and turning it off collapses them. For example, false
                    // to true sets Visible, while true to true does nothing.
                    if (value) Ergebnisse.ZeigeZielImmobilieVorgaben = eVisibility.Visible;
                    else Ergebnisse.ZeigeZielImmobilieVorgaben = eVisibility.Collapsed;
                    OnPropertyChanged(nameof(EigentumGewuenscht));
                }
            }
        }
        [XMLParser()]
        public DateTime Zielzeitpunkt
        {
            get => _Zielzeitpunkt;
            set
            {
                if (value != _Zielzeitpunkt)
                {
                    _Zielzeitpunkt = value;
                    OnPropertyChanged(nameof(Zielzeitpunkt));
                }
            }
        }
        [XMLParser()]
        public double WertDerZielimmobilie
        {
            get => _WertDerZielimmobilie;
            set
            {
                // Negative values are clamped to zero before the comparison. Setting -5000
                // therefore stores 0 and raises a notification only if the old value was not
                // already 0.
                if (value < 0) value = 0;
                if (value != _WertDerZielimmobilie)
                {
                    _WertDerZielimmobilie = value;
                    OnPropertyChanged(nameof(WertDerZielimmobilie));
                }
            }
        }
        #endregion Eigenschaften
        public WohnsituationAngaben DeepCopy()
        {
            // Goes through the setters, so when EigentumGewuenscht is true the copy also sets the
            // visibility flag on its own Ergebnisse. The copy gets the fresh results object
            // created by its constructor rather than sharing this one.
            return new WohnsituationAngaben()
            {
                EigentumGewuenscht = this._EigentumGewuenscht,
                Zielzeitpunkt = this._Zielzeitpunkt,
                WertDerZielimmobilie = this._WertDerZielimmobilie,
            };
        }
    }
    public sealed class WohnsituationAngabenErgebnisse : ViewModelBase
    {
        AlterErgebnis _DauerBisErwerb;
        /// <summary>
        /// All visibility flags start as Collapsed, so their sections stay hidden until something
        /// sets them.
        /// </summary>
        eVisibility _ZeigeEigentumsangaben = eVisibility.Collapsed;
        eVisibility _ZeigeWohnflaecheMietwohnung = eVisibility.Collapsed;
        eVisibility _ZeigeFrageEigentumgewuenscht = eVisibility.Collapsed;
        eVisibility _ZeigeZielImmobilieVorgaben = eVisibility.Collapsed;
        eVisibility _ZeigeWertdesHausrats = eVisibility.Collapsed;

        public AlterErgebnis DauerBisErwerb
        {
            get => _DauerBisErwerb;
            set
            {
                if (value != _DauerBisErwerb)
                {
                    _DauerBisErwerb = value;
                    OnPropertyChanged(nameof(DauerBisErwerb));
                }
            }
        }

        public eVisibility ZeigeEigentumsangaben { get => _ZeigeEigentumsangaben; set { if (value != _ZeigeEigentumsangaben) { _ZeigeEigentumsangaben = value; OnPropertyChanged(nameof(ZeigeEigentumsangaben)); } } }
        public eVisibility ZeigeWohnflaecheMietwohnung { get => _ZeigeWohnflaecheMietwohnung; set { if (value != _ZeigeWohnflaecheMietwohnung) { _ZeigeWohnflaecheMietwohnung = value; OnPropertyChanged(nameof(ZeigeWohnflaecheMietwohnung)); } } }
        public eVisibility ZeigeFrageEigentumgewuenscht { get => _ZeigeFrageEigentumgewuenscht; set { if (value != _ZeigeFrageEigentumgewuenscht) { _ZeigeFrageEigentumgewuenscht = value; OnPropertyChanged(nameof(ZeigeFrageEigentumgewuenscht)); } } }
        public eVisibility ZeigeZielImmobilieVorgaben { get => _ZeigeZielImmobilieVorgaben; set { if (value != _ZeigeZielImmobilieVorgaben) { _ZeigeZielImmobilieVorgaben = value; OnPropertyChanged(nameof(ZeigeZielImmobilieVorgaben)); } } }
        public eVisibility ZeigeWertdesHausrats { get => _ZeigeWertdesHausrats; set => _ZeigeWertdesHausrats = value; }
        #region Konstruktoren
        public WohnsituationAngabenErgebnisse()
        {
            // DauerBisErwerb starts as a fresh AlterErgebnis, so readers never see null there
            // after construction.
            DauerBisErwerb = new AlterErgebnis();
        }
        #endregion Konstruktoren

    }
}
