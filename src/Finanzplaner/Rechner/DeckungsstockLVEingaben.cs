/*
 * Holds the inputs of the Deckungsstock LV calculator: the insurers' asset split, an own split,
 * and whether the own split is shown. Both splits are set through setters that move the
 * PropertyChanged subscription from the old object to the new one. A change inside either split is
 * then raised again on this object under the inner property's name. The constructor and DeepCopy
 * assign through these setters, so the subscription exists from the start and on every copy.
 */
using System.ComponentModel;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Eingaben des Rechners "Deckungsstock LV": die Anlageverteilung der Lebensversicherer und,
    /// wahlweise, eine eigene Anlageverteilung zum Vergleich.
    /// </summary>
    public sealed class DeckungsstockLVEingaben : ViewModelBase
    {
        private LVCheckEingabenAnlageverteilung _Anlageverteilung;
        private LVCheckEingabenAnlageverteilung _EigeneAnlageverteilung;
        private bool _ZeigeEigeneAnlageverteilung;

        public DeckungsstockLVEingaben()
        {
            Anlageverteilung = new LVCheckEingabenAnlageverteilung();
            EigeneAnlageverteilung = new LVCheckEingabenAnlageverteilung();
        }

        [XMLParser(0, 1, "")]
        public LVCheckEingabenAnlageverteilung Anlageverteilung
        {
            get { return _Anlageverteilung; }
            set
            {
                if (value != _Anlageverteilung)
                {
                    // Detaching from the old object keeps a replaced split from still raising
                    // changes here. The equality check above skips this when the same object is
                    // assigned again.
                    if (_Anlageverteilung != null) _Anlageverteilung.PropertyChanged -= TeilPropertyChanged;
                    _Anlageverteilung = value;
                    if (value != null) value.PropertyChanged += TeilPropertyChanged;
                    OnPropertyChanged("Anlageverteilung");
                }
            }
        }

        [XMLParser(0, 1, "")]
        public bool ZeigeEigeneAnlageverteilung
        {
            get { return _ZeigeEigeneAnlageverteilung; }
            set { if (value != _ZeigeEigeneAnlageverteilung) { _ZeigeEigeneAnlageverteilung = value; OnPropertyChanged("ZeigeEigeneAnlageverteilung"); } }
        }

        [XMLParser(0, 1, "")]
        public LVCheckEingabenAnlageverteilung EigeneAnlageverteilung
        {
            get { return _EigeneAnlageverteilung; }
            set
            {
                if (value != _EigeneAnlageverteilung)
                {
                    if (_EigeneAnlageverteilung != null) _EigeneAnlageverteilung.PropertyChanged -= TeilPropertyChanged;
                    _EigeneAnlageverteilung = value;
                    if (value != null) value.PropertyChanged += TeilPropertyChanged;
                    OnPropertyChanged("EigeneAnlageverteilung");
                }
            }
        }

        /// <summary>Setzt die eigene Anlageverteilung zurück und blendet sie aus.</summary>
        public void Clear()
        {
            ZeigeEigeneAnlageverteilung = false;
            // Only the own split is reset, and the insurers' split stays as it is.
            // EigeneAnlageverteilung must not be null here.
            EigeneAnlageverteilung.Clear();
        }

        public DeckungsstockLVEingaben DeepCopy()
        {
            return new DeckungsstockLVEingaben
            {
                Anlageverteilung = Anlageverteilung.DeepCopy(),
                EigeneAnlageverteilung = EigeneAnlageverteilung.DeepCopy(),
                ZeigeEigeneAnlageverteilung = ZeigeEigeneAnlageverteilung
            };
        }

        private void TeilPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The inner name is passed on unchanged, so listeners cannot tell which of the two
            // splits changed.
            OnPropertyChanged(e.PropertyName);
        }
    }
}
