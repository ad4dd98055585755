/*
 * Serializable provisions result type whose conversion from the core InvestitionsRechner type
 * receives the object but sets no state.
 */
using System;
using Finanzplaner.Rechner;
using Finanzplaner.InvestitionsRechner;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class VorsorgenErgebnisse
    {
        public VorsorgenErgebnisse()
        {
        }
        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.VorsorgenErgebnisse f)
        {
        }
    }
}
