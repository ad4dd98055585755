using System;
using System.Collections.Generic;

namespace Finanzplaner.RechnerOnline
{
    /// <summary>
    /// Eine mögliche Zusatzversicherung zur gesetzlichen Krankenversicherung mit ihren Leistungen
    /// und der Spanne ihrer Kosten je Zahlweise.
    /// </summary>
    public class AbschlussKrankenversicherungZusatzversicherung
    {
        public AbschlussKrankenversicherungZusatzversicherung()
        {
        }

        public String Titel
        {
            get;
            set;
        }

        public List<String> Leistungen
        {
            get;
            set;
        }

        public Double KostenVon
        {
            get;
            set;
        }

        public Double KostenBis
        {
            get;
            set;
        }

        public eZahlungsweise Zahlweise
        {
            get;
            set;
        }
    }
}
