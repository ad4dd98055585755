/*
 * Converts the core's pension data into serializable web-service objects. Rentenangaben copies its
 * hint text and refreshes one RentenangabenErgebnisse. That result holds twelve AlterErgebnis
 * durations or ages, many paired with a DateTime of the same name plus Zeitpunkt, along with
 * visibility flags, hint strings and an amount. The constructor creates all twelve AlterErgebnis
 * members, and the conversion checks each of them for null before filling it in place, so a
 * deserialized or partly built instance can still be refreshed. The scalar and DateTime fields are
 * plain assignments from the source.
 */
using System;
using Finanzplaner;

namespace Webservice.Ergebnisse {
    [Serializable]
    public class Rentenangaben {
        public string EntgeltpunkteHinweis;
        public RentenangabenErgebnisse Ergebnisse;

        public Rentenangaben() {
            this.Ergebnisse = new RentenangabenErgebnisse();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.Rentenangaben f) {
            // Copied before Ergebnisse is touched, so it is already set if the nested conversion
            // later throws.
            EntgeltpunkteHinweis = f.EntgeltpunkteHinweis;
            if (this.Ergebnisse == null) { this.Ergebnisse = new RentenangabenErgebnisse(); }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
        }

    }

    [Serializable]
    public class RentenangabenErgebnisse {
        /// <summary>
        /// Durations and ages are kept as AlterErgebnis objects, each converted by its own
        /// fromFinanzplanerKern instead of being assigned directly.
        /// </summary>
        public AlterErgebnis HinterbliebenenversorgungAuszahlungsdauer;
        public eVisibility ZeigeHinterbliebenenversorgungAuszahlungsdauerEingabe;
        public eVisibility ZeigeHinterbliebenenversorgungAuszahlungsdauerErgebnis;
        public AlterErgebnis DauerDienstverhaeltnis;
        public AlterErgebnis DauerDienstverhaeltnisGesamt;
        public eVisibility ZeigeLaufzeitPrivateBU;
        public eVisibility ZeigeAuszahlungsdauer;
        public eVisibility ZeigeTeilzeitWochenstunden;
        public eVisibility ZeigeTeilzeitWochenstundenGeplant;
        public double SummePrivateBU;
        public string HinweisGewuenschterRentenbeginn;
        public string HinweisLebenserwartung;
        public string RentenbeginnInfo;
        public string BerechnungBisInfo;
        /// <summary>
        /// The DateTime fields keep DateTime.MinValue on a new instance until a conversion sets
        /// them.
        /// </summary>
        public DateTime ArbeitsendeZeitpunkt;
        public DateTime GewuenschterRentenbeginnZeitpunkt;
        public DateTime RentenPensionZahlungAbZeitpunkt;
        public DateTime LebenserwartungSterbetafelZeitpunkt;
        /// <summary>
        /// Each life-expectancy variant has an age and a point in time; the Sterbetafel, Unisex,
        /// DAV2004R and GUI pairs are converted separately, and LebenserwartungGUIBeschriftung
        /// carries the label that goes with the GUI pair.
        /// </summary>
        public AlterErgebnis LebenserwartungSterbetafel;
        public AlterErgebnis LebenserwartungUnisex;
        public DateTime LebenserwartungUnisexZeitpunkt;
        public AlterErgebnis Lebenserwartung_nach_DAV2004R;
        public DateTime Lebenserwartung_nach_DAV2004R_Zeitpunkt;
        public string LebenserwartungGUIBeschriftung;
        public AlterErgebnis LebenserwartungGUI;
        public DateTime LebenserwartungGUIZeitpunkt;
        public AlterErgebnis Regelaltersrentenbeginn;
        public DateTime RegelaltersrentenbeginnZeitpunkt;

        /// <summary>
        /// Berechnung_bis_Zeitpunkt has no AlterErgebnis partner and is copied as a single
        /// DateTime.
        /// </summary>
        public DateTime Berechnung_bis_Zeitpunkt;
        public AlterErgebnis DauerBisRentenbeginn;
        public AlterErgebnis DauerRente;
        public AlterErgebnis Alter_bei_Eintritt_in_das_Berufsleben;
        public AlterErgebnis DauerBisStatistischeLebenserwartung;

        /// <summary>
        /// Creating all twelve AlterErgebnis members up front means a new instance has no null
        /// nested results, even before any conversion.
        /// </summary>
        public RentenangabenErgebnisse() {
            HinterbliebenenversorgungAuszahlungsdauer = new AlterErgebnis();
            DauerDienstverhaeltnis = new AlterErgebnis();
            DauerDienstverhaeltnisGesamt = new AlterErgebnis();
            LebenserwartungSterbetafel = new AlterErgebnis();
            LebenserwartungUnisex = new AlterErgebnis();
            Lebenserwartung_nach_DAV2004R = new AlterErgebnis();
            LebenserwartungGUI = new AlterErgebnis();
            Regelaltersrentenbeginn = new AlterErgebnis();
            DauerBisRentenbeginn = new AlterErgebnis();
            DauerRente = new AlterErgebnis();
            Alter_bei_Eintritt_in_das_Berufsleben = new AlterErgebnis();
            DauerBisStatistischeLebenserwartung = new AlterErgebnis();
        }

        /// <summary>
        /// Every line reads only from f and writes a single field of this object, so the values do
        /// not depend on each other. A null nested source, such as f.DauerRente, throws inside the
        /// matching AlterErgebnis call and leaves the fields after it unconverted.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.RentenangabenErgebnisse f) {
            if (HinterbliebenenversorgungAuszahlungsdauer == null) { HinterbliebenenversorgungAuszahlungsdauer = new AlterErgebnis(); }
            HinterbliebenenversorgungAuszahlungsdauer.fromFinanzplanerKern(f.HinterbliebenenversorgungAuszahlungsdauer);
            ZeigeHinterbliebenenversorgungAuszahlungsdauerEingabe = f.ZeigeHinterbliebenenversorgungAuszahlungsdauerEingabe;
            ZeigeHinterbliebenenversorgungAuszahlungsdauerErgebnis = f.ZeigeHinterbliebenenversorgungAuszahlungsdauerErgebnis;
            if (DauerDienstverhaeltnis == null) { DauerDienstverhaeltnis = new AlterErgebnis(); }
            DauerDienstverhaeltnis.fromFinanzplanerKern(f.DauerDienstverhaeltnis);
            if (DauerDienstverhaeltnisGesamt == null) { DauerDienstverhaeltnisGesamt = new AlterErgebnis(); }
            DauerDienstverhaeltnisGesamt.fromFinanzplanerKern(f.DauerDienstverhaeltnisGesamt);
            ZeigeLaufzeitPrivateBU = f.ZeigeLaufzeitPrivateBU;
            ZeigeAuszahlungsdauer = f.ZeigeAuszahlungsdauer;
            ZeigeTeilzeitWochenstunden = f.ZeigeTeilzeitWochenstunden;
            ZeigeTeilzeitWochenstundenGeplant = f.ZeigeTeilzeitWochenstundenGeplant;
            SummePrivateBU = f.SummePrivateBU;
            HinweisGewuenschterRentenbeginn = f.HinweisGewuenschterRentenbeginn;
            HinweisLebenserwartung = f.HinweisLebenserwartung;
            RentenbeginnInfo = f.RentenbeginnInfo;
            BerechnungBisInfo = f.BerechnungBisInfo;
            // The four points in time are assigned directly, since DateTime is a value type.
            ArbeitsendeZeitpunkt = f.ArbeitsendeZeitpunkt;
            GewuenschterRentenbeginnZeitpunkt = f.GewuenschterRentenbeginnZeitpunkt;
            RentenPensionZahlungAbZeitpunkt = f.RentenPensionZahlungAbZeitpunkt;
            LebenserwartungSterbetafelZeitpunkt = f.LebenserwartungSterbetafelZeitpunkt;
            if (LebenserwartungSterbetafel == null) { LebenserwartungSterbetafel = new AlterErgebnis(); }
            LebenserwartungSterbetafel.fromFinanzplanerKern(f.LebenserwartungSterbetafel);
            if (LebenserwartungUnisex == null) { LebenserwartungUnisex = new AlterErgebnis(); }
            LebenserwartungUnisex.fromFinanzplanerKern(f.LebenserwartungUnisex);
            LebenserwartungUnisexZeitpunkt = f.LebenserwartungUnisexZeitpunkt;
            if (Lebenserwartung_nach_DAV2004R == null) { Lebenserwartung_nach_DAV2004R = new AlterErgebnis(); }
            Lebenserwartung_nach_DAV2004R.fromFinanzplanerKern(f.Lebenserwartung_nach_DAV2004R);
            Lebenserwartung_nach_DAV2004R_Zeitpunkt = f.Lebenserwartung_nach_DAV2004R_Zeitpunkt;
            LebenserwartungGUIBeschriftung = f.LebenserwartungGUIBeschriftung;
            if (LebenserwartungGUI == null) { LebenserwartungGUI = new AlterErgebnis(); }
            LebenserwartungGUI.fromFinanzplanerKern(f.LebenserwartungGUI);
            LebenserwartungGUIZeitpunkt = f.LebenserwartungGUIZeitpunkt;
            if (Regelaltersrentenbeginn == null) { Regelaltersrentenbeginn = new AlterErgebnis(); }
            Regelaltersrentenbeginn.fromFinanzplanerKern(f.Regelaltersrentenbeginn);
            RegelaltersrentenbeginnZeitpunkt = f.RegelaltersrentenbeginnZeitpunkt;
            Berechnung_bis_Zeitpunkt = f.Berechnung_bis_Zeitpunkt;
            // Guard and refresh share one line here but work the same way as the two-line pairs
            // above.
            if (DauerBisRentenbeginn == null) { DauerBisRentenbeginn = new AlterErgebnis(); } DauerBisRentenbeginn.fromFinanzplanerKern(f.DauerBisRentenbeginn);
            if (DauerRente == null) { DauerRente = new AlterErgebnis(); } DauerRente.fromFinanzplanerKern(f.DauerRente);
            if (Alter_bei_Eintritt_in_das_Berufsleben == null) { Alter_bei_Eintritt_in_das_Berufsleben = new AlterErgebnis(); }
            Alter_bei_Eintritt_in_das_Berufsleben.fromFinanzplanerKern(f.Alter_bei_Eintritt_in_das_Berufsleben);
            if (DauerBisStatistischeLebenserwartung == null) { DauerBisStatistischeLebenserwartung = new AlterErgebnis(); }
            DauerBisStatistischeLebenserwartung.fromFinanzplanerKern(f.DauerBisStatistischeLebenserwartung);
        }

    }


}
