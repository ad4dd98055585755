/*
 * Mirrors a core payment stream: the Flipper flag, a result block and a list of further payments.
 * fromFinanzplanerKern refreshes them in that order.
 */
using System;
using System.Collections.Generic;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class Zahlungsstrom
    {
        public Boolean Flipper;
        public ZahlungstromErgebnis Ergebnis;
        public List<ZahlungsstromDetail> WeitereZahlungen;

        public Zahlungsstrom()
        {
            this.Ergebnis = new ZahlungstromErgebnis();
            this.WeitereZahlungen = new List<ZahlungsstromDetail>();
        }
        /// <summary>
        /// Flipper is set first, so if a later step throws, the flag already holds the new value.
        /// The result block is reused in place, while WeitereZahlungen is cleared and rebuilt with
        /// one ZahlungsstromDetail for each source entry, in source order.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Zahlungsstrom f)
        {
            this.Flipper = f.Flipper;
            if (this.Ergebnis == null)
            {
                this.Ergebnis = new ZahlungstromErgebnis();
            }
            this.Ergebnis.fromFinanzplanerKern(f.Ergebnis);
            if (this.WeitereZahlungen == null)
            {
                this.WeitereZahlungen = new List<ZahlungsstromDetail>();
            }
            this.WeitereZahlungen.Clear();
            foreach (Finanzplaner.ZahlungsstromDetail temp in f.WeitereZahlungen)
            {
                ZahlungsstromDetail a = new ZahlungsstromDetail();
                a.fromFinanzplanerKern(temp);
                this.WeitereZahlungen.Add(a);
            }
        }
    }
}
