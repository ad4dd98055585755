/*
 * Plain data holders: ADR exposes three string properties tagged with XMLParser, and UME keeps
 * public fields plus a list of Umlagesatz entries.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;

namespace Finanzplaner.Schnittstellen.ITSG
{
    public class ADR : ViewModelBase
    {
        string betriebsnummer;
        string kurzbezeichnungWert;
        string nachfolgeBetriebsnummer;

        /// <summary>
        /// All three properties carry the same XMLParser(0, 1, "") marking, and each setter only
        /// assigns its backing field.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string bn
        {
            get { return betriebsnummer; }
            set { betriebsnummer = value; }
        }

        [XMLParser(0, 1, "")]
        public string kurzbezeichnung
        {
            get { return kurzbezeichnungWert; }
            set { kurzbezeichnungWert = value; }
        }

        [XMLParser(0, 1, "")]
        public string nachfolge_bn
        {
            get { return nachfolgeBetriebsnummer; }
            set { nachfolgeBetriebsnummer = value; }
        }
    }

    public class UME
    {
        public String bn;
        /// <summary>
        /// Both dates stay DateTime.MinValue until assigned.
        /// </summary>
        public DateTime gueltig_ab;
        public DateTime letzte_aenderung;
        /// <summary>
        /// Created with the instance, so entries can be added without a null check.
        /// </summary>
        public FpList<Umlagesatz> Umlagesaetze = new FpList<Umlagesatz>();

        public UME()
        {
           
        }
    }
}
