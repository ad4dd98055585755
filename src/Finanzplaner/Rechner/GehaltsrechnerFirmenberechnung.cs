using System.Linq;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Firmenberechnung des Gehaltsrechners: die Angestellten eines Arbeitgebers, der gerade
    /// bearbeitete Angestellte und die Summen der aktiven Angestellten vor und nach der Änderung
    /// (aktuelle Abrechnung gegen die Abrechnung nach allen neuen bAVs).
    /// </summary>
    public sealed class GehaltsrechnerFirmenberechnung : ViewModelBase
    {
        public GehaltsrechnerFirmenberechnung(Firma arbeitgeberangaben)
        {
            Arbeitgeberangaben = arbeitgeberangaben;
        }

        public Firma Arbeitgeberangaben { get; }

        public FpList<GehaltsrechnerFirmenberechnungAngestellter> Angestellte { get; } = new FpList<GehaltsrechnerFirmenberechnungAngestellter>();

        public GehaltsrechnerFirmenberechnungAngestellter SelectedAngestellter { get; private set; }

        public double SummeNettoANVorher { get; private set; }
        public double SummeNettoANNachher { get; private set; }
        public double SummeKostenAGVorher { get; private set; }
        public double SummeKostenAGNachher { get; private set; }

        /// <summary>Überschrift der Angestelltentabelle, z. B. "Musterfirma GmbH: 3 Angestellte, davon 2 aktiv".</summary>
        public string BeschriftungUeberTabelle => $"{Arbeitgeberangaben.Firmenname}: {Angestellte.Count} Angestellte, davon {Angestellte.Count(a => a.Aktiv)} aktiv";

        /// <summary>Nimmt die Person (Kunde oder Partner) eines Datensatzes als Angestellten auf.</summary>
        public void AddAngestellten(XmlData data, eZuordnung zuordnung)
        {
            Angestellte.Add(new GehaltsrechnerFirmenberechnungAngestellter(data, zuordnung));
            OnPropertyChanged(nameof(BeschriftungUeberTabelle));
        }

        public void SelectAngestellten(GehaltsrechnerFirmenberechnungAngestellter angestellter)
        {
            SelectedAngestellter = angestellter;
            OnPropertyChanged(nameof(SelectedAngestellter));
        }

        /// <summary>
        /// Summiert Nettoverdienst (nach PKV) und Gesamtkosten des Arbeitgebers der aktiven
        /// Angestellten vor und nach der Änderung.
        /// </summary>
        public void UpdateSummen()
        {
            var aktive = Angestellte.Where(a => a.Aktiv).ToList();
            SummeNettoANVorher = aktive.Sum(a => a.Rechner.Ergebnisse.aktuelle_Abrechnung.NettoNachPKV);
            SummeNettoANNachher = aktive.Sum(a => a.Rechner.Ergebnisse.nach_neuer_bAV_2.NettoNachPKV);
            SummeKostenAGVorher = aktive.Sum(a => a.Rechner.Ergebnisse.aktuelle_Abrechnung.GesamtkostenAG);
            SummeKostenAGNachher = aktive.Sum(a => a.Rechner.Ergebnisse.nach_neuer_bAV_2.GesamtkostenAG);
            OnPropertyChanged(string.Empty);
        }

        /// <summary>Berechnet alle Angestellten neu und danach die Summen.</summary>
        public void BerechnenAlle()
        {
            foreach (var angestellter in Angestellte)
            {
                angestellter.Rechner.Berechnen(false);
                angestellter.RechnerAG.Berechnen();
                angestellter.UpdateErgebnisse();
            }
            UpdateSummen();
        }
    }
}
