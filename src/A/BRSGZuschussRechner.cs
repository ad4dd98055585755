using Finanzplaner;
using Finanzplaner.Rechner;

namespace A
{
    /// <summary>
    /// bAV-Teil der Gehaltsrechnung: der Pflichtzuschuss des Arbeitgebers zur Entgeltumwandlung
    /// nach dem Betriebsrentenstärkungsgesetz (§ 1a Abs. 1a BetrAVG): 15 % des umgewandelten
    /// Entgelts, soweit der Arbeitgeber dadurch Sozialversicherungsbeiträge spart, für
    /// Direktversicherung, Pensionskasse und Pensionsfonds.
    /// </summary>
    internal sealed class BRSGZuschussRechner
    {
        private readonly GehaltsrechnungIntern rechner;

        public BRSGZuschussRechner(GehaltsrechnungIntern rechner)
        {
            this.rechner = rechner;
        }

        /// <summary>
        /// Hält vor der neuen bAV fest, wie viel der Arbeitnehmer umwandelt und welche SV-Belastung
        /// der Arbeitgeber bisher trägt. Umgeschichtete VWL zählen so zur Umwandlung, wie
        /// GehaltsrechnerKomplett sie in den Arbeitnehmer-Anteil der bAV legt: die VWL des
        /// Arbeitnehmers bei JA_Komplett, die des Arbeitgebers, wenn sie erst als Gehaltserhöhung
        /// gezahlt werden (ohne bAV_VWL_Umschichten_AGZuschuss).
        /// </summary>
        public BRSGZuschussAusgangslage ErmittleAusgangslage(baVVorgaben vorgaben, double vwlArbeitgeber, double vwlArbeitnehmer, double svBelastungAGVorher)
        {
            double umwandlung = vorgaben.bAV_ANAnteil;
            if (vorgaben.bAV_VWL_Umschichten != eVWLUmschichtung.Nein)
            {
                if (vorgaben.bAV_VWL_Umschichten == eVWLUmschichtung.JA_Komplett)
                {
                    umwandlung += vwlArbeitnehmer;
                }
                if (!vorgaben.bAV_VWL_Umschichten_AGZuschuss)
                {
                    umwandlung += vwlArbeitgeber;
                }
            }
            return new BRSGZuschussAusgangslage { Umwandlungsbetrag = umwandlung, SVBelastungAGVorher = svBelastungAGVorher };
        }

        /// <summary>
        /// Nach dem Lauf mit der neuen bAV (deren Weg der letzte in hrf.Durchfuehrungswege ist): ermittelt den
        /// BRSG-Zuschuss, legt ihn in ergebnis.AGZuschussBRSG ab, schlägt ihn dem AG-Beitrag des
        /// Wegs zu und rechnet die Abrechnung neu. Mit BRSGZuschussFuerAGVerrechnen zählt der
        /// vereinbarte AG-Anteil auf den Zuschuss an.
        /// </summary>
        public void BerechneZuschuss(baVVorgaben vorgaben, GehaltsrechnerKomplettErgebnisbAV ergebnis, double vwlArbeitgeber, double vwlArbeitnehmer, BRSGZuschussAusgangslage vorher)
        {
            ergebnis.AGZuschussBRSG = 0;
            if (!vorgaben.BRSGAnwenden || !IstBRSGWeg(vorgaben.Durchfuehrungsweg) || this.rechner.hrf.Durchfuehrungswege.Count == 0)
            {
                return;
            }
            // 15 % of the conversion, at most what the employer saves in SV contributions.
            double zuschuss = vorher.Umwandlungsbetrag * 0.15;
            double ersparnis = vorher.SVBelastungAGVorher - this.rechner.hrg.SVBelastung_AG_BRSG;
            zuschuss = System.Math.Min(zuschuss, System.Math.Max(0, ersparnis));
            if (vorgaben.BRSGZuschussFuerAGVerrechnen)
            {
                zuschuss -= vorgaben.bAV_AGAnteil;
            }
            zuschuss = System.Math.Round(System.Math.Max(0, zuschuss), 2);
            if (zuschuss == 0)
            {
                return;
            }
            ergebnis.AGZuschussBRSG = zuschuss;
            this.rechner.hrf.Durchfuehrungswege[this.rechner.hrf.Durchfuehrungswege.Count - 1].BeitragAG += zuschuss;
            this.rechner.Berechnen();
        }

        /// <summary>Die Wege, für die das BRSG den Zuschuss vorschreibt.</summary>
        private static bool IstBRSGWeg(eDurchfuehrungsweg_bAV weg)
        {
            return weg == eDurchfuehrungsweg_bAV.Direktversicherung || weg == eDurchfuehrungsweg_bAV.Direktversicherung_40b_AN
                || weg == eDurchfuehrungsweg_bAV.Direktversicherung_40b_AG || weg == eDurchfuehrungsweg_bAV.Pensionskasse
                || weg == eDurchfuehrungsweg_bAV.Pensionsfonds;
        }
    }
}
