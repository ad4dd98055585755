/*
 * Carries the Förderanalyse inputs as bindable state. The two scalar values raise PropertyChanged
 * only on a real change. The five product rows are auto-properties that each start as their own
 * new FoerderAnaylseRechnereingabenDetails and raise no notification when replaced. DeepCopy
 * builds a fully separate instance, so a copied set of inputs can be edited without touching its
 * source.
 */
#region


using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

#endregion

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Inputs of the Förderanalyse: an additional net contribution and one detail row per product
    /// (BasisRente, DV, Riester, LV, Auszahlplan). Options keeps one instance as defaults
    /// (FoerderanalyseVorgaben) that StandardwerteHelper copies into a case.
    /// </summary>
    public sealed class FoerderAnalyseRechnerEingaben : ViewModelBase, IDeepCopy<FoerderAnalyseRechnerEingaben>
    {
        #region Variablen

        private double _zusaetzlicherNettobeitrag;

        private bool _analyseTabelleExpanded;

        #endregion

        #region Eigenschaften

        [XMLParser()]
        public double ZusaetzlicherNettobeitrag
        {
            get
            {
                return _zusaetzlicherNettobeitrag;
            }
            set
            {
                // An equal value returns early so no notification fires; because double == treats
                // NaN as unequal to itself, setting NaN always notifies.
                if (_zusaetzlicherNettobeitrag == value)
                {
                    return;
                }

                _zusaetzlicherNettobeitrag = value;

                OnPropertyChanged(nameof(this.ZusaetzlicherNettobeitrag));
            }
        }

        [XMLParser()]
        public bool AnalyseTabelleExpanded
        {
            get
            {
                return _analyseTabelleExpanded;
            }
            set
            {
                if (_analyseTabelleExpanded == value)
                {
                    return;
                }

                _analyseTabelleExpanded = value;

                OnPropertyChanged(nameof(this.AnalyseTabelleExpanded));
            }
        }

        /// <summary>
        /// Each row starts non-null; assigning a new row raises no PropertyChanged, unlike the two
        /// properties above.
        /// </summary>
        [XMLParser()]
        public FoerderAnaylseRechnereingabenDetails BasisRente { get; set; } = new FoerderAnaylseRechnereingabenDetails();

        [XMLParser()]
        public FoerderAnaylseRechnereingabenDetails DV { get; set; } = new FoerderAnaylseRechnereingabenDetails();

        [XMLParser()]
        public FoerderAnaylseRechnereingabenDetails Riester { get; set; } = new FoerderAnaylseRechnereingabenDetails();

        [XMLParser()]
        public FoerderAnaylseRechnereingabenDetails LV { get; set; } = new FoerderAnaylseRechnereingabenDetails();

        [XMLParser()]
        public FoerderAnaylseRechnereingabenDetails Auszahlplan { get; set; } = new FoerderAnaylseRechnereingabenDetails();

        #endregion

        #region Member-Methoden

        public FoerderAnalyseRechnerEingaben DeepCopy()
        {
            FoerderAnalyseRechnerEingaben temp = new FoerderAnalyseRechnerEingaben();

            // Writes the backing fields directly, so building the copy raises no PropertyChanged.
            temp._zusaetzlicherNettobeitrag = this._zusaetzlicherNettobeitrag;
            temp._analyseTabelleExpanded = this._analyseTabelleExpanded;
            // Each row is copied through its own DeepCopy, so source and copy hold different row
            // objects; a row that was set to null throws here.
            temp.BasisRente = this.BasisRente.DeepCopy();
            temp.DV = this.DV.DeepCopy();
            temp.Riester = this.Riester.DeepCopy();
            temp.LV = this.LV.DeepCopy();
            temp.Auszahlplan = this.Auszahlplan.DeepCopy();

            return temp;
        }

        #endregion
    }
}
