namespace A
{
    /// <summary>
    /// Stand vor einer neuen bAV, den BRSGZuschussRechner.ErmittleAusgangslage für die Berechnung des
    /// BRSG-Zuschusses nach dem Lauf mit der bAV festhält.
    /// </summary>
    internal sealed class BRSGZuschussAusgangslage
    {
        /// <summary>Monatliche Entgeltumwandlung des Arbeitnehmers in die neue bAV</summary>
        public double Umwandlungsbetrag;
        /// <summary>SV-Belastung des Arbeitgebers (BRSG-relevant) vor der neuen bAV</summary>
        public double SVBelastungAGVorher;
    }
}
