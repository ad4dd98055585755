using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of one year of the income development table.
    /// </summary>
    [Serializable]
    public class EinkommensentwicklungErgebnisseJahr
    {
        public int Jahr;
        public string Grundfreibetrag;
        public string Eingangssteuersatz;
        public string Progressionszone;
        public string Spitzensteuersatz;
        public string Solizuschlag;
        public string Jahresdurchschnittseinkommen;
        public string Faktor;

        public EinkommensentwicklungErgebnisseJahr()
        {

        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.EinkommensentwicklungErgebnisseJahr f)
        {
            Jahr = f.Jahr;
            Grundfreibetrag = f.Grundfreibetrag;
            Eingangssteuersatz = f.Eingangssteuersatz;
            Progressionszone = f.Progressionszone;
            Spitzensteuersatz = f.Spitzensteuersatz;
            Solizuschlag = f.Solizuschlag;
            Jahresdurchschnittseinkommen = f.Jahresdurchschnittseinkommen;
            Faktor = f.Faktor;
        }
    }
}
