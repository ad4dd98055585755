/*
 * Holds the inputs for one investment in the capital-gains-tax calculator as a view model whose
 * properties notify listeners on change. Every setter stores a new value and raises
 * PropertyChanged with the property's name only when the value differs from the stored one.
 * DeepCopy produces an independent object with its own cost structure and no subscribers carried
 * over. Clear returns every input to zero through the same setters, so bound views see each reset.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Vorgaben einer Anlage im Abgeltungsteuer-Rechner (Fondsanlage oder Fondspolice): Beiträge,
    /// Rendite und Kosten.
    /// </summary>
    public sealed class AGStVorgaben : ViewModelBase
    {
        /// <summary>
        /// Backing fields are written only by the setters, by Clear through them, and by DeepCopy
        /// for _Kosten, so a change made anywhere else would skip the notification.
        /// </summary>
        private double _Sparrate;
        private double _Einmalanlage;
        private double _Rendite;
        private double _Vermittlungskosten;
        private double _Ausgabekosten;
        private double _Verwaltungskosten;
        private double _FixKosten;
        private double _AbschlussKosten;
        private int _DauerAbschlussKosten;
        private double _TER;
        private double _SonstigeKosten;
        private double _Verwaltungsgebuehren;
        private double _HonorarEinmalig;
        private double _HonorarWiederkehrend;
        private double _HonorarAufKapitalExtern;
        /// <summary>
        /// The cost structure exists from construction, so a fresh instance can be copied by
        /// DeepCopy, which calls DeepCopy on this field.
        /// </summary>
        private KostenRechnerEingabenKostenstruktur _Kosten = new KostenRechnerEingabenKostenstruktur();

        /// <summary>Sparrate je Monat.</summary>
        [XMLParser(0, 1, "")]
        public double Sparrate
        {
            get { return _Sparrate; }
            // The inequality check keeps repeated assignments silent. Example: setting Sparrate to
            // 100 twice raises one notification, and setting it back to 0 raises a second.
            set { if (value != _Sparrate) { _Sparrate = value; OnPropertyChanged("Sparrate"); } }
        }

        /// <summary>Einmalanlage zu Beginn.</summary>
        [XMLParser(0, 1, "")]
        public double Einmalanlage
        {
            get { return _Einmalanlage; }
            set { if (value != _Einmalanlage) { _Einmalanlage = value; OnPropertyChanged("Einmalanlage"); } }
        }

        /// <summary>Rendite vor Kosten in Prozent p. a..</summary>
        [XMLParser(0, 1, "")]
        public double Rendite
        {
            get { return _Rendite; }
            set { if (value != _Rendite) { _Rendite = value; OnPropertyChanged("Rendite"); } }
        }

        /// <summary>Vermittlungskosten in Prozent der Beiträge.</summary>
        [XMLParser(0, 1, "")]
        public double Vermittlungskosten
        {
            get { return _Vermittlungskosten; }
            set { if (value != _Vermittlungskosten) { _Vermittlungskosten = value; OnPropertyChanged("Vermittlungskosten"); } }
        }

        /// <summary>Ausgabeaufschlag in Prozent der Beiträge.</summary>
        [XMLParser(0, 1, "")]
        public double Ausgabekosten
        {
            get { return _Ausgabekosten; }
            set { if (value != _Ausgabekosten) { _Ausgabekosten = value; OnPropertyChanged("Ausgabekosten"); } }
        }

        /// <summary>Verwaltungskosten in Prozent der Beiträge.</summary>
        [XMLParser(0, 1, "")]
        public double Verwaltungskosten
        {
            get { return _Verwaltungskosten; }
            set { if (value != _Verwaltungskosten) { _Verwaltungskosten = value; OnPropertyChanged("Verwaltungskosten"); } }
        }

        /// <summary>Feste Kosten in Euro p. a..</summary>
        [XMLParser(0, 1, "")]
        public double FixKosten
        {
            get { return _FixKosten; }
            set { if (value != _FixKosten) { _FixKosten = value; OnPropertyChanged("FixKosten"); } }
        }

        /// <summary>Abschlusskosten in Prozent der Beitragssumme.</summary>
        [XMLParser(0, 1, "")]
        public double AbschlussKosten
        {
            get { return _AbschlussKosten; }
            set { if (value != _AbschlussKosten) { _AbschlussKosten = value; OnPropertyChanged("AbschlussKosten"); } }
        }

        /// <summary>Jahre, über die die Abschlusskosten verteilt werden.</summary>
        [XMLParser(0, 1, "")]
        public int DauerAbschlussKosten
        {
            get { return _DauerAbschlussKosten; }
            // The same pattern on an int field, so only a different whole number of years
            // notifies.
            set { if (value != _DauerAbschlussKosten) { _DauerAbschlussKosten = value; OnPropertyChanged("DauerAbschlussKosten"); } }
        }

        /// <summary>Laufende Fondskosten (Total Expense Ratio) in Prozent p. a..</summary>
        [XMLParser(0, 1, "")]
        public double TER
        {
            get { return _TER; }
            set { if (value != _TER) { _TER = value; OnPropertyChanged("TER"); } }
        }

        /// <summary>Sonstige Kosten in Prozent p. a. des Kapitals.</summary>
        [XMLParser(0, 1, "")]
        public double SonstigeKosten
        {
            get { return _SonstigeKosten; }
            set { if (value != _SonstigeKosten) { _SonstigeKosten = value; OnPropertyChanged("SonstigeKosten"); } }
        }

        /// <summary>Verwaltungsgebühren in Euro p. a..</summary>
        [XMLParser(0, 1, "")]
        public double Verwaltungsgebuehren
        {
            get { return _Verwaltungsgebuehren; }
            set { if (value != _Verwaltungsgebuehren) { _Verwaltungsgebuehren = value; OnPropertyChanged("Verwaltungsgebuehren"); } }
        }

        /// <summary>Einmaliges Honorar in Euro.</summary>
        [XMLParser(0, 1, "")]
        public double HonorarEinmalig
        {
            get { return _HonorarEinmalig; }
            set { if (value != _HonorarEinmalig) { _HonorarEinmalig = value; OnPropertyChanged("HonorarEinmalig"); } }
        }

        /// <summary>Wiederkehrendes Honorar in Euro p. a..</summary>
        [XMLParser(0, 1, "")]
        public double HonorarWiederkehrend
        {
            get { return _HonorarWiederkehrend; }
            set { if (value != _HonorarWiederkehrend) { _HonorarWiederkehrend = value; OnPropertyChanged("HonorarWiederkehrend"); } }
        }

        /// <summary>Externes Honorar in Prozent p. a. des Kapitals.</summary>
        [XMLParser(0, 1, "")]
        public double HonorarAufKapitalExtern
        {
            get { return _HonorarAufKapitalExtern; }
            set { if (value != _HonorarAufKapitalExtern) { _HonorarAufKapitalExtern = value; OnPropertyChanged("HonorarAufKapitalExtern"); } }
        }

        /// <summary>Weitere Kosten in der Struktur des Kostenrechners.</summary>
        [XMLParser(0, 1, "")]
        public KostenRechnerEingabenKostenstruktur Kosten
        {
            get { return _Kosten; }
            // Only assigning a different structure notifies here. Changes made inside the current
            // structure do not pass through this setter and raise no Kosten notification from this
            // object.
            set { if (value != _Kosten) { _Kosten = value; OnPropertyChanged("Kosten"); } }
        }

        /// <summary>Kopie mit eigener Kostenstruktur, ohne die Empfänger des Originals.</summary>
        public AGStVorgaben DeepCopy()
        {
            // MemberwiseClone copies every field, including the reference to the cost structure,
            // so the copy would still share it without the step below.
            AGStVorgaben kopie = (AGStVorgaben)MemberwiseClone();
            // The copy starts with no subscribers, so changing it does not notify listeners of the
            // original.
            kopie.ClearEventHandlers();
            // Assigned to the field rather than the property, so the copy gains its own structure
            // without raising a notification. Without this line, editing costs on one object would
            // change the other.
            kopie._Kosten = _Kosten.DeepCopy();
            return kopie;
        }

        /// <summary>Setzt Beiträge, Rendite und alle Kosten auf 0.</summary>
        public void Clear()
        {
            // Each reset goes through its setter, so every field that was non-zero raises its own
            // notification, while fields already at zero stay silent.
            Sparrate = 0;
            Einmalanlage = 0;
            Rendite = 0;
            Vermittlungskosten = 0;
            Ausgabekosten = 0;
            Verwaltungskosten = 0;
            FixKosten = 0;
            AbschlussKosten = 0;
            DauerAbschlussKosten = 0;
            TER = 0;
            SonstigeKosten = 0;
            Verwaltungsgebuehren = 0;
            HonorarEinmalig = 0;
            HonorarWiederkehrend = 0;
            HonorarAufKapitalExtern = 0;
            // A new structure replaces the old one instead of being emptied, so code still holding
            // the old reference keeps its values, and the Kosten notification is raised when the
            // new object differs from the stored one.
            Kosten = new KostenRechnerEingabenKostenstruktur();
        }
    }
}
