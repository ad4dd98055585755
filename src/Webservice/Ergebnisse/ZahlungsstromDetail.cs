/*
 * Serializable result class that holds one ZahlungsstromDetailErgebnisse and fills it from the
 * core object by passing f.Ergebnis to the nested object's fromFinanzplanerKern.
 */
using System;
using System.Xml.Serialization;


namespace Webservice.Ergebnisse
{
    [Serializable]
    public class ZahlungsstromDetail
    {
        public ZahlungsstromDetailErgebnisse Ergebnis;

        public ZahlungsstromDetail()
        {
            Ergebnis = new ZahlungsstromDetailErgebnisse();
        }

        public void fromFinanzplanerKern(Finanzplaner.ZahlungsstromDetail f)
        {
            // The field is public and may be nulled after construction, so it is recreated; a null
            // f still throws.
            if (Ergebnis == null)
            {
                Ergebnis = new ZahlungsstromDetailErgebnisse();
            }
            Ergebnis.fromFinanzplanerKern(f.Ergebnis);
        }
    }
}
