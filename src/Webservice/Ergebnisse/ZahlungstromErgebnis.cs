/*
 * Holds the computed summary of a payment stream: start age, end age and duration, the computed
 * start and end dates, the total amount, display flags and descriptive texts. The three
 * AlterErgebnis values are created by the constructor and filled through their own copy method.
 * All other fields are copied unchanged, so nothing here is computed.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class ZahlungstromErgebnis
    {
        public AlterErgebnis BeginnAlter;
        public AlterErgebnis EndAlter;
        public AlterErgebnis Dauer;
        public DateTime BeginnZeitpunktErrechnet;
        public DateTime EndZeitpunktErrechnet;
        public Boolean IsEndeEnabled;
        public Double GesamtBetrag;
        public String BetragText;
        public Boolean IsDynamikEnabled;

        public Finanzplaner.eVisibility ZeigeDynamik;
        public Finanzplaner.eVisibility ZeigeBeitrag;
        public Finanzplaner.eVisibility ZeigeZahlungBis;

        public String ZahlungsverlaufText;
        public String ZahlungsverlaufTextShort;

        public String ZahlweiseKurz;

        public ZahlungstromErgebnis()
        {
            this.BeginnAlter = new AlterErgebnis();
            this.EndAlter = new AlterErgebnis();
            this.Dauer = new AlterErgebnis();
        }

        /// <summary>
        /// The three AlterErgebnis parts are refreshed first, each reused in place or recreated if
        /// it is null. If one of them throws, the later parts and all scalar fields keep their
        /// previous values.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.ZahlungstromErgebnis f)
        {
            if (this.BeginnAlter == null)
            {
                this.BeginnAlter = new AlterErgebnis();
            }
            this.BeginnAlter.fromFinanzplanerKern(f.BeginnAlter);
            if (this.EndAlter == null)
            {
                this.EndAlter = new AlterErgebnis();
            }
            this.EndAlter.fromFinanzplanerKern(f.EndAlter);
            if (this.Dauer == null)
            {
                this.Dauer = new AlterErgebnis();
            }
            this.Dauer.fromFinanzplanerKern(f.Dauer);

            // The dates and GesamtBetrag are taken as the core computed them; Dauer is not derived
            // here from BeginnZeitpunktErrechnet and EndZeitpunktErrechnet.
            this.BeginnZeitpunktErrechnet = f.BeginnZeitpunktErrechnet;
            this.EndZeitpunktErrechnet = f.EndZeitpunktErrechnet;
            this.IsEndeEnabled = f.IsEndeEnabled;
            this.GesamtBetrag = f.GesamtBetrag;
            this.BetragText = f.BetragText;
            this.IsDynamikEnabled = f.IsDynamikEnabled;
            this.ZeigeDynamik = f.ZeigeDynamik;
            this.ZeigeBeitrag = f.ZeigeBeitrag;
            this.ZeigeZahlungBis = f.ZeigeZahlungBis;
            // ZahlungsverlaufText and its short form are copied separately, so the short text is
            // not cut from the long one here.
            this.ZahlungsverlaufText = f.ZahlungsverlaufText;
            this.ZahlungsverlaufTextShort = f.ZahlungsverlaufTextShort;
            this.ZahlweiseKurz = f.ZahlweiseKurz;
        }
    }
}
