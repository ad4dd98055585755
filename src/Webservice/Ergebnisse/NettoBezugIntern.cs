using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of one net pay item of a payroll.
    /// </summary>
    [Serializable]
    public class NettoBezugIntern
    {
        public string Bezeichnung;
        public string Lohnart;
        public double Betrag;
        public bool BertragDurchAG;
        public double ZusatzKostenAG;

        public NettoBezugIntern()
        {

        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.NettoBezugIntern f)
        {
            Bezeichnung = f.Bezeichnung;
            Lohnart = f.Lohnart;
            Betrag = f.Betrag;
            BertragDurchAG = f.BertragDurchAG;
            ZusatzKostenAG = f.ZusatzKostenAG;
        }
    }
}
