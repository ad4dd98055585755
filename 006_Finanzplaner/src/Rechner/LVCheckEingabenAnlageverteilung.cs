using System.ComponentModel;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Verteilung der Kapitalanlagen auf fünf Anlageklassen (Renten, Aktien, Beteiligungen,
    /// Immobilien, Sonstige) zu einem Jahr. Änderungen einer Klasse werden unter ihrem
    /// Eigenschaftsnamen weitergemeldet.
    /// </summary>
    public sealed class LVCheckEingabenAnlageverteilung : ViewModelBase
    {
        private string _Jahr = string.Empty;

        public LVCheckEingabenAnlageverteilung()
        {
            Renten = Beobachte(new LVCheckEingabenAnlageklasse("Renten"));
            Aktien = Beobachte(new LVCheckEingabenAnlageklasse("Aktien"));
            Beteiligungen = Beobachte(new LVCheckEingabenAnlageklasse("Beteiligungen"));
            Immobilien = Beobachte(new LVCheckEingabenAnlageklasse("Immobilien"));
            Sonstige = Beobachte(new LVCheckEingabenAnlageklasse("Sonstige"));
        }

        /// <summary>Jahr, zu dem die Verteilung gilt.</summary>
        [XMLParser(0, 1, "")]
        public string Jahr
        {
            get { return _Jahr; }
            set { if (value != _Jahr) { _Jahr = value ?? string.Empty; OnPropertyChanged("Jahr"); } }
        }

        [XMLParser(0, 1, "")] public LVCheckEingabenAnlageklasse Renten { get; set; }
        [XMLParser(0, 1, "")] public LVCheckEingabenAnlageklasse Aktien { get; set; }
        [XMLParser(0, 1, "")] public LVCheckEingabenAnlageklasse Beteiligungen { get; set; }
        [XMLParser(0, 1, "")] public LVCheckEingabenAnlageklasse Immobilien { get; set; }
        [XMLParser(0, 1, "")] public LVCheckEingabenAnlageklasse Sonstige { get; set; }

        /// <summary>Summe der Anteile in Prozent.</summary>
        public double Summe
        {
            get { return Renten.Anlageverteilung + Aktien.Anlageverteilung + Beteiligungen.Anlageverteilung + Immobilien.Anlageverteilung + Sonstige.Anlageverteilung; }
        }

        /// <summary>Setzt alle Anteile auf 0; Bezeichnungen und Jahr bleiben.</summary>
        public void Clear()
        {
            Renten.Anlageverteilung = 0;
            Aktien.Anlageverteilung = 0;
            Beteiligungen.Anlageverteilung = 0;
            Immobilien.Anlageverteilung = 0;
            Sonstige.Anlageverteilung = 0;
        }

        public LVCheckEingabenAnlageverteilung DeepCopy()
        {
            var kopie = new LVCheckEingabenAnlageverteilung { Jahr = Jahr };
            kopie.Renten = kopie.Beobachte(Renten.DeepCopy());
            kopie.Aktien = kopie.Beobachte(Aktien.DeepCopy());
            kopie.Beteiligungen = kopie.Beobachte(Beteiligungen.DeepCopy());
            kopie.Immobilien = kopie.Beobachte(Immobilien.DeepCopy());
            kopie.Sonstige = kopie.Beobachte(Sonstige.DeepCopy());
            return kopie;
        }

        private LVCheckEingabenAnlageklasse Beobachte(LVCheckEingabenAnlageklasse klasse)
        {
            klasse.PropertyChanged += KlassePropertyChanged;
            return klasse;
        }

        private void KlassePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
            OnPropertyChanged("Summe");
        }
    }
}
