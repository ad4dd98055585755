/*
 * Holds the inputs of one variant of the guarantee simulation as bindable properties. Each setter
 * stores its value and raises a change notification. DeepCopy returns a duplicate of the variant.
 * Every field is a string, int or double, so the field-by-field copy shares no mutable input value
 * between the original and its duplicate.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One variant of the guarantee simulation: contributions, period, the risk-free rate that
    /// finances the guarantee, the return of the free investment and the guarantee level.
    /// </summary>
    public sealed class GarantieSimulationEingabenBerechnung : ViewModelBase
    {
        private string _beschreibung;
        [XMLParser(0, 1)]
        public string Beschreibung
        {
            get => _beschreibung;
            // No comparison with the old value is made, so a notification is raised even when the
            // same value is assigned again; every property below behaves the same way.
            set
            {
                _beschreibung = value;
                OnPropertyChanged();
            }
        }

        private int _anlagedauer;
        [XMLParser(0, 1)]
        public int Anlagedauer
        {
            get => _anlagedauer;
            set
            {
                _anlagedauer = value;
                OnPropertyChanged();
            }
        }

        private double _sparbeitrag;
        [XMLParser(0, 1)]
        public double Sparbeitrag
        {
            get => _sparbeitrag;
            set
            {
                _sparbeitrag = value;
                OnPropertyChanged();
            }
        }

        private double _einmalanlage;
        [XMLParser(0, 1)]
        public double Einmalanlage
        {
            get => _einmalanlage;
            set
            {
                _einmalanlage = value;
                OnPropertyChanged();
            }
        }

        private double _garantiezinssatz;
        [XMLParser(0, 1)]
        public double Garantiezinssatz
        {
            get => _garantiezinssatz;
            set
            {
                _garantiezinssatz = value;
                OnPropertyChanged();
            }
        }

        private double _renditeFreieAnlage;
        [XMLParser(0, 1)]
        public double RenditeFreieAnlage
        {
            get => _renditeFreieAnlage;
            set
            {
                _renditeFreieAnlage = value;
                OnPropertyChanged();
            }
        }

        private double _garantieniveau;
        [XMLParser(0, 1)]
        public double Garantieniveau
        {
            get => _garantieniveau;
            set
            {
                _garantieniveau = value;
                OnPropertyChanged();
            }
        }

        public GarantieSimulationEingabenBerechnung DeepCopy()
        {
            // MemberwiseClone copies each field as is, so any handler references kept in
            // base-class fields would be shared with the original; ClearEventHandlers is applied
            // to the copy before it is handed out.
            var kopie = (GarantieSimulationEingabenBerechnung)MemberwiseClone();
            kopie.ClearEventHandlers();
            return kopie;
        }
    }
}
