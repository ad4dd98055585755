using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner
{
    /// <summary>
    /// The choices of the contract filter: "Alle anzeigen" and every contract filter that at
    /// least one contract of the case matches, as display texts in the order of the filter enum.
    /// </summary>
    public static class VersichungFilterHelper
    {
        public static List<string> GetFilter(Fall fall)
        {
            List<VersicherungItem> alle = VersicherungenListe.GetVersicherungenListe(fall, "*", eVersicherungenFilter.AlleAnzeigen, eZuordnung.Alle, eVersicherungssortierung.Standard, false);
            List<string> filter = new List<string>();
            foreach (eVersicherungenFilter f in Enum.GetValues(typeof(eVersicherungenFilter)))
            {
                if (f == eVersicherungenFilter.AlleAnzeigen || alle.Any(i => VersicherungenListe.Passt(f, i)))
                {
                    filter.Add(FastStringEnumHelper.stringValueOf(f));
                }
            }
            return filter;
        }
    }
}
