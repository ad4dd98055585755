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

        /// <summary>
        /// The entry as one visible result box for the reports: the label as header, the benefit
        /// text with one line per listed benefit as content and the cost text as footer.
        /// </summary>
        public List<OnlineRechnerBoxErgebnis> Liste
        {
            get
            {
                var content = TextLeistungen ?? string.Empty;
                if (ListeLeistungen != null)
                {
                    foreach (var leistung in ListeLeistungen)
                    {
                        content += Environment.NewLine + "- " + leistung;
                    }
                }
                return new List<OnlineRechnerBoxErgebnis>
                {
                    new OnlineRechnerBoxErgebnis
                    {
                        Header = Beschriftung,
                        Header2 = string.Empty,
                        Content = content,
                        Footer = TextKosten,
                        Sichtbar = true
                    }
                };
            }
        }
    }
}
