/*
 * Models the fund data read from ITSG. Entry holds one fund's address, KIBS contribution rate,
 * last validity dates and its list of Umlagesatz rates, and formats them for display. KIBS is a
 * plain holder that pairs a bn with a contribution rate and its start date. Umlagesatz keeps the
 * rates of one levy, starting at -1, and maps its id to levy 1 or 2.
 */
using System;
using System.Linq;
using System.Text;
using Finanzplaner.ViewModel;
using Finanzplaner.Rechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Data;
using Finanzplaner.Allgemein;


namespace Finanzplaner.Schnittstellen.ITSG
{
    public class Entry : ViewModelBase
    {
        #region Eigene Variablen
        private double _Zusatzbeitrag_BeitragssatzKIBS;
        private FpList<Umlagesatz> _Umlagesaetze;
        private ADR _Adresse = null;
        private DateTime _LastUMEGueltigAb;
        private DateTime _LastKIBSGueltigAb;

        #endregion


        #region constructor
        /// <summary>
        /// Starts with both dates at DateTime.MinValue, an empty rate list and an empty ADR, so
        /// name and ToString can read Adresse right after construction.
        /// </summary>
        public Entry()
        {
            LastUMEGueltigAb = new DateTime();
            LastKIBSGueltigAb = new DateTime();

            // Neue Listen
            _Umlagesaetze = new FpList<Umlagesatz>();
            _Adresse = new ADR();

        }
        #endregion

        /// <summary>
        /// Read-only and derived from Adresse; it throws if Adresse has since been set to null.
        /// </summary>
        public string name
        {
            get { return Adresse.kurzbezeichnung; } 
        }
        
        #region Eigenschaften

        [XMLParser(0, 1)]
        public double Zusatzbeitrag_BeitragssatzKIBS
        {
            set { _Zusatzbeitrag_BeitragssatzKIBS = value; }
            get { return _Zusatzbeitrag_BeitragssatzKIBS; }
        }

        /// <summary>
        /// Unlike the other stored properties, it carries no XMLParser attribute.
        /// </summary>
        public FpList<Umlagesatz> Umlagesaetze
        {
            set { _Umlagesaetze = value; }
            get { return _Umlagesaetze; }
        }

        [XMLParser(0, 1)]
        public ADR Adresse
        {
            set { _Adresse = value; }
            get { return _Adresse; }
        }

        [XMLParser(0, 1)]
        public DateTime LastUMEGueltigAb
        {
            set { _LastUMEGueltigAb = value; }
            get { return _LastUMEGueltigAb; }
        }

        [XMLParser(0, 1)]
        public DateTime LastKIBSGueltigAb
        {
            set { _LastKIBSGueltigAb = value; }
            get { return _LastKIBSGueltigAb; }
        }

        /// <summary>
        /// Builds one line with the fields joined by " / ". For example, a fund with bn 123 and two
        /// rates gives "bn: 123 / name: X / Erstattungssatz: 80 / Erstattungssatz: 70 / ", which
        /// ends in the delimiter.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            String delimiter = " / ";

            sb.Append("bn: " + Adresse.bn + delimiter);
            sb.Append("name: " + name + delimiter);

            // A null list, which the public setter allows, is written as text instead of being
            // enumerated.
            if (Umlagesaetze == null)
            {
                sb.Append("Keine Umlagesätze" + delimiter);
            }
            else
            {
                foreach (Umlagesatz us in Umlagesaetze)
                {
                    sb.Append("Erstattungssatz: " + us.Erstattungssatz + delimiter);
                }
            }

            return sb.ToString();
        }
        #endregion

    }

    public class KIBS
    {
        private string _Bn;
        private DateTime _ZS_gueltig_ab;
        private double _Zusatzbeitrag_BeitragssatzKIBS;

        public KIBS()
        { 
        }

        public string bn
        {
            get { return _Bn; }
            set { _Bn = value; }
        }
        public double Zusatzbeitrag_BeitragssatzKIBS
        {
            get { return _Zusatzbeitrag_BeitragssatzKIBS; }
            set { _Zusatzbeitrag_BeitragssatzKIBS = value; }
        }
        public DateTime ZS_gueltig_ab
        {
            get { return _ZS_gueltig_ab; }
            set { _ZS_gueltig_ab = value; }
        }
    }

    public class Umlagesatz : ViewModelBase
    {
        #region Eigene Variablen
        double _BBG_U1_U2_Mutterschaft;
        double _Beitragssatz;
        double _Erstattung_Beitrag_TP;
        double _erstattungssatz;
        string _id;
        DateTime _gueltig_ab;

        #endregion
        /// <summary>
        /// Rates start at -1 rather than 0, so a rate that is never assigned reads as -1; id and
        /// gueltig_ab keep their defaults (null and DateTime.MinValue).
        /// </summary>
        public Umlagesatz()
        {
            _BBG_U1_U2_Mutterschaft = -1;
            _Beitragssatz = -1;
            _Erstattung_Beitrag_TP = -1;
            _erstattungssatz = -1;
        }

        #region Eigenschaften

        [XMLParser(0, 1)]
        public double BBG_U1_U2_Mutterschaft
        {
            set { _BBG_U1_U2_Mutterschaft = value; }
            get { return _BBG_U1_U2_Mutterschaft; }
        }

        [XMLParser(0, 1)]
        public double Beitragssatz
        {
            set { _Beitragssatz = value; }
            get { return _Beitragssatz; }
        }

        [XMLParser(0, 1)]
        public double Erstattung_Beitrag_TP
        {
            set { _Erstattung_Beitrag_TP = value; }
            get { return _Erstattung_Beitrag_TP; }
        }

        [XMLParser(0, 1)]
        public double Erstattungssatz
        {
            set { _erstattungssatz = value; }
            get { return _erstattungssatz; }
        }

        [XMLParser(0, 1)]
        public string id
        {
            set { _id = value; }
            get { return _id; }
        }

        [XMLParser(0, 1)]
        public DateTime gueltig_ab
        {
            set { _gueltig_ab = value; }
            get { return _gueltig_ab; }
        }

        /// <summary>
        /// Checks "U1" before "U2", so an id containing both gives 1; for example, "U2-abc" gives
        /// 2. An id with neither throws, and a null id throws on Contains.
        /// </summary>
        public int GetUmlagesatz()
        {
            if (id.Contains("U1")) return 1;
            else if (id.Contains("U2")) return 2;

            throw new Exception("Logoc Error; Unbekannter Umlagesatz --> darf es nicht geben");
        }
        #endregion

    }
}
