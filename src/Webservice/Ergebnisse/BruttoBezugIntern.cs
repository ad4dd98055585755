using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of one gross pay item of a payroll.
    /// </summary>
    [Serializable]
    public class BruttoBezugIntern
    {
        public bool Aktiv;
        public string Bezeichnung;
        public string Lohnart;
        public Finanzplaner.eBezugsart St;
        public Finanzplaner.eBezugsart SV;
        public Finanzplaner.eBezugsart GB;
        public double Betrag;
        public bool Umschichtbar;
        public bool AenderungDurchOptimierung;
        public double BetragNachOptierung;

        public BruttoBezugIntern()
        {

        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.BruttoBezugIntern f)
        {
            Aktiv = f.Aktiv;
            Bezeichnung = f.Bezeichnung;
            Lohnart = f.Lohnart;
            St = f.St;
            SV = f.SV;
            GB = f.GB;
            Betrag = f.Betrag;
            Umschichtbar = f.Umschichtbar;
            AenderungDurchOptimierung = f.AenderungDurchOptimierung;
            BetragNachOptierung = f.BetragNachOptierung;
        }
    }
}
