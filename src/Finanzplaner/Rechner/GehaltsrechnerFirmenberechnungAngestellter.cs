using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Angestellter der Firmenberechnung des Gehaltsrechners: sein eigener Datensatz (eine
    /// geladene .fppx-Datei), die Person darin (Kunde oder Partner) und seine beiden Rechner.
    /// </summary>
    public sealed class GehaltsrechnerFirmenberechnungAngestellter : ViewModelBase
    {
        private bool _aktiv = true;

        public GehaltsrechnerFirmenberechnungAngestellter(XmlData data, eZuordnung zuordnung)
        {
            Data = data;
            Zuordnung = zuordnung;
            Fall fall = data.Eingaben.Fall;
            Rechner = new GehaltsrechnerKomplett(fall)
            {
                Eingabe = data.Eingaben.Gehaltsrechner,
                Zuordnung = zuordnung
            };
            RechnerAG = new GehaltsrechnerAG(fall)
            {
                Eingaben = fall.EingabenFirmenberechnung
            };
        }

        public XmlData Data { get; }

        public eZuordnung Zuordnung { get; }

        /// <summary>Die berechnete Person: der Kunde oder der Partner des Datensatzes.</summary>
        public Erwachsener Person => Zuordnung == eZuordnung.Partner ? Data.Eingaben.Fall.Partner : Data.Eingaben.Fall.Kunde;

        public GehaltsrechnerKomplett Rechner { get; }

        public GehaltsrechnerAG RechnerAG { get; }

        /// <summary>Nur aktive Angestellte zählen zu den Summen der Firma.</summary>
        public bool Aktiv
        {
            get => _aktiv;
            set
            {
                if (value == _aktiv)
                    return;
                _aktiv = value;
                OnPropertyChanged(nameof(Aktiv));
            }
        }

        /// <summary>
        /// Meldet nach einer Berechnung alle Werte der Zeile neu, damit die Tabelle der Firma die
        /// Ergebnisse des Angestellten zeigt.
        /// </summary>
        public void UpdateErgebnisse()
        {
            OnPropertyChanged(string.Empty);
        }
    }
}
