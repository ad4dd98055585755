/*
 * Holds the web service's input in three public fields. The constructor fills them through init,
 * so a new instance starts with none of them null.
 */
using System;
using System.Web;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Parser;

namespace Webservice.Eingaben
{
    [Serializable]
    public class FinanzplanerEingaben
    {
        public Versionsinfos General;
        public Fall Fall;
        public EinzelrechnerEingaben Einzelrechner;

        public FinanzplanerEingaben()
        {
            init();
        }

        /// <summary>
        /// Replaces all three fields with new instances, so calling it again discards any values
        /// set earlier.
        /// </summary>
        public void init()
        {
            General = new Versionsinfos();
            Fall = new Fall();
            Einzelrechner = new EinzelrechnerEingaben();
        }
    }
}
