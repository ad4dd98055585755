using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of one course of the reduced-earning-capacity pension over the years.
    /// </summary>
    [Serializable]
    public class ErwerbsminderungsRenteErgebnisseVerlauf
    {
        public double GesamtSumme;
        public double MaximalesRisiko;
        public double MaximalesRisikoPos;
        public double SummeGesetzlich;
        public Finanzplaner.eVisibility ZeigeGesetzlich;
        public double SummePrivat;
        public Finanzplaner.eVisibility ZeigePrivat;
        public double SummeVorschlaege;
        public Finanzplaner.eVisibility ZeigeVorschlaege;
        public double SummeWeitereEinnahmen;
        public Finanzplaner.eVisibility ZeigeWeitereEinnahmen;

        public ErwerbsminderungsRenteErgebnisseVerlauf()
        {

        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.ErwerbsminderungsRenteErgebnisseVerlauf f)
        {
            GesamtSumme = f.GesamtSumme;
            MaximalesRisiko = f.MaximalesRisiko;
            MaximalesRisikoPos = f.MaximalesRisikoPos;
            SummeGesetzlich = f.SummeGesetzlich;
            ZeigeGesetzlich = f.ZeigeGesetzlich;
            SummePrivat = f.SummePrivat;
            ZeigePrivat = f.ZeigePrivat;
            SummeVorschlaege = f.SummeVorschlaege;
            ZeigeVorschlaege = f.ZeigeVorschlaege;
            SummeWeitereEinnahmen = f.SummeWeitereEinnahmen;
            ZeigeWeitereEinnahmen = f.ZeigeWeitereEinnahmen;
        }
    }
}
