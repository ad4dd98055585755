/*
 * Models one ambulant care service entry: a chosen activity, an on/off flag, a cost and an
 * interval, each raising change notifications through ViewModelBase, plus a separate result object
 * holding a cost sum. Choosing an activity, through the second constructor or the Taetigkeit
 * setter, looks up a fixed price in GetKostenFromTaetigkeit and stores it as Kosten, which can
 * afterwards be overwritten directly. Four of the properties carry the XMLParser attribute;
 * Ergebnisse does not. DeepCopy returns a field-by-field copy of an entry.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using Newtonsoft.Json;

namespace Finanzplaner.Rechner
{
    public sealed class PflegegeldrechnerAmbulantLeistung : ViewModelBase, IDeepCopy<PflegegeldrechnerAmbulantLeistung>
    {
        private PflegegeldrechnerAmbulantLeistungErgebnis _ergebnisse;

        private ePflegeLeistungAmbulant _taetigkeit;
        /// <summary>
        /// New entries start active.
        /// </summary>
        private bool _aktiv = true;
        private double _kosten;
        private ePflegeIntervallAmbulant _intervall;

        /// <summary>
        /// Leaves Taetigkeit at the enum default and Kosten at 0 without running the price lookup.
        /// </summary>
        public PflegegeldrechnerAmbulantLeistung()
        {
            Ergebnisse = new PflegegeldrechnerAmbulantLeistungErgebnis();
        }

        /// <summary>
        /// Writes the fields directly, so no PropertyChanged is raised during construction; Kosten
        /// comes from the price table for the given activity.
        /// </summary>
        public PflegegeldrechnerAmbulantLeistung(ePflegeLeistungAmbulant taetigkeit)
        {
            _taetigkeit = taetigkeit;
            _kosten = GetKostenFromTaetigkeit(_taetigkeit);
            Ergebnisse = new PflegegeldrechnerAmbulantLeistungErgebnis();
        }

        public PflegegeldrechnerAmbulantLeistungErgebnis Ergebnisse
        {
            get => _ergebnisse;
            // Unlike the other properties, this setter raises no change notification.
            set => _ergebnisse = value;
        }

        [XMLParser]
        public bool Aktiv
        {
            get => _aktiv;
            set
            {
                if (value != _aktiv)
                {
                    _aktiv = value;
                    OnPropertyChanged(nameof(Aktiv));
                }
            }
        }

        [XMLParser]public ePflegeLeistungAmbulant Taetigkeit
        {
            get => _taetigkeit;
            set
            {
                // Reassigning the same activity returns early, so a Kosten value edited by hand
                // survives; only a different activity resets it.
                if (value == _taetigkeit) return;
                _taetigkeit = value;
                // Going through the Kosten property means its notification fires before the
                // Taetigkeit one; for example, choosing Teilwaschung sets Kosten to 8.57.
                Kosten = GetKostenFromTaetigkeit(value);
                OnPropertyChanged(nameof(Taetigkeit));
            }
        }

        [XMLParser]
        public double Kosten
        {
            get => _kosten;
            set
            {
                // Exact double comparison: only a differing value is stored and notified.
                if (value != _kosten)
                {
                    _kosten = value;
                    OnPropertyChanged(nameof(Kosten));
                }
            }
        }

        [XMLParser]
        public ePflegeIntervallAmbulant Intervall
        {
            get => _intervall;
            set
            {
                if (_intervall != value)
                {
                    _intervall = value;
                    OnPropertyChanged(nameof(Intervall));
                }
            }
        }

        /// <summary>
        /// Fixed price per activity. Several activities share a price, for example Einkaufen and
        /// ZubereitungWarmerSpeisen both give 5.85. keineAuswahl returns 0.0.
        /// </summary>
        private double GetKostenFromTaetigkeit(ePflegeLeistungAmbulant ePflegeLeistung)
        {
            switch (ePflegeLeistung)
            {
                case ePflegeLeistungAmbulant.keineAuswahl:
                    return 0.0;
                case ePflegeLeistungAmbulant.Ganzwaschung:
                    return 15.98;
                case ePflegeLeistungAmbulant.Teilwaschung:
                    return 8.57;
                case ePflegeLeistungAmbulant.Ausscheidungen:
                case ePflegeLeistungAmbulant.SelbständigeNahrungsaufnahme:
                case ePflegeLeistungAmbulant.Sondenernährung:
                case ePflegeLeistungAmbulant.LagernBetten:
                    return 3.90;
                case ePflegeLeistungAmbulant.HilfebeiNahrungsaufnahme:
                    return 9.74;
                case ePflegeLeistungAmbulant.Mobilisation:
                    return 7.01;
                case ePflegeLeistungAmbulant.BehördengängeUndArztbesuche:
                    return 14.01;
                case ePflegeLeistungAmbulant.BeheizenDerWohnung:
                    return 2.34;
                case ePflegeLeistungAmbulant.Einkaufen:
                case ePflegeLeistungAmbulant.ZubereitungWarmerSpeisen:
                    return 5.85;
                case ePflegeLeistungAmbulant.ReinigenDerWohnung:
                    return 14.03;
                case ePflegeLeistungAmbulant.Hausbesuchspauschale:
                    return 1.61;
                case ePflegeLeistungAmbulant.ErhöhteHausbesuchspauschale:
                    return 4.44;
                case ePflegeLeistungAmbulant.Erstgespräch:
                    return 19.48;
                case ePflegeLeistungAmbulant.BeratungsbesuchStufe1:
                case ePflegeLeistungAmbulant.BeratungsbesuchStufe2:
                    return 16.0;
                case ePflegeLeistungAmbulant.BeratungsbesuchStufe3:
                    return 26.0;
                case ePflegeLeistungAmbulant.GroßeGrundpflegeLagernSelbständigerNahrungsaufnahme:
                    return 23.77;
                case ePflegeLeistungAmbulant.GroßeGrundpflege:
                case ePflegeLeistungAmbulant.KleineGrundpflegeLagernHilfeNahrungsaufnahme:
                    return 17.54;
                case ePflegeLeistungAmbulant.KleineGrundpflege:
                    return 11.30;
                case ePflegeLeistungAmbulant.GroßeHauswirtschaftlicheVersorgung:
                    return 29.61;
                case ePflegeLeistungAmbulant.GroßeGrundpflegeLagern:
                    return 20.26;
                case ePflegeLeistungAmbulant.GroßeGrundpflegeLagernHilfeNahrungsaufnahme:
                    return 28.83;
                case ePflegeLeistungAmbulant.KleineGrundpflegeLagern:
                    return 13.64;
                case ePflegeLeistungAmbulant.KleinePflegerischeHilfestellung1und2:
                    return 3.90;
                case ePflegeLeistungAmbulant.KleinePflegerischeHilfestellung3:
                    return 6.62;
                case ePflegeLeistungAmbulant.KleinePflegerischeHilfestellung4:
                    return 3.12;
                // Any activity without its own case, including an undefined value cast into the
                // enum, gets 0.0.
                default:
                    return 0.0;
            }
        }

        public PflegegeldrechnerAmbulantLeistung DeepCopy()
        {
            // MemberwiseClone copies each field value as it stands, so the clone starts with the
            // same Taetigkeit, Kosten, Intervall, Aktiv and the same Ergebnisse reference.
            var clone = (PflegegeldrechnerAmbulantLeistung)MemberwiseClone();
            // Both inherited handler methods are called on the clone only, before it is returned.
            clone.ClearEventHandlers();
            clone.RemoveEventHandlers();
            return clone;
        }
    }

    /// <summary>
    /// Holds only the summed cost; nothing in this class computes it, so the value is whatever a
    /// caller assigns.
    /// </summary>
    public sealed class PflegegeldrechnerAmbulantLeistungErgebnis : ViewModelBase
    {
        private double _summeKosten;

        public PflegegeldrechnerAmbulantLeistungErgebnis()
        {
            
        }

        public double SummeKosten
        {
            get => _summeKosten; 
            set
            {
                // An equal value returns without storing or raising a notification.
                if (value == _summeKosten) return;
                _summeKosten = value;
                OnPropertyChanged(nameof(SummeKosten));
            }
        }
    }
}
