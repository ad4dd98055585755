/*
 * Carries the ZVK figures of one payroll as public fields for serialization: amounts, rates, the
 * HB1 and HB2 values and one caption string. GehaltsrechnerErgebnis creates an instance in its
 * constructor and fills it through fromFinanzplanerKern, which copies each value one to one
 * without recalculation.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of the supplementary public-service pension (ZVK) part of a payroll.
    /// </summary>
    [Serializable]
    public class GehaltsrechnerErgebnisZVK
    {
        /// <summary>
        /// Rates and contributions are stored side by side and copied independently; ZVK_AN_Beitrag
        /// is not rebuilt here from ZVK_pflichtiges_Entgelt and ZVK_AN_Satz.
        /// </summary>
        public double ZVK_pflichtiges_Entgelt;
        public double ZVK_AN_Satz;
        public double ZVK_AG_Satz;
        public double ZVK_AN_Beitrag;
        public double ZVK_AG_Beitrag;
        public double ZVK_AN_Zusatzbeitrag;
        public double ZVK_AG_Zusatzbeitrag;
        public double ZVK_Freibetrag;
        public double ZVK_pauschalversteuert;
        public double ZVK_individuellVersteuert;
        public double Grenzbetrag;
        public double beitragSatz3SvEV;
        public double HB1;
        public double HB2;
        public double Beitrag2;
        public double FreibetragHB2;
        public string BeschriftungHB2;

        public GehaltsrechnerErgebnisZVK()
        {

        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.GehaltsrechnerErgebnisZVK f)
        {
            // A null f throws at this first read. GehaltsrechnerErgebnis calls this method only
            // when f.ZVK is non-null.
            ZVK_pflichtiges_Entgelt = f.ZVK_pflichtiges_Entgelt;
            ZVK_AN_Satz = f.ZVK_AN_Satz;
            ZVK_AG_Satz = f.ZVK_AG_Satz;
            ZVK_AN_Beitrag = f.ZVK_AN_Beitrag;
            ZVK_AG_Beitrag = f.ZVK_AG_Beitrag;
            ZVK_AN_Zusatzbeitrag = f.ZVK_AN_Zusatzbeitrag;
            ZVK_AG_Zusatzbeitrag = f.ZVK_AG_Zusatzbeitrag;
            ZVK_Freibetrag = f.ZVK_Freibetrag;
            ZVK_pauschalversteuert = f.ZVK_pauschalversteuert;
            ZVK_individuellVersteuert = f.ZVK_individuellVersteuert;
            Grenzbetrag = f.Grenzbetrag;
            beitragSatz3SvEV = f.beitragSatz3SvEV;
            HB1 = f.HB1;
            HB2 = f.HB2;
            Beitrag2 = f.Beitrag2;
            FreibetragHB2 = f.FreibetragHB2;
            // BeschriftungHB2 is the only reference-type field, and it shares the source's string
            // instance.
            BeschriftungHB2 = f.BeschriftungHB2;
        }
    }
}
