using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of an explanation block of the salary calculator.
    /// </summary>
    [Serializable]
    public class GehaltsrechnerKomplettErgebnisErklaerung
    {
        public double BeitragAusOptierung;
        public double GesamtErsparnis;
        public string GesamtErsparnisText;
        public double AG_Zuschuss;
        public double AG_Zuschuss_BRGS;
        public double VL_AN_Anteil;
        public double VL_AG_Anteil;
        public double NettoAufwand;
        public double GefoerderterBeitrag;
        public string GefoerderterBeitragText;
        public double Gesamt;
        public double Foerderquote;

        public GehaltsrechnerKomplettErgebnisErklaerung()
        {

        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.GehaltsrechnerKomplettErgebnisErklaerung f)
        {
            BeitragAusOptierung = f.BeitragAusOptierung;
            GesamtErsparnis = f.GesamtErsparnis;
            GesamtErsparnisText = f.GesamtErsparnisText;
            AG_Zuschuss = f.AG_Zuschuss;
            AG_Zuschuss_BRGS = f.AG_Zuschuss_BRGS;
            VL_AN_Anteil = f.VL_AN_Anteil;
            VL_AG_Anteil = f.VL_AG_Anteil;
            NettoAufwand = f.NettoAufwand;
            GefoerderterBeitrag = f.GefoerderterBeitrag;
            GefoerderterBeitragText = f.GefoerderterBeitragText;
            Gesamt = f.Gesamt;
            Foerderquote = f.Foerderquote;
        }
    }
}
