using Finanzplaner.InvestitionsRechner;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Werte eines Szenarios (Krankenversicherung) in einem Vergleichsjahr des PKV-vs.-GKV-Rechners:
    /// Beitrag samt Arbeitgeberzuschuss, Steuervorteil, Eigenanteil und Netto. GP hält das Jahr der
    /// Günstigerprüfung, aus dem die Werte stammen. In PKVvsGKVErgebnise.Summe summiert Add die
    /// Jahre auf.
    /// </summary>
    public sealed class PKVvsGKVVergleichSzenarioJahr
    {
        public double Netto { get; set; }

        /// <summary>Beitrag zur Kranken- und Pflegeversicherung einschließlich Arbeitgeberzuschuss.</summary>
        public double Beitrag { get; set; }

        public double AGZuschuss { get; set; }

        public double AGZuschussMonatlich { get; set; }

        public double SteuerVorteil { get; set; }

        public double SteuerVorteilMonatlich { get; set; }

        /// <summary>Beitrag minus Arbeitgeberzuschuss minus Steuervorteil.</summary>
        public double Nettoaufwand { get; set; }

        public double NettoaufwandMonatlich { get; set; }

        public GuenstigerpruefungErgebnisse GP { get; set; }

        /// <summary>
        /// Bildet die Monatswerte, die nicht schon beim Rechnen gesetzt werden, aus den Jahreswerten.
        /// </summary>
        public void CopyValuesFromGP()
        {
            AGZuschussMonatlich = System.Math.Round(AGZuschuss / 12, 2);
        }

        public void Clear()
        {
            Netto = 0;
            Beitrag = 0;
            AGZuschuss = 0;
            AGZuschussMonatlich = 0;
            SteuerVorteil = 0;
            SteuerVorteilMonatlich = 0;
            Nettoaufwand = 0;
            NettoaufwandMonatlich = 0;
        }

        /// <summary>Addiert die Werte eines Jahres; GP bleibt unverändert.</summary>
        public void Add(PKVvsGKVVergleichSzenarioJahr wert)
        {
            Netto += wert.Netto;
            Beitrag += wert.Beitrag;
            AGZuschuss += wert.AGZuschuss;
            AGZuschussMonatlich += wert.AGZuschussMonatlich;
            SteuerVorteil += wert.SteuerVorteil;
            SteuerVorteilMonatlich += wert.SteuerVorteilMonatlich;
            Nettoaufwand += wert.Nettoaufwand;
            NettoaufwandMonatlich += wert.NettoaufwandMonatlich;
        }
    }
}
