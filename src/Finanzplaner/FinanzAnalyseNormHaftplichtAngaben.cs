namespace Finanzplaner
{
    /// <summary>
    /// Die Haftpflichtangaben zu einem Vermögenswert (Fahrzeug, Tier …) in der Finanzanalyse
    /// (Norm): ob eine Haftpflichtversicherung besteht und welcher Vertrag sie trägt.
    /// </summary>
    public sealed class FinanzAnalyseNormHaftplichtAngaben
    {
        public FinanzAnalyseNormHaftplichtAngaben()
        {
            Vorhanden = eJaNeinUnbekannt.keineAngabe;
            Ergebnisse = new FinanzAnalyseNormHaftplichtAngabenErg();
        }

        public eJaNeinUnbekannt Vorhanden { get; set; }
        /// <summary>FP24ID des Versicherungsvertrags, der die Haftpflicht abdeckt.</summary>
        public string VertragsFP24ID { get; set; }
        public FinanzAnalyseNormHaftplichtAngabenErg Ergebnisse { get; set; }
    }
}
