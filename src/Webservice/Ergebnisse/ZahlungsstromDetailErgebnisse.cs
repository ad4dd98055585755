/*
 * Holds the last value of one payment detail and its duration as an AlterErgebnis. The copy method
 * takes the number directly and delegates the duration to AlterErgebnis's own copy method.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class ZahlungsstromDetailErgebnisse
    {
        public Double letzterWert;
        public AlterErgebnis Dauer;

        public ZahlungsstromDetailErgebnisse()
        {
            this.Dauer = new AlterErgebnis();
        }
        public void fromFinanzplanerKern(Finanzplaner.ZahlungsstromDetailErgebnisse f)
        {
            this.letzterWert = f.letzterWert;
            if (this.Dauer == null)
            {
                this.Dauer = new AlterErgebnis();
            }
            this.Dauer.fromFinanzplanerKern(f.Dauer);
        }
    }
}
