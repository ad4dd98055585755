/*
 * Holds a child's full name and birth date, copied unchanged from the core object. Before the
 * copy, VollerName is null and Geburtsdatum is DateTime.MinValue.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class VersichertePersonKindErgebnisse
    {
        public String VollerName;
        public DateTime Geburtsdatum;

        public VersichertePersonKindErgebnisse()
        {
        }
        public void fromFinanzplanerKern(Finanzplaner.VersichertePersonKindErgebnisse f)
        {
            this.VollerName = f.VollerName;
            this.Geburtsdatum = f.Geburtsdatum;
        }
    }
}
