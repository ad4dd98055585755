
/*
 * Holds the projected result of a new company pension up to the start of retirement as plain
 * settable values; nothing here computes them. Zuruecksetzen puts every member back to its empty
 * state (keiner as Durchfuehrungsweg, empty texts, 0 for every sum, benefit and share) so that
 * anything bound to it shows no projection.
 */
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Hochrechnung einer neuen bAV bis zum Rentenbeginn: Beiträge, Ablaufleistung und Rente, jeweils geschätzt und garantiert.
    /// </summary>
    public sealed class GehaltsrechnerKomplettErgebnisHochrechnung
    {
        public eDurchfuehrungsweg_bAV Durchfuehrungsweg { get; set; }
        public string Beschriftung { get; set; } = string.Empty;
        public double SummeBeitraege { get; set; }
        public double SummeNettoBeitraege { get; set; }
        public string SummeNettoBeitraegeTTT { get; set; } = string.Empty;
        public double GeschaetzteAblaufleistung { get; set; }
        public double GeschaetzteGarantieAblaufleistung { get; set; }
        public double GeschaetzteRente { get; set; }
        public double GeschaetzteRenteUnisex { get; set; }
        public double GeschaetzteGarantieRente { get; set; }
        public double AnteilEinmalauszahlung { get; set; }
        public double AnteilEinmalauszahlungGarantiert { get; set; }

        /// <summary>Setzt die Hochrechnung zurück (ohne Hochrechnung, z. B. außerhalb der PROfessional-Version).</summary>
        public void Zuruecksetzen()
        {
            Durchfuehrungsweg = eDurchfuehrungsweg_bAV.keiner;
            Beschriftung = string.Empty;
            SummeNettoBeitraegeTTT = string.Empty;
            // Each chained assignment sets every listed amount to 0 in one statement; the same
            // pattern follows for benefits, pensions and payout shares.
            SummeBeitraege = SummeNettoBeitraege = 0;
            GeschaetzteAblaufleistung = GeschaetzteGarantieAblaufleistung = 0;
            GeschaetzteRente = GeschaetzteRenteUnisex = GeschaetzteGarantieRente = 0;
            AnteilEinmalauszahlung = AnteilEinmalauszahlungGarantiert = 0;
        }
    }
}
