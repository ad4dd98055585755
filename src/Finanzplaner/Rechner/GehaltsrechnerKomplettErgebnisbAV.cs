
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Werte einer neuen bAV im Gehaltsrechner (neue_Bav, neue_Bav_2 und die Staffel A bis C).
    /// </summary>
    public sealed class GehaltsrechnerKomplettErgebnisbAV
    {
        /// <summary>Monatlicher Umwandlungsbetrag aller Beiträge der neuen bAV</summary>
        public double UmwandlungsbetragGesamt { get; set; }
        /// <summary>Prozentualer AG-Zuschuss</summary>
        public double AGZuschussProzentual { get; set; }
        public string AGZuschussProzentualText { get; set; } = string.Empty;
        /// <summary>Pflichtzuschuss des AG nach dem Betriebsrentenstärkungsgesetz</summary>
        public double AGZuschussBRSG { get; set; }
        public double BeitragVWLUmschichtung { get; set; }
        public double BeitragVWLUmschichtungAN { get; set; }
        public double BeitragVWLUmschichtungAG { get; set; }
        /// <summary>Netto-Aufwand des Arbeitnehmers für die neue bAV</summary>
        public double Nettoaufwand_fuer_neue_bAV { get; set; }
        /// <summary>Mehr- oder Minderbelastung des Arbeitgebers</summary>
        public double AgBelastung { get; set; }
        public string HinweisMaximalMoeglicheBeitraege { get; set; } = string.Empty;
        public eVisibility ZeigeDurchführungswegEingaben { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeAGZuschussProzentual { get; set; } = eVisibility.Collapsed;
        public eVisibility ZeigeWarnungMaxBeitragNeuebAV { get; set; } = eVisibility.Collapsed;
        /// <summary>Frage nach der Anrechnung des BRSG-Zuschusses, sichtbar wenn das BRSG angewendet wird</summary>
        public eVisibility ZeigeFrageBRSGAnrechnung { get; set; } = eVisibility.Collapsed;

        /// <summary>Zeigt die Frage nach der Anrechnung des BRSG-Zuschusses nur, wenn das BRSG angewendet wird.</summary>
        public void SetzeFrageBRSGAnrechnung(bool brsgAnwenden)
        {
            ZeigeFrageBRSGAnrechnung = brsgAnwenden ? eVisibility.Visible : eVisibility.Collapsed;
        }
    }
}
