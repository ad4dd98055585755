/*
 * Wraps one UnfallVersicherungVertragErgebnis. The constructor allocates it, and it is filled from
 * the source contract's Ergebnis, being recreated first only if it was set to null.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class UnfallVersicherungVertrag
    {
        public UnfallVersicherungVertragErgebnis Ergebnis;

        #region Methoden

        public UnfallVersicherungVertrag()
        {
            Ergebnis = new UnfallVersicherungVertragErgebnis();
        }

        public void fromFinanzplanerKern(Finanzplaner.UnfallVersicherungVertrag f)
        {
            if (Ergebnis == null) Ergebnis = new UnfallVersicherungVertragErgebnis();
            Ergebnis.fromFinanzplanerKern(f.Ergebnis);
        }
        #endregion
    }
}
