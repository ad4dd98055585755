/*
 * Holds serializable web-service result objects that mirror calculation results of the
 * Finanzplaner core: historical charts, a capital-account calculator with its payment rows,
 * life-expectancy tables and index and investment charts. Each class offers fromFinanzplanerKern,
 * which copies scalar and text fields one by one and hands each nested core object to the matching
 * web-side class's own fromFinanzplanerKern, so one top-level call walks the whole result tree.
 * Constructors pre-create the nested objects and lists. The copy methods recreate any member set
 * to null, then clear each list and refill it with new web-side objects. Copying runs only from
 * core to web; no method here writes back.
 */
using System;
using System.Collections.Generic;
using Webservice.Mittel;

namespace Webservice.Ergebnisse {
    /// <summary>
    /// Top-level result of the historical charts calculation: two HistorischeChartsMonat records
    /// named Volatilitaeten and Effektivzinsen, a list of result rows, one record per month in
    /// Monate, ten disclaimer texts and a hint text, all taken from the core.
    /// </summary>
    [Serializable]
    public class HistorischeChartsRechnerErgebnisse {
        public HistorischeChartsMonat Volatilitaeten;
        public HistorischeChartsMonat Effektivzinsen;
        public List<HistorischeChartsErgebnis> Liste;
        public List<HistorischeChartsMonat> Monate;
        public string Disclaimer;
        public string Disclaimer2;
        public string Disclaimer3;
        public string Disclaimer4;
        public string Disclaimer5;
        public string Disclaimer6;
        public string Disclaimer7;
        public string Disclaimer8;
        public string Disclaimer9;
        public string Disclaimer10;
        public string HinweisText;

        /// <summary>
        /// Creates the nested records and empty lists up front so a new instance has no null
        /// members before any copy.
        /// </summary>
        public HistorischeChartsRechnerErgebnisse() {
            Volatilitaeten = new HistorischeChartsMonat();
            Effektivzinsen = new HistorischeChartsMonat();
            Liste = new List<HistorischeChartsErgebnis>();
            Monate = new List<HistorischeChartsMonat>();
        }

        /// <summary>
        /// Fills this object from a core result. Nested records are reused and overwritten in
        /// place, and the lists are cleared first, so a repeated call replaces rather than appends:
        /// with 3 old rows in Liste and 2 in f.Liste, Liste ends with 2. Expects f and its
        /// Volatilitaeten, Effektivzinsen, Liste and Monate to be non-null, since foreach over a
        /// null list throws NullReferenceException.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.HistorischeCharts.HistorischeChartsRechnerErgebnisse f) {
            // The field is public and may have been set to null after construction, so it is
            // recreated before the nested copy dereferences it.
            if (Volatilitaeten == null) Volatilitaeten = new HistorischeChartsMonat();
            Volatilitaeten.fromFinanzplanerKern(f.Volatilitaeten);
            if (Effektivzinsen == null) Effektivzinsen = new HistorischeChartsMonat();
            Effektivzinsen.fromFinanzplanerKern(f.Effektivzinsen);
            if (Liste == null) Liste = new List<HistorischeChartsErgebnis>();
            Liste.Clear();
            // Each core row becomes a new web-side object, so Liste holds no row instances from
            // the core, and the source order is kept.
            foreach (Finanzplaner.HistorischeCharts.HistorischeChartsErgebnis r in f.Liste) {
                HistorischeChartsErgebnis e = new HistorischeChartsErgebnis();
                e.fromFinanzplanerKern(r);
                Liste.Add(e);
            }
            if (Monate == null) Monate = new List<HistorischeChartsMonat>();
            Monate.Clear();
            foreach (Finanzplaner.HistorischeCharts.HistorischeChartsMonat r in f.Monate) {
                HistorischeChartsMonat d = new HistorischeChartsMonat();
                d.fromFinanzplanerKern(r);
                Monate.Add(d);
            }
            // Texts are plain reference copies; a null in the core stays null here.
            Disclaimer = f.Disclaimer;
            Disclaimer2 = f.Disclaimer2;
            Disclaimer3 = f.Disclaimer3;
            Disclaimer4 = f.Disclaimer4;
            Disclaimer5 = f.Disclaimer5;
            Disclaimer6 = f.Disclaimer6;
            Disclaimer7 = f.Disclaimer7;
            Disclaimer8 = f.Disclaimer8;
            Disclaimer9 = f.Disclaimer9;
            Disclaimer10 = f.Disclaimer10;
            HinweisText = f.HinweisText;
        }
    }

    /// <summary>
    /// Values of one month in the historical chart series: a reference date and one double per
    /// asset class, plus inflation, withdrawal, savings rate and cumulative deposits and
    /// withdrawals.
    /// </summary>
    [Serializable]
    public class HistorischeChartsMonat {
        public DateTime Stichtag;
        public double Festgeld;
        public double Sparbuch;
        public double Goldpreis;
        public double Inflationsrate;
        public double DAX;
        public double REX;
        public double MSCI_World;
        public double MSCI_Europe;
        public double Immofonds;
        public double Entnahme;
        public double Sparrate;
        public double SummeEinzahlungen;
        public double SummeEntnahmen;

        public HistorischeChartsMonat() {
        }

        /// <summary>
        /// Flat field-by-field copy with no conversion, so every value keeps the core's unit and
        /// scale; f must not be null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.HistorischeCharts.HistorischeChartsMonat f) {
            Stichtag = f.Stichtag;
            Festgeld = f.Festgeld;
            Sparbuch = f.Sparbuch;
            Goldpreis = f.Goldpreis;
            Inflationsrate = f.Inflationsrate;
            DAX = f.DAX;
            REX = f.REX;
            MSCI_World = f.MSCI_World;
            MSCI_Europe = f.MSCI_Europe;
            Immofonds = f.Immofonds;
            Entnahme = f.Entnahme;
            Sparrate = f.Sparrate;
            SummeEinzahlungen = f.SummeEinzahlungen;
            SummeEntnahmen = f.SummeEntnahmen;
        }
    }

    /// <summary>
    /// Result of the capital-account calculator: totals, effective rate, payout, texts describing
    /// the calculation method, visibility flags for the tables, the warning, plausibility and rate
    /// display, and the payment rows.
    /// </summary>
    [Serializable]
    public class KapitalKontoRechnerErgebnis {
        public double SummeEinzahlungen;
        public double SummeAuszahlungen;
        public double Effektivzins;
        public double Auszahlung;
        /// <summary>
        /// Visibility values keep the core's own Finanzplaner.eVisibility type, with no web-side
        /// mirror class, so they are assigned without conversion.
        /// </summary>
        public Finanzplaner.eVisibility ZeigeTabellePAngV;
        public Finanzplaner.eVisibility ZeigeTabelleEU3043_365;
        public string MethodeUeberschrift;
        public string MethodeText1;
        public string MethodePunkt1;
        public string MethodePunkt2;
        public string MethodePunkt3;
        public string MethodeText2;
        public string MethodeToolTipText;
        public Finanzplaner.eVisibility ZeigeWarnung;
        public List<KapitalKontoZahlung> Zahlungen;
        public string Warnung;
        public string HinweisEffektivzins;
        public Finanzplaner.eVisibility PlausibilitätVisible;
        public Finanzplaner.eVisibility RenditeVisible;
        public Finanzplaner.eVisibility EffektivzinsVisible;

        public KapitalKontoRechnerErgebnis() {
            Zahlungen = new List<KapitalKontoZahlung>();
        }

        /// <summary>
        /// Copies totals, texts and flags directly, then clears Zahlungen and rebuilds it from
        /// f.Zahlungen, which must not be null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.KapitalKontoRechnerErgebnis f) {
            SummeEinzahlungen = f.SummeEinzahlungen;
            SummeAuszahlungen = f.SummeAuszahlungen;
            Effektivzins = f.Effektivzins;
            Auszahlung = f.Auszahlung;
            ZeigeTabellePAngV = f.ZeigeTabellePAngV;
            ZeigeTabelleEU3043_365 = f.ZeigeTabelleEU3043_365;
            MethodeUeberschrift = f.MethodeUeberschrift;
            MethodeText1 = f.MethodeText1;
            MethodePunkt1 = f.MethodePunkt1;
            MethodePunkt2 = f.MethodePunkt2;
            MethodePunkt3 = f.MethodePunkt3;
            MethodeText2 = f.MethodeText2;
            MethodeToolTipText = f.MethodeToolTipText;
            ZeigeWarnung = f.ZeigeWarnung;
            if (Zahlungen == null) Zahlungen = new List<KapitalKontoZahlung>();
            Zahlungen.Clear();
            // Each payment row is converted into a fresh object through
            // KapitalKontoZahlung.fromFinanzplanerKern, keeping the source order.
            foreach (Finanzplaner.Rechner.KapitalKontoZahlung r in f.Zahlungen) {
                KapitalKontoZahlung e = new KapitalKontoZahlung();
                e.fromFinanzplanerKern(r);
                Zahlungen.Add(e);
            }
            Warnung = f.Warnung;
            HinweisEffektivzins = f.HinweisEffektivzins;
            PlausibilitätVisible = f.PlausibilitätVisible;
            RenditeVisible = f.RenditeVisible;
            EffektivzinsVisible = f.EffektivzinsVisible;
        }
    }

    /// <summary>
    /// One row of the capital-account payment schedule: running number, year, date, remark, three
    /// day-count fields (Tage, TageEU3042, Tage360), amount, interest, capital, costs, taxes,
    /// running sums and present values.
    /// </summary>
    [Serializable]
    public class KapitalKontoZahlung {
        public int Nummer;
        public int Jahr;
        public Date Datum;
        public string Bemerkung;
        public int Tage;
        public double TageEU3042;
        public double Tage360;
        public double Betrag;
        public double Zinsen;
        public double Kapital;
        public bool VerrechnungZinsen;
        public double Kosten;
        public double Steuern;
        public double SummeZinsen;
        public double SummeSteuern;
        public double Barwert;
        public double SummeBarwert;

        /// <summary>
        /// Creates Datum so the date member of a new row is not null.
        /// </summary>
        public KapitalKontoZahlung() {
            Datum = new Date();
        }

        /// <summary>
        /// Copies every field; Datum is recreated only if it was set to null, then filled through
        /// Date.fromFinanzplanerKern rather than replaced by the core's object.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.KapitalKontoZahlung f) {
            Nummer = f.Nummer;
            Jahr = f.Jahr;
            if (Datum == null) Datum = new Date();
            Datum.fromFinanzplanerKern(f.Datum);
            Bemerkung = f.Bemerkung;
            Tage = f.Tage;
            TageEU3042 = f.TageEU3042;
            Tage360 = f.Tage360;
            Betrag = f.Betrag;
            Zinsen = f.Zinsen;
            Kapital = f.Kapital;
            VerrechnungZinsen = f.VerrechnungZinsen;
            Kosten = f.Kosten;
            Steuern = f.Steuern;
            SummeZinsen = f.SummeZinsen;
            SummeSteuern = f.SummeSteuern;
            Barwert = f.Barwert;
            SummeBarwert = f.SummeBarwert;
        }
    }

    /// <summary>
    /// Life-expectancy result: four AlterErgebnis durations (until retirement and three annuity
    /// periods for the DAV2004, Unisex and Stat bases), a note, a source text, and three
    /// year-by-year tables, one per basis.
    /// </summary>
    [Serializable]
    public class LebenserwartungErgebnisse {
        public AlterErgebnis DauerBisRentenBeginn;
        public AlterErgebnis VerrentungsdauerDAV2004;
        public AlterErgebnis VerrentungsdauerUnisex;
        public AlterErgebnis VerrentungsdauerStat;
        public string WichtigerHinweis;
        public string Quelle;
        public List<LebenserwartungJahr> JahreDAV2004;
        public List<LebenserwartungJahr> JahreStat;
        public List<LebenserwartungJahr> JahreUnisex;

        public LebenserwartungErgebnisse() {
            DauerBisRentenBeginn = new AlterErgebnis();
            VerrentungsdauerDAV2004 = new AlterErgebnis();
            VerrentungsdauerUnisex = new AlterErgebnis();
            VerrentungsdauerStat = new AlterErgebnis();
            JahreDAV2004 = new List<LebenserwartungJahr>();
            JahreStat = new List<LebenserwartungJahr>();
            JahreUnisex = new List<LebenserwartungJahr>();
        }

        /// <summary>
        /// Fills the four durations in place, copies the two texts, then clears and rebuilds each
        /// of the three year tables from its own source list, so JahreStat is never filled from
        /// JahreDAV2004 or JahreUnisex. All source members must be non-null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.LebenserwartungErgebnisse f) {
            if (DauerBisRentenBeginn == null) DauerBisRentenBeginn = new AlterErgebnis();
            DauerBisRentenBeginn.fromFinanzplanerKern(f.DauerBisRentenBeginn);
            if (VerrentungsdauerDAV2004 == null) VerrentungsdauerDAV2004 = new AlterErgebnis();
            VerrentungsdauerDAV2004.fromFinanzplanerKern(f.VerrentungsdauerDAV2004);
            if (VerrentungsdauerUnisex == null) VerrentungsdauerUnisex = new AlterErgebnis();
            VerrentungsdauerUnisex.fromFinanzplanerKern(f.VerrentungsdauerUnisex);
            if (VerrentungsdauerStat == null) VerrentungsdauerStat = new AlterErgebnis();
            VerrentungsdauerStat.fromFinanzplanerKern(f.VerrentungsdauerStat);
            WichtigerHinweis = f.WichtigerHinweis;
            Quelle = f.Quelle;
            if (JahreDAV2004 == null) JahreDAV2004 = new List<LebenserwartungJahr>();
            JahreDAV2004.Clear();
            foreach (Finanzplaner.Rechner.LebenserwartungJahr r in f.JahreDAV2004) {
                LebenserwartungJahr e = new LebenserwartungJahr();
                e.fromFinanzplanerKern(r);
                JahreDAV2004.Add(e);
            }
            if (JahreStat == null) JahreStat = new List<LebenserwartungJahr>();
            JahreStat.Clear();
            foreach (Finanzplaner.Rechner.LebenserwartungJahr r in f.JahreStat) {
                LebenserwartungJahr e = new LebenserwartungJahr();
                e.fromFinanzplanerKern(r);
                JahreStat.Add(e);
            }
            if (JahreUnisex == null) JahreUnisex = new List<LebenserwartungJahr>();
            JahreUnisex.Clear();
            foreach (Finanzplaner.Rechner.LebenserwartungJahr r in f.JahreUnisex) {
                LebenserwartungJahr e = new LebenserwartungJahr();
                e.fromFinanzplanerKern(r);
                JahreUnisex.Add(e);
            }
        }
    }

    /// <summary>
    /// One row of a life-expectancy table: age, calendar year, and a separate AlterErgebnis for men
    /// and for women.
    /// </summary>
    [Serializable]
    public class LebenserwartungJahr {
        public int Alter;
        public int Jahr;
        public AlterErgebnis LebenserwartungMann;
        public AlterErgebnis LebenserwartungFrau;

        public LebenserwartungJahr() {
            LebenserwartungMann = new AlterErgebnis();
            LebenserwartungFrau = new AlterErgebnis();
        }

        /// <summary>
        /// Copies age and year, then fills both AlterErgebnis members in place, recreating either
        /// one first if it was set to null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.LebenserwartungJahr f) {
            Alter = f.Alter;
            Jahr = f.Jahr;
            if (LebenserwartungMann == null) LebenserwartungMann = new AlterErgebnis();
            LebenserwartungMann.fromFinanzplanerKern(f.LebenserwartungMann);
            if (LebenserwartungFrau == null) LebenserwartungFrau = new AlterErgebnis();
            LebenserwartungFrau.fromFinanzplanerKern(f.LebenserwartungFrau);
        }
    }

    /// <summary>
    /// Result of the index comparison chart: date range, value-growth visibility, one detail block
    /// per index (DAX, REX, Gold, EUROSTOXX50, DowJones, SP500), one investment block per index
    /// plus two sum blocks, tooltip events, labels, investment duration with its text, and hint and
    /// disclaimer texts.
    /// </summary>
    [Serializable]
    public class DaxChartErgebnisse {
        public DateTime MinDatum;
        public DateTime MaxDatum;
        public Finanzplaner.eVisibility ZeigeWertzuwachs;
        public DaxChartErgebnisseDetail DAX;
        public DaxChartErgebnisseDetail REX;
        public DaxChartErgebnisseDetail Gold;
        public DaxChartErgebnisseDetail EUROSTOXX50;
        public DaxChartErgebnisseDetail DowJones;
        public DaxChartErgebnisseDetail SP500;
        public DaxChartErgebnisseDetail AnlageDAX;
        public DaxChartErgebnisseDetail AnlageGold;
        public DaxChartErgebnisseDetail AnlageREX;
        public DaxChartErgebnisseDetail AnlageEUROSTOXX50;
        public DaxChartErgebnisseDetail AnlageDowJones;
        public DaxChartErgebnisseDetail AnlageSP500;
        public DaxChartErgebnisseDetail AnlageSumme;
        public DaxChartErgebnisseDetail AnlageSummeCDC;
        public List<DAXChartErgebnisseToolTip> DAXEreignisseTTT;
        public string BeschriftungVergleich;
        public string BeschriftungVergleich2;
        public AlterErgebnis Anlagedauer;
        public string AnlageDauerText;
        public string WichtigerHinweis;
        public string HinweisWertzuwachs1;
        public string HinweisWertzuwachs2;
        public string HinweisGold;
        public string HinweisREX;
        public string HinweisVolatilitaet;
        public string HinweisText;
        public string HilfeVolatilitaet;
        public string Disclaimer;
        public string Disclaimer2;
        public string Disclaimer3;
        public string Disclaimer4;
        public string Disclaimer5;
        public string Disclaimer6;
        public string Disclaimer7;
        public string Disclaimer8;
        public string Disclaimer9;
        public string Disclaimer10;

        /// <summary>
        /// Pre-creates all fourteen detail blocks, the tooltip list and Anlagedauer, so none of
        /// them is null before the first copy.
        /// </summary>
        public DaxChartErgebnisse() {
            DAX = new DaxChartErgebnisseDetail();
            REX = new DaxChartErgebnisseDetail();
            Gold = new DaxChartErgebnisseDetail();
            EUROSTOXX50 = new DaxChartErgebnisseDetail();
            DowJones = new DaxChartErgebnisseDetail();
            SP500 = new DaxChartErgebnisseDetail();
            AnlageDAX = new DaxChartErgebnisseDetail();
            AnlageGold = new DaxChartErgebnisseDetail();
            AnlageREX = new DaxChartErgebnisseDetail();
            AnlageEUROSTOXX50 = new DaxChartErgebnisseDetail();
            AnlageDowJones = new DaxChartErgebnisseDetail();
            AnlageSP500 = new DaxChartErgebnisseDetail();
            AnlageSumme = new DaxChartErgebnisseDetail();
            AnlageSummeCDC = new DaxChartErgebnisseDetail();
            DAXEreignisseTTT = new List<DAXChartErgebnisseToolTip>();
            Anlagedauer = new AlterErgebnis();
        }

        /// <summary>
        /// Copies the dates and the flag, then fills each detail block in place through
        /// DaxChartErgebnisseDetail.fromFinanzplanerKern, which also rebuilds that block's data
        /// points, so one call copies every chart series. Each member of f handed on must be
        /// non-null. A new series needs a field, a constructor line and a copy line here.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.DaxChartErgebnisse f) {
            MinDatum = f.MinDatum;
            MaxDatum = f.MaxDatum;
            ZeigeWertzuwachs = f.ZeigeWertzuwachs;
            if (DAX == null) DAX = new DaxChartErgebnisseDetail();
            DAX.fromFinanzplanerKern(f.DAX);
            if (REX == null) REX = new DaxChartErgebnisseDetail();
            REX.fromFinanzplanerKern(f.REX);
            if (Gold == null) Gold = new DaxChartErgebnisseDetail();
            Gold.fromFinanzplanerKern(f.Gold);
            if (EUROSTOXX50 == null) EUROSTOXX50 = new DaxChartErgebnisseDetail();
            EUROSTOXX50.fromFinanzplanerKern(f.EUROSTOXX50);
            if (DowJones == null) DowJones = new DaxChartErgebnisseDetail();
            DowJones.fromFinanzplanerKern(f.DowJones);
            if (SP500 == null) SP500 = new DaxChartErgebnisseDetail();
            SP500.fromFinanzplanerKern(f.SP500);
            if (AnlageDAX == null) AnlageDAX = new DaxChartErgebnisseDetail();
            AnlageDAX.fromFinanzplanerKern(f.AnlageDAX);
            if (AnlageGold == null) AnlageGold = new DaxChartErgebnisseDetail();
            AnlageGold.fromFinanzplanerKern(f.AnlageGold);
            if (AnlageREX == null) AnlageREX = new DaxChartErgebnisseDetail();
            AnlageREX.fromFinanzplanerKern(f.AnlageREX);
            if (AnlageEUROSTOXX50 == null) AnlageEUROSTOXX50 = new DaxChartErgebnisseDetail();
            AnlageEUROSTOXX50.fromFinanzplanerKern(f.AnlageEUROSTOXX50);
            if (AnlageDowJones == null) AnlageDowJones = new DaxChartErgebnisseDetail();
            AnlageDowJones.fromFinanzplanerKern(f.AnlageDowJones);
            if (AnlageSP500 == null) AnlageSP500 = new DaxChartErgebnisseDetail();
            AnlageSP500.fromFinanzplanerKern(f.AnlageSP500);
            if (AnlageSumme == null) AnlageSumme = new DaxChartErgebnisseDetail();
            AnlageSumme.fromFinanzplanerKern(f.AnlageSumme);
            if (AnlageSummeCDC == null) AnlageSummeCDC = new DaxChartErgebnisseDetail();
            AnlageSummeCDC.fromFinanzplanerKern(f.AnlageSummeCDC);
            if (DAXEreignisseTTT == null) DAXEreignisseTTT = new List<DAXChartErgebnisseToolTip>();
            DAXEreignisseTTT.Clear();
            // Tooltip entries are rebuilt as new objects after the clear, in the core's order.
            foreach (Finanzplaner.Rechner.DAXChartErgebnisseToolTip r in f.DAXEreignisseTTT) {
                DAXChartErgebnisseToolTip e = new DAXChartErgebnisseToolTip();
                e.fromFinanzplanerKern(r);
                DAXEreignisseTTT.Add(e);
            }
            BeschriftungVergleich = f.BeschriftungVergleich;
            BeschriftungVergleich2 = f.BeschriftungVergleich2;
            // Like the detail blocks, Anlagedauer is filled in place rather than replaced.
            if (Anlagedauer == null) Anlagedauer = new AlterErgebnis();
            Anlagedauer.fromFinanzplanerKern(f.Anlagedauer);
            AnlageDauerText = f.AnlageDauerText;
            WichtigerHinweis = f.WichtigerHinweis;
            HinweisWertzuwachs1 = f.HinweisWertzuwachs1;
            HinweisWertzuwachs2 = f.HinweisWertzuwachs2;
            HinweisGold = f.HinweisGold;
            HinweisREX = f.HinweisREX;
            HinweisVolatilitaet = f.HinweisVolatilitaet;
            HinweisText = f.HinweisText;
            HilfeVolatilitaet = f.HilfeVolatilitaet;
            Disclaimer = f.Disclaimer;
            Disclaimer2 = f.Disclaimer2;
            Disclaimer3 = f.Disclaimer3;
            Disclaimer4 = f.Disclaimer4;
            Disclaimer5 = f.Disclaimer5;
            Disclaimer6 = f.Disclaimer6;
            Disclaimer7 = f.Disclaimer7;
            Disclaimer8 = f.Disclaimer8;
            Disclaimer9 = f.Disclaimer9;
            Disclaimer10 = f.Disclaimer10;
        }
    }

    /// <summary>
    /// One chart series with its summary figures: visibility, deposits, invested and final value,
    /// gain, relative growth, effective rate, volatility, status and remark texts, and its data
    /// points.
    /// </summary>
    [Serializable]
    public class DaxChartErgebnisseDetail {
        public Finanzplaner.eVisibility Sichtbar;
        public double SummeEinzahlungen;
        public double AnlageWert;
        public double EndWert;
        public double Gewinn;
        public double RelativerWertzuwachs;
        public double Effektivzins;
        public double Volatilitaet;
        public string Stand;
        public string Bemerkung;
        public List<DatenPunktCompact> Daten;

        public DaxChartErgebnisseDetail() {
            Daten = new List<DatenPunktCompact>();
        }

        /// <summary>
        /// Copies the summary figures, then clears Daten and adds one new DatenPunktCompact per
        /// core point: a series with 500 core points ends with exactly 500 entries, whatever Daten
        /// held before. f.Daten must not be null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.DaxChartErgebnisseDetail f) {
            Sichtbar = f.Sichtbar;
            SummeEinzahlungen = f.SummeEinzahlungen;
            AnlageWert = f.AnlageWert;
            EndWert = f.EndWert;
            Gewinn = f.Gewinn;
            RelativerWertzuwachs = f.RelativerWertzuwachs;
            Effektivzins = f.Effektivzins;
            Volatilitaet = f.Volatilitaet;
            Stand = f.Stand;
            Bemerkung = f.Bemerkung;
            if (Daten == null) Daten = new List<DatenPunktCompact>();
            Daten.Clear();
            foreach (Finanzplaner.DatenPunktCompact r in f.Daten) {
                DatenPunktCompact e = new DatenPunktCompact();
                e.fromFinanzplanerKern(r);
                Daten.Add(e);
            }
        }
    }
}
