using System;
using System.Collections.Generic;

namespace Finanzplaner.RechnerOnline
{
    /// <summary>
    /// Holds the texts for one supplementary cover. All properties stay null until assigned,
    /// including ListeLeistungen.
    /// </summary>
    public class OnlineRechnerKrankenversicherungEintrag
    {
        public OnlineRechnerKrankenversicherungEintrag()
        {
        }

        public String Beschriftung
        {
            get;
            set;
        }

        public String TextLeistungen
        {
            get;
            set;
        }

        public List<String> ListeLeistungen
        {
            get;
            set;
        }

        public String TextKosten
        {
            get;
            set;
        }
    }
}
