using System;
using System.ComponentModel;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Eingaben des Vergleichs PKV gegen GKV einer Person: zwei Szenarien (Szenario 1 gesetzlich,
    /// Szenario 2 privat) und das Jahr, dessen Werte die Grafik zeigt.
    /// </summary>
    public sealed class PKVvsGKVEingaben : ViewModelBase, IDeepCopy<PKVvsGKVEingaben>
    {
        private PKVvsGKVEingabenSzenario _Szenario1;
        private PKVvsGKVEingabenSzenario _Szenario2;
        private int _AusgewaehltesJahr = DateTime.Today.Year;

        public PKVvsGKVEingaben()
        {
            Szenario1 = new PKVvsGKVEingabenSzenario(eKrankenversicherung.Freiwillig);
            Szenario2 = new PKVvsGKVEingabenSzenario(eKrankenversicherung.Privat);
        }

        [XMLParser(0, 1, "")]
        public PKVvsGKVEingabenSzenario Szenario1
        {
            get { return _Szenario1; }
            set { Beobachte(ref _Szenario1, value, "Szenario1"); }
        }

        [XMLParser(0, 1, "")]
        public PKVvsGKVEingabenSzenario Szenario2
        {
            get { return _Szenario2; }
            set { Beobachte(ref _Szenario2, value, "Szenario2"); }
        }

        /// <summary>Jahr, dessen Beiträge die Grafik aufschlüsselt.</summary>
        [XMLParser(0, 1, "")]
        public int AusgewaehltesJahr
        {
            get { return _AusgewaehltesJahr; }
            set { if (value != _AusgewaehltesJahr) { _AusgewaehltesJahr = value; OnPropertyChanged("AusgewaehltesJahr"); } }
        }

        /// <summary>
        /// Der Verlauf zeigt die Beiträge (Arbeitnehmer- und Arbeitgeberanteil) statt des
        /// Nettoaufwands.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool DarstellungGrafik
        {
            get { return _DarstellungGrafik; }
            set { if (value != _DarstellungGrafik) { _DarstellungGrafik = value; OnPropertyChanged("DarstellungGrafik"); } }
        }
        private bool _DarstellungGrafik;

        /// <summary>
        /// Setzt das Jahr ohne Änderungsmeldung: die Jahreswerte hängen nicht davon ab, der Aufrufer
        /// baut nur die Grafik neu.
        /// </summary>
        public void SetAusgewaehltesJahr(int jahr)
        {
            _AusgewaehltesJahr = jahr;
        }

        /// <summary>Setzt beide Szenarien zurück; das Jahr wird das laufende.</summary>
        public void Clear()
        {
            Szenario1.Clear();
            Szenario2.Clear();
            _AusgewaehltesJahr = DateTime.Today.Year;
        }

        /// <summary>
        /// Beispiel: freiwillig gesetzlich versichert gegen einen PKV-Tarif mit 450 € Basis-,
        /// 120 € Komfortleistungen und 60 € Pflege im Monat, im Ruhestand 380/80/60 €.
        /// </summary>
        public void SetzeBeispiel()
        {
            Clear();
            Szenario1.Beschreibung = "Gesetzliche Krankenversicherung";
            Szenario1.Krankenversicherung = eKrankenversicherung.Freiwillig;
            Szenario1.GKV_Krankenversicherung = eKrankenversicherung.Freiwillig;
            Szenario1.SteuerfreierArbeitgeberAnteil = true;
            Szenario2.Beschreibung = "Private Krankenversicherung";
            Szenario2.Krankenversicherung = eKrankenversicherung.Privat;
            Szenario2.SteuerfreierArbeitgeberAnteil = true;
            Szenario2.PKV_Steigerung = 3;
            Szenario2.PKV_SteigerungImRuhestand = 3;
            Szenario2.PKVHeute = new Kundenverwaltung.KV(450, 120, 60);
            Szenario2.PKVRuhestand = new Kundenverwaltung.KV(380, 80, 60);
        }

        public PKVvsGKVEingaben DeepCopy()
        {
            return new PKVvsGKVEingaben
            {
                Szenario1 = Szenario1.DeepCopy(),
                Szenario2 = Szenario2.DeepCopy(),
                _AusgewaehltesJahr = _AusgewaehltesJahr,
                _DarstellungGrafik = _DarstellungGrafik
            };
        }

        private void Beobachte(ref PKVvsGKVEingabenSzenario feld, PKVvsGKVEingabenSzenario wert, string name)
        {
            if (ReferenceEquals(feld, wert))
            {
                return;
            }
            if (feld != null)
            {
                feld.PropertyChanged -= SzenarioPropertyChanged;
            }
            feld = wert;
            if (wert != null)
            {
                wert.PropertyChanged += SzenarioPropertyChanged;
            }
            OnPropertyChanged(name);
        }

        private void SzenarioPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }
    }
}
