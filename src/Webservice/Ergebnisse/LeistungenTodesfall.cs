/*
 * Converts the core's death-benefit data into serializable web-service objects.
 * LeistungenTodesfall refreshes its result object and copies the Flipper flag. That result copies
 * its visibility flags and amounts, rebuilds the per-year list of insured sums, and refreshes the
 * pension duration in place. Each yearly entry consists only of value fields copied one by one.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse {
    [Serializable]
    public class LeistungenTodesfall  {
        public LeistungenTodesfallErgebnisse Ergebnis;
        public bool Flipper;

        public LeistungenTodesfall() {
            Ergebnis = new LeistungenTodesfallErgebnisse();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenTodesfall f) {
            if (Ergebnis == null) { Ergebnis = new LeistungenTodesfallErgebnisse(); }
            Ergebnis.fromFinanzplanerKern(f.Ergebnis);
            Flipper = f.Flipper;
        }
    }

    [Serializable]
    public class LeistungenTodesfallErgebnisse  {
        public eVisibility ZeigeTabelle;
        public eVisibility ZeigeStatischeLeistung;
        public List<LeistungenTodesfallJahresDetailsErg> VersicherungsSummen;
        public double TodesfallLeistungErstesJahr;
        /// <summary>
        /// Unlike the AlterErgebnis members used elsewhere in these results, this field has the
        /// type Alter, which has its own fromFinanzplanerKern.
        /// </summary>
        public Alter Verrentungsdauer;
        public double Rente;

        public LeistungenTodesfallErgebnisse() {
            VersicherungsSummen = new List<LeistungenTodesfallJahresDetailsErg>();
            Verrentungsdauer = new Alter();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenTodesfallErgebnisse f) {
            ZeigeTabelle = f.ZeigeTabelle;
            ZeigeStatischeLeistung = f.ZeigeStatischeLeistung;
            if (VersicherungsSummen == null) { VersicherungsSummen = new List<LeistungenTodesfallJahresDetailsErg>(); }
            // The yearly list is emptied and rebuilt, so its order and length follow
            // f.VersicherungsSummen exactly.
            VersicherungsSummen.Clear();
            foreach(var item in f.VersicherungsSummen) {
                var lti = new LeistungenTodesfallJahresDetailsErg();
                lti.fromFinanzplanerKern(item);
                VersicherungsSummen.Add(lti);
            }
            TodesfallLeistungErstesJahr = f.TodesfallLeistungErstesJahr;
            if (Verrentungsdauer == null) { Verrentungsdauer = new Alter(); }
            Verrentungsdauer.fromFinanzplanerKern(f.Verrentungsdauer);
            Rente = f.Rente;
        }
    }

    [Serializable]
    public class LeistungenTodesfallJahresDetailsErg  {
        public int VersicherungsJahr;
        /// <summary>
        /// As DateTime values, von and bis stay at DateTime.MinValue until fromFinanzplanerKern
        /// fills them.
        /// </summary>
        public DateTime von;
        public DateTime bis;
        public double VersicherungsSumme;

        /// <summary>
        /// Nothing needs to be created here, because every field is a value type or DateTime with a
        /// usable default.
        /// </summary>
        public LeistungenTodesfallJahresDetailsErg() { }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenTodesfallJahresDetailsErg f) {
            VersicherungsJahr = f.VersicherungsJahr;
            von = f.von;
            bis = f.bis;
            VersicherungsSumme = f.VersicherungsSumme;
        }
    }

}
