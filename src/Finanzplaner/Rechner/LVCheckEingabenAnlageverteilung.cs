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

        /// <summary>
        /// Setzt die Anteile auf die Kapitalanlagen der deutschen Lebensversicherer zum Jahr jahr, aus der
        /// eingebetteten Datei Daten/Deckungsstock/AnlageverteilungLV.csv (Kopfzeile, dann je Zeile
        /// "Jahr;Renten;Aktien;Beteiligungen;Immobilien;Sonstige" in Prozent). Fehlt das Jahr, gilt das letzte
        /// Jahr davor; gibt es keines, bleiben die Anteile wie sie sind.
        /// </summary>
        public void SetzeAnlageVerteilung(int jahr)
        {
            string csv = ResourceHelper.GetStringFromResource(System.Reflection.Assembly.GetExecutingAssembly(),
                "Finanzplaner.Daten.Deckungsstock.AnlageverteilungLV.csv", System.Text.Encoding.UTF8);
            SetzeAnlageVerteilung(jahr, csv ?? string.Empty);
        }

        /// <summary>
        /// Wie SetzeAnlageVerteilung(jahr), aus dem Text einer solchen CSV-Datei; eine Zeile mit weniger als
        /// sechs Zahlen wirft eine FormatException.
        /// </summary>
        public void SetzeAnlageVerteilung(int jahr, string csv)
        {
            double[] gefunden = null;
            string[] zeilen = csv.Split(new string[] { "\r\n", "\n" }, System.StringSplitOptions.None);
            // Zeile 0 ist die Kopfzeile.
            for (int i = 1; i < zeilen.Length; i++)
            {
                if (zeilen[i].Trim().Length == 0)
                    continue;
                string[] spalten = zeilen[i].Split(';');
                double[] werte = new double[6];
                for (int s = 0; s < werte.Length; s++)
                {
                    if (spalten.Length <= s || !double.TryParse(spalten[s].Trim().Replace(',', '.'), System.Globalization.NumberStyles.Float,
                            System.Globalization.CultureInfo.InvariantCulture, out werte[s]))
                        throw new System.FormatException("Zeile " + (i + 1) + " der Anlageverteilung ist ungültig: " + zeilen[i]);
                }
                if (werte[0] <= jahr && (gefunden == null || werte[0] > gefunden[0]))
                    gefunden = werte;
            }
            if (gefunden == null)
                return;
            Renten.Anlageverteilung = gefunden[1];
            Aktien.Anlageverteilung = gefunden[2];
            Beteiligungen.Anlageverteilung = gefunden[3];
            Immobilien.Anlageverteilung = gefunden[4];
            Sonstige.Anlageverteilung = gefunden[5];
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
