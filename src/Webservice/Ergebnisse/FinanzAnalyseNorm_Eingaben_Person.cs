/*
 * Serializable per-person input type whose conversion from the same-named core Rechner type
 * receives the object but copies no values.
 */
using System;
using Finanzplaner;
using Finanzplaner.Rechner;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class FinanzAnalyseNorm_Eingaben_Person
    {
        public FinanzAnalyseNorm_Eingaben_Person()
        {
        }
        public void fromFinanzplanerKern(Finanzplaner.Rechner.FinanzAnalyseNorm_Eingaben_Person f)
        {
        }
    }
}
