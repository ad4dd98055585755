/*
 * Serializable wrapper for financing-calculator output: the constructor creates an empty Ergebnis,
 * and fromFinanzplanerKern passes the core calculator's Ergebnis to it for copying.
 */
using System;
using Finanzplaner;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.Rechner;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class Finanzierungsrechner
    {
        public FinanzierungsRechnerErgebnis Ergebnis;
        public Finanzierungsrechner()
        {
            Ergebnis = new FinanzierungsRechnerErgebnis();
        }
        public void fromFinanzplanerKern(Finanzplaner.Finanzierungsrechner.Finanzierungsrechner f)
        {
            if (Ergebnis == null)
            {
                Ergebnis = new FinanzierungsRechnerErgebnis();
            }
            // f must be non-null, since reading f.Ergebnis on null throws a
            // NullReferenceException.
            Ergebnis.fromFinanzplanerKern(f.Ergebnis);
        }
    }
}
