/*
 * Stores one person's inputs to the accident-pension calculator as bindable properties: two
 * numeric investment parameters, free notes, a Gliedertaxe, and two parallel proposal blocks for
 * occupational and leisure accidents. Each setter stores the new value and raises
 * OnPropertyChanged only when the value differs. The notification passes a string literal, so
 * renaming a property also means editing that literal by hand. Reference-typed inputs are compared
 * with ReferenceEquals, so assigning a distinct but equal object still replaces the stored one and
 * notifies.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Eingaben des Unfallrenten-Rechners einer Person: Rendite und Einmalkosten der
    /// Kapitalanlage der Invaliditätsleistung, die Gliedertaxe und je ein Vorschlag für Berufs- und
    /// Freizeitunfälle (verbesserte Gliedertaxe, Invaliditätsgrad, Tarif mit Progression).
    /// </summary>
    public sealed class UnfallrentenRechnerEingaben : ViewModelBase
    {
        /// <summary>
        /// Plain doubles start at 0, and the class sets no range, so any value is stored as given,
        /// including a negative one.
        /// </summary>
        private double _RenditeKapital;
        [XMLParser(0, 1, "")]
        public double RenditeKapital
        {
            get { return _RenditeKapital; }
            // Because NaN != NaN is true, assigning NaN always raises the notification, even when
            // NaN is already stored.
            set { if (value != _RenditeKapital) { _RenditeKapital = value; OnPropertyChanged("RenditeKapital"); } }
        }

        private double _Einmalkosten;
        [XMLParser(0, 1, "")]
        public double Einmalkosten
        {
            get { return _Einmalkosten; }
            set { if (value != _Einmalkosten) { _Einmalkosten = value; OnPropertyChanged("Einmalkosten"); } }
        }

        /// <summary>
        /// Notizen starts empty rather than null, but the setter still accepts null; string !=
        /// compares by content, not by reference.
        /// </summary>
        private string _Notizen = string.Empty;
        [XMLParser(0, 1, "")]
        public string Notizen
        {
            get { return _Notizen; }
            set { if (value != _Notizen) { _Notizen = value; OnPropertyChanged("Notizen"); } }
        }

        private Gliedertaxe _Gliedertaxe = new Gliedertaxe();
        [XMLParser(0, 1, "")]
        public Gliedertaxe Gliedertaxe
        {
            get { return _Gliedertaxe; }
            // Identity decides here, not content: a new Gliedertaxe with the same entries still
            // replaces the stored one and triggers a notification.
            set { if (!ReferenceEquals(value, _Gliedertaxe)) { _Gliedertaxe = value; OnPropertyChanged("Gliedertaxe"); } }
        }

        private bool _VorschlagBerufsunfallVerbesserteGliedertaxe;
        [XMLParser(0, 1, "")]
        public bool VorschlagBerufsunfallVerbesserteGliedertaxe
        {
            get { return _VorschlagBerufsunfallVerbesserteGliedertaxe; }
            set { if (value != _VorschlagBerufsunfallVerbesserteGliedertaxe) { _VorschlagBerufsunfallVerbesserteGliedertaxe = value; OnPropertyChanged("VorschlagBerufsunfallVerbesserteGliedertaxe"); } }
        }

        private double _VorschlagBerufsunfallInvaliditaetsgrad;
        [XMLParser(0, 1, "")]
        public double VorschlagBerufsunfallInvaliditaetsgrad
        {
            get { return _VorschlagBerufsunfallInvaliditaetsgrad; }
            set { if (value != _VorschlagBerufsunfallInvaliditaetsgrad) { _VorschlagBerufsunfallInvaliditaetsgrad = value; OnPropertyChanged("VorschlagBerufsunfallInvaliditaetsgrad"); } }
        }

        /// <summary>
        /// The occupational and leisure proposals each own a separate UnfallTarifEingaben, so
        /// editing one tariff never changes the other.
        /// </summary>
        private UnfallTarifEingaben _VorschlagBerufsunfallTarif = new UnfallTarifEingaben();
        [XMLParser(0, 1, "")]
        public UnfallTarifEingaben VorschlagBerufsunfallTarif
        {
            get { return _VorschlagBerufsunfallTarif; }
            set { if (!ReferenceEquals(value, _VorschlagBerufsunfallTarif)) { _VorschlagBerufsunfallTarif = value; OnPropertyChanged("VorschlagBerufsunfallTarif"); } }
        }

        private bool _VorschlagFreizeitunfallVerbesserteGliedertaxe;
        [XMLParser(0, 1, "")]
        public bool VorschlagFreizeitunfallVerbesserteGliedertaxe
        {
            get { return _VorschlagFreizeitunfallVerbesserteGliedertaxe; }
            set { if (value != _VorschlagFreizeitunfallVerbesserteGliedertaxe) { _VorschlagFreizeitunfallVerbesserteGliedertaxe = value; OnPropertyChanged("VorschlagFreizeitunfallVerbesserteGliedertaxe"); } }
        }

        private double _VorschlagFreizeitunfallInvaliditaetsgrad;
        [XMLParser(0, 1, "")]
        public double VorschlagFreizeitunfallInvaliditaetsgrad
        {
            get { return _VorschlagFreizeitunfallInvaliditaetsgrad; }
            set { if (value != _VorschlagFreizeitunfallInvaliditaetsgrad) { _VorschlagFreizeitunfallInvaliditaetsgrad = value; OnPropertyChanged("VorschlagFreizeitunfallInvaliditaetsgrad"); } }
        }

        private UnfallTarifEingaben _VorschlagFreizeitunfallTarif = new UnfallTarifEingaben();
        [XMLParser(0, 1, "")]
        public UnfallTarifEingaben VorschlagFreizeitunfallTarif
        {
            get { return _VorschlagFreizeitunfallTarif; }
            set { if (!ReferenceEquals(value, _VorschlagFreizeitunfallTarif)) { _VorschlagFreizeitunfallTarif = value; OnPropertyChanged("VorschlagFreizeitunfallTarif"); } }
        }
    }
}
