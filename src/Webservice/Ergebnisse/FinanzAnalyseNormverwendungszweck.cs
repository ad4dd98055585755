/*
 * Serializable wrapper that exposes the core analysis results through a nested Ergebnisse object,
 * which the constructor creates and fromFinanzplanerKern fills by delegating.
 */
using System;
using Finanzplaner;
using Finanzplaner.Rechner;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class FinanzAnalyseNormverwendungszweck
    {
        public FinanzAnalyseNormverwendungszweckErgebnisse Ergebnisse;
        public FinanzAnalyseNormverwendungszweck()
        {
            this.Ergebnisse = new FinanzAnalyseNormverwendungszweckErgebnisse();
        }
        public void fromFinanzplanerKern(Finanzplaner.FinanzAnalyseNormverwendungszweck f)
        {
            // Ergebnisse is a public field, so callers may have set it to null; it is recreated
            // before delegating.
            if (this.Ergebnisse == null)
            {
                this.Ergebnisse = new FinanzAnalyseNormverwendungszweckErgebnisse();
            }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
        }
    }
}
