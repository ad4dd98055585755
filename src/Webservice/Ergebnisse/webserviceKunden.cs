/*
 * Maps result and input objects of the Finanzplaner core into serializable web-service classes
 * that have public fields and a parameterless constructor. Each class offers fromFinanzplanerKern,
 * which copies values from the matching core object into the instance. The mapping works down the
 * tree: nested objects are filled through their own fromFinanzplanerKern, and each list is cleared
 * and refilled with newly created wrapper items, one per core item in source order. Numbers,
 * dates, strings and flags are assigned directly. A caller first constructs an instance, which
 * pre-creates its nested objects and lists, and then calls fromFinanzplanerKern once per core
 * result it wants to send.
 */
using System;
using Finanzplaner;
using Finanzplaner.Kundenverwaltung;
using System.Collections.Generic;
using Finanzplaner.Finanzierungsrechner;
using Webservice.Ergebnisse;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Flat loan result with two totals and no nested objects, so the constructor has nothing to
    /// pre-create.
    /// </summary>
    [Serializable()]
    public class Darlehenergebnisse
    {
        public double SummeDarlehen;
        public double SummeAnnuitaet;

        public Darlehenergebnisse()
        {
        }

        /// <summary>
        /// Overwrites both totals with the core values. A null argument throws
        /// NullReferenceException on the first read, before either field changes.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.DarlehenErgebnisse f)
        {
            SummeDarlehen = f.SummeDarlehen;
            SummeAnnuitaet = f.SummeAnnuitaet;
        }
    }

    /// <summary>
    /// Wire form of a financing calculation result: amounts, sums, dates, error texts, display
    /// texts and many eVisibility flags, copied one to one from the core result. The two detail
    /// blocks share one type and are filled from the core's ErgebnisseSollzinsbindung and
    /// ErgebnisseGesamt.
    /// </summary>
    [Serializable()]
    public class FinanzierungsRechnerErgebnis
    {
        public string Bemerkungen;
        public eVisibility ZeigeImmobilienDaten;
        public string ImmobilienName;
        public FinanzierungsRechnerErgebnisDetail ErgebnisseSollzinsbindung;
        public FinanzierungsRechnerErgebnisDetail ErgebnisseGesamt;
        public string ZuordnungText;
        public double Rate;
        public string RateZahlweise;
        public string Darlehenstyp;
        public int DarlehenID;
        public double Darlehen;
        public double Annuitaet;
        public double TilgungSatz;
        public string FehlerText;
        /// <summary>
        /// Rebuilt on each mapping from the core's error list. Its entries are new wrapper objects,
        /// not the core instances.
        /// </summary>
        public List<SidebarItemFehler> FehlerListe;
        public string FehlerDarlehen;
        public string FehlerRate;
        public string FehlerDatumZinsverechnung;
        public string FehlerDatumEndfaelligkeit;
        public string FehlerDatumRatenzahlung;
        public string FehlerRatenAnpassung1Ab;
        public string FehlerRatenAnpassung2Ab;
        /// <summary>
        /// These flags are copied as they are. This class does not derive them from the Fehler
        /// strings or from FehlerListe, so they agree with those fields only as far as the core
        /// values agree.
        /// </summary>
        public bool HatFehlerRate;
        public bool HatFehlerImmobilie;
        public double SummeSondertilgungenZuschuesse;
        public double SummeSondertilgungen;
        public double SummeZuschuesse;
        public double SummeGebuehren;
        public double NettoAuszahlung;
        public DateTime Datum_Ende_Sollzinsbindung;
        public DateTime Datum_Darlehnstilgung;
        /// <summary>
        /// Whole months as an int, copied unchanged. The mapping does not relate it to the string
        /// GesamtLaufzeit or to the two dates above.
        /// </summary>
        public int Tatsaechliche_Laufzeit_in_Monaten;
        public string GesamtLaufzeit;
        public AlterErgebnis GesamtlaufzeitAlter;
        public string HinweisRate;
        public string HinweisRateBetrag;
        public double neue_Rate;
        public eVisibility ZeigeRatenanpassung;
        public eVisibility Zeige_Rate_Beibehalten;
        public eVisibility Zeige_neue_Rate;
        public eVisibility ZeigeTilgungsdauer;
        public eVisibility ZeigeAnfaenglicheTilgungEuro;
        public eVisibility ZeigeAnfaenglicheTilgungProzent;
        public eVisibility ZeigeAnfaenglicheTilgungLabel;
        public eVisibility ZeigeGewuenschteRate;
        public eVisibility VisibilityRate;
        public eVisibility ZeigeEndfaelligeTilgung;
        public eVisibility ZeigeDarlehenEingabe;
        public eVisibility ZeigeDarlehenErgebnis;
        public eVisibility ZeigeFehlerText;
        public eVisibility Zeige_FixGebuehren;
        public eVisibility Zeige_Gebuehrenoptionen;
        public string TextRateTilgung;
        public string TextEndfälligeTilgung;
        public string TextGrpDrei;
        public string TextAnfaenglicheTilgung;
        public string TextGewuenschteRate;

        /// <summary>
        /// Pre-creates both detail blocks, the error list and the age result, so a new instance can
        /// be serialized or filled without null checks. Until mapping, numbers are zero, strings
        /// are null and the DateTime fields hold DateTime.MinValue.
        /// </summary>
        public FinanzierungsRechnerErgebnis()
        {
            ErgebnisseSollzinsbindung = new FinanzierungsRechnerErgebnisDetail();
            ErgebnisseGesamt = new FinanzierungsRechnerErgebnisDetail();
            FehlerListe = new List<SidebarItemFehler>();
            GesamtlaufzeitAlter = new AlterErgebnis();
        }

        /// <summary>
        /// Copies every field from the core result in place. Nested objects are kept and refilled
        /// rather than replaced, so a caller holding a reference to ErgebnisseGesamt sees the new
        /// values. A null f, a null detail block on f or a null f.FehlerListe throws
        /// NullReferenceException partway through. Fields assigned before that point keep their new
        /// values, and the rest keep their old ones.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Finanzierungsrechner.FinanzierungsRechnerErgebnis f)
        {
            Bemerkungen = f.Bemerkungen;
            ZeigeImmobilienDaten = f.ZeigeImmobilienDaten;
            ImmobilienName = f.ImmobilienName;
            // If the field was set to null from outside, a fresh detail object is created.
            // Otherwise the existing one is reused and overwritten.
            if (ErgebnisseSollzinsbindung == null) { ErgebnisseSollzinsbindung = new FinanzierungsRechnerErgebnisDetail(); }
            ErgebnisseSollzinsbindung.fromFinanzplanerKern(f.ErgebnisseSollzinsbindung);
            if (ErgebnisseGesamt == null) { ErgebnisseGesamt = new FinanzierungsRechnerErgebnisDetail(); }
            ErgebnisseGesamt.fromFinanzplanerKern(f.ErgebnisseGesamt);
            ZuordnungText = f.ZuordnungText;
            Rate = f.Rate;
            RateZahlweise = f.RateZahlweise;
            Darlehenstyp = f.Darlehenstyp;
            DarlehenID = f.DarlehenID;
            Darlehen = f.Darlehen;
            Annuitaet = f.Annuitaet;
            TilgungSatz = f.TilgungSatz;
            FehlerText = f.FehlerText;
            if (FehlerListe == null) { FehlerListe = new List<SidebarItemFehler>(); }
            // Clearing first stops entries from piling up. Mapping a result with 3 errors twice
            // leaves 3 entries, not 6. Mapping a 2-error result after a 5-error one leaves exactly
            // 2.
            FehlerListe.Clear();
            // Each core error becomes a new wrapper through its own fromFinanzplanerKern, and
            // source order is kept. A null source list makes the foreach throw.
            foreach (Finanzplaner.Rechner.Sidebar.SidebarItemFehler FehlerItem in f.FehlerListe)
            {
                SidebarItemFehler tmpFehlerItem = new SidebarItemFehler();
                tmpFehlerItem.fromFinanzplanerKern(FehlerItem);
                FehlerListe.Add(tmpFehlerItem);
            }
            FehlerDarlehen = f.FehlerDarlehen;
            FehlerRate = f.FehlerRate;
            FehlerDatumZinsverechnung = f.FehlerDatumZinsverechnung;
            FehlerDatumEndfaelligkeit = f.FehlerDatumEndfaelligkeit;
            FehlerDatumRatenzahlung = f.FehlerDatumRatenzahlung;
            FehlerRatenAnpassung1Ab = f.FehlerRatenAnpassung1Ab;
            FehlerRatenAnpassung2Ab = f.FehlerRatenAnpassung2Ab;
            HatFehlerRate = f.HatFehlerRate;
            HatFehlerImmobilie = f.HatFehlerImmobilie;
            SummeSondertilgungenZuschuesse = f.SummeSondertilgungenZuschuesse;
            SummeSondertilgungen = f.SummeSondertilgungen;
            SummeZuschuesse = f.SummeZuschuesse;
            SummeGebuehren = f.SummeGebuehren;
            NettoAuszahlung = f.NettoAuszahlung;
            Datum_Ende_Sollzinsbindung = f.Datum_Ende_Sollzinsbindung;
            Datum_Darlehnstilgung = f.Datum_Darlehnstilgung;
            Tatsaechliche_Laufzeit_in_Monaten = f.Tatsaechliche_Laufzeit_in_Monaten;
            GesamtLaufzeit = f.GesamtLaufzeit;
            // Same guard-then-refill pattern as the detail blocks, so an existing age object is
            // updated rather than swapped.
            if (GesamtlaufzeitAlter == null) { GesamtlaufzeitAlter = new AlterErgebnis(); }
            GesamtlaufzeitAlter.fromFinanzplanerKern(f.GesamtlaufzeitAlter);
            HinweisRate = f.HinweisRate;
            HinweisRateBetrag = f.HinweisRateBetrag;
            neue_Rate = f.neue_Rate;
            ZeigeRatenanpassung = f.ZeigeRatenanpassung;
            Zeige_Rate_Beibehalten = f.Zeige_Rate_Beibehalten;
            Zeige_neue_Rate = f.Zeige_neue_Rate;
            ZeigeTilgungsdauer = f.ZeigeTilgungsdauer;
            ZeigeAnfaenglicheTilgungEuro = f.ZeigeAnfaenglicheTilgungEuro;
            ZeigeAnfaenglicheTilgungProzent = f.ZeigeAnfaenglicheTilgungProzent;
            ZeigeAnfaenglicheTilgungLabel = f.ZeigeAnfaenglicheTilgungLabel;
            ZeigeGewuenschteRate = f.ZeigeGewuenschteRate;
            VisibilityRate = f.VisibilityRate;
            ZeigeEndfaelligeTilgung = f.ZeigeEndfaelligeTilgung;
            ZeigeDarlehenEingabe = f.ZeigeDarlehenEingabe;
            ZeigeDarlehenErgebnis = f.ZeigeDarlehenErgebnis;
            ZeigeFehlerText = f.ZeigeFehlerText;
            Zeige_FixGebuehren = f.Zeige_FixGebuehren;
            Zeige_Gebuehrenoptionen = f.Zeige_Gebuehrenoptionen;
            TextRateTilgung = f.TextRateTilgung;
            TextEndfälligeTilgung = f.TextEndfälligeTilgung;
            TextGrpDrei = f.TextGrpDrei;
            TextAnfaenglicheTilgung = f.TextAnfaenglicheTilgung;
            TextGewuenschteRate = f.TextGewuenschteRate;
        }
    }

    /// <summary>
    /// Sum figures for one period of the financing calculation. Laufzeit and LaufzeitBis are
    /// carried as strings, and the amounts and Effektivzins as doubles.
    /// </summary>
    [Serializable()]
    public class FinanzierungsRechnerErgebnisDetail
    {
        public string Laufzeit;
        public string LaufzeitBis;
        public double Restschuld;
        public double SummeZinszahlungen;
        public double SummeTilgungen;
        public double SummeZuschuesse;
        public double SummeAnnuitaet;
        public double Effektivzins;

        public FinanzierungsRechnerErgebnisDetail()
        {
        }

        /// <summary>
        /// Overwrites all eight fields with no rounding or conversion, so each double arrives
        /// exactly as the core held it. A null f throws before any field changes.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Finanzierungsrechner.FinanzierungsRechnerErgebnisDetail f)
        {
            Laufzeit = f.Laufzeit;
            LaufzeitBis = f.LaufzeitBis;
            Restschuld = f.Restschuld;
            SummeZinszahlungen = f.SummeZinszahlungen;
            SummeTilgungen = f.SummeTilgungen;
            SummeZuschuesse = f.SummeZuschuesse;
            SummeAnnuitaet = f.SummeAnnuitaet;
            Effektivzins = f.Effektivzins;
        }
    }





    /// <summary>
    /// Input set for the norm analysis: one person block for Kunde, one for Partner, and the list
    /// of analysis entries.
    /// </summary>
    [Serializable()]
    public class FinanzAnalyseNorm_Eingaben
    {
        public FinanzAnalyseNorm_Eingaben_Person Kunde;
        public FinanzAnalyseNorm_Eingaben_Person Partner;
        public List<FinanzanalyseNormEintrag> Liste;

        /// <summary>
        /// Both person blocks and the list exist from construction, so a serialized empty instance
        /// carries two empty persons and an empty list rather than nulls.
        /// </summary>
        public FinanzAnalyseNorm_Eingaben()
        {
            Kunde = new FinanzAnalyseNorm_Eingaben_Person();
            Partner = new FinanzAnalyseNorm_Eingaben_Person();
            Liste = new List<FinanzanalyseNormEintrag>();
        }

        /// <summary>
        /// Refills Kunde and Partner in place through the same person mapping, then rebuilds Liste.
        /// After a successful call, Liste holds exactly as many entries as f.Liste, in the same
        /// order. For example, 4 core entries give 4 new wrapper entries, whatever Liste held
        /// before.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.FinanzAnalyseNorm_Eingaben f)
        {
            if (Kunde == null) { Kunde = new FinanzAnalyseNorm_Eingaben_Person(); }
            Kunde.fromFinanzplanerKern(f.Kunde);
            if (Partner == null) { Partner = new FinanzAnalyseNorm_Eingaben_Person(); }
            Partner.fromFinanzplanerKern(f.Partner);
            if (Liste == null) { Liste = new List<FinanzanalyseNormEintrag>(); }
            Liste.Clear();
            // Each core entry is mapped into a fresh FinanzanalyseNormEintrag, whose constructor
            // already created its nested Ergebnisse, so that entry's own null guard does not fire
            // here.
            foreach (Finanzplaner.Rechner.FinanzanalyseNormEintrag Item in f.Liste)
            {
                FinanzanalyseNormEintrag tmpItem = new FinanzanalyseNormEintrag();
                tmpItem.fromFinanzplanerKern(Item);
                Liste.Add(tmpItem);
            }
        }
    }

    /// <summary>
    /// One row of the norm analysis. It has several text variants per topic, such as Ziel,
    /// ZielShort and ZielHTML or IstWert, IstWertShort, IstWertHTML and IstWertTTT, plus the
    /// numbers Score, Zielerreichung and VorhandeneLeistungen. All are copied without
    /// recomputation, so the variants stay consistent with each other only if the core keeps them
    /// consistent.
    /// </summary>
    [Serializable()]
    public class FinanzanalyseNormEintrag
    {
        public FinanzanalyseNormEintragErgebnis Ergebnisse;
        public int Position;
        public string FilterThema;
        public string FinanzThemaHTML;
        /// <summary>
        /// Both change flags are copied from the core. This class neither sets nor resets them.
        /// </summary>
        public bool Bedarfsstufe_CHANGED;
        public bool FinanzThema_CHANGED;
        /// <summary>
        /// Assigned directly, without a wrapper mapping. If this type is a class, the wrapper and
        /// the core entry share one instance, and changes through either are seen by both.
        /// </summary>
        public VersicherungenFilterObject GetFilterObject;
        public bool RelevantInBedarfsstufe2;
        public string BedarfsstufeText;
        public string TTT;
        public eVisibility ZeigeLeistungHinzufuegen;
        public eVisibility ZeigeTarifAufruf;
        public eVisibility ZeigeRechnenModul;
        public string Person;
        public string Empfehlungstext;
        public string EmpfehlungstextHTML;
        public string BeschreibungRisiko;
        public string PersonInklRisiko;
        public int ZuordnungSort;
        public string Ziel;
        public string ZielShort;
        public string ZielHTML;
        public string SollWert;
        public string IstWert;
        public string IstWertShort;
        public string IstWertHTML;
        public string IstWertTTT;
        public double VorhandeneLeistungen;
        public bool IsDetail;
        public double Score;
        public double Zielerreichung;
        public string Luecke;
        public string LueckeHTML;

        /// <summary>
        /// Only the nested result block needs pre-creating. Every other field is a value, a string
        /// or the directly assigned filter object.
        /// </summary>
        public FinanzanalyseNormEintrag()
        {
            Ergebnisse = new FinanzanalyseNormEintragErgebnis();
        }

        /// <summary>
        /// Refills Ergebnisse in place first, then copies the remaining fields one to one. A null
        /// f.Ergebnisse throws inside the nested mapping, before Position or any later field is
        /// copied.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.FinanzanalyseNormEintrag f)
        {
            if (Ergebnisse == null) { Ergebnisse = new FinanzanalyseNormEintragErgebnis(); }
            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            Position = f.Position;
            FilterThema = f.FilterThema;
            FinanzThemaHTML = f.FinanzThemaHTML;
            Bedarfsstufe_CHANGED = f.Bedarfsstufe_CHANGED;
            FinanzThema_CHANGED = f.FinanzThema_CHANGED;
            GetFilterObject = f.GetFilterObject;
            RelevantInBedarfsstufe2 = f.RelevantInBedarfsstufe2;
            BedarfsstufeText = f.BedarfsstufeText;
            TTT = f.TTT;
            ZeigeLeistungHinzufuegen = f.ZeigeLeistungHinzufuegen;
            ZeigeTarifAufruf = f.ZeigeTarifAufruf;
            ZeigeRechnenModul = f.ZeigeRechnenModul;
            Person = f.Person;
            Empfehlungstext = f.Empfehlungstext;
            EmpfehlungstextHTML = f.EmpfehlungstextHTML;
            BeschreibungRisiko = f.BeschreibungRisiko;
            PersonInklRisiko = f.PersonInklRisiko;
            ZuordnungSort = f.ZuordnungSort;
            Ziel = f.Ziel;
            ZielShort = f.ZielShort;
            ZielHTML = f.ZielHTML;
            SollWert = f.SollWert;
            IstWert = f.IstWert;
            IstWertShort = f.IstWertShort;
            IstWertHTML = f.IstWertHTML;
            IstWertTTT = f.IstWertTTT;
            VorhandeneLeistungen = f.VorhandeneLeistungen;
            IsDetail = f.IsDetail;
            Score = f.Score;
            Zielerreichung = f.Zielerreichung;
            Luecke = f.Luecke;
            LueckeHTML = f.LueckeHTML;
        }
    }

    /// <summary>
    /// Five text fields of one analysis row's result, with no nested objects.
    /// </summary>
    [Serializable()]
    public class FinanzanalyseNormEintragErgebnis
    {
        public string Empfehlung;
        public string Bearbeitungsstand;
        public string VorhandeneAbsicherung;
        public string ZielTTT;
        public string ZielTTTPlain;

        public FinanzanalyseNormEintragErgebnis()
        {
        }

        /// <summary>
        /// Plain copy of the five strings. A null f throws before any field changes.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.FinanzanalyseNormEintragErgebnis f)
        {
            Empfehlung = f.Empfehlung;
            Bearbeitungsstand = f.Bearbeitungsstand;
            VorhandeneAbsicherung = f.VorhandeneAbsicherung;
            ZielTTT = f.ZielTTT;
            ZielTTTPlain = f.ZielTTTPlain;
        }
    }

    /// <summary>
    /// Container for a list of holdings. It has no other state, so mapping it only rebuilds the
    /// list.
    /// </summary>
    [Serializable()]
    public class Beteiligungen
    {
        public List<Beteiligung> Liste;

        public Beteiligungen()
        {
            Liste = new List<Beteiligung>();
        }

        /// <summary>
        /// Replaces the contents of Liste with one new Beteiligung per core item. An empty core
        /// list leaves Liste empty but not null, and a null core list throws after the Clear,
        /// leaving Liste empty.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.Beteiligungen f)
        {
            if (Liste == null) { Liste = new List<Beteiligung>(); }
            Liste.Clear();
            foreach (Finanzplaner.Rechner.Beteiligung Item in f.Liste)
            {
                Beteiligung tmpItem = new Beteiligung();
                tmpItem.fromFinanzplanerKern(Item);
                Liste.Add(tmpItem);
            }
        }
    }

    /// <summary>
    /// One holding. It carries its results, its link to the norm analysis, a depreciation block,
    /// and two payment streams of the same Zahlungsstrom type.
    /// </summary>
    [Serializable()]
    public class Beteiligung
    {
        public BeteiligungErgebnisse Ergebnisse;
        public bool Anonymous;
        public FinanzAnalyseNormverwendungszweck FinanzAnalyseNormZuordnung;
        public Abschreibungen Abschreibungen;
        public Zahlungsstrom Beitraege;
        public Zahlungsstrom Ausschuettungen;

        /// <summary>
        /// All five nested objects are created up front, so each guard in fromFinanzplanerKern only
        /// fires when a field was nulled from outside.
        /// </summary>
        public Beteiligung()
        {
            Ergebnisse = new BeteiligungErgebnisse();
            FinanzAnalyseNormZuordnung = new FinanzAnalyseNormverwendungszweck();
            Abschreibungen = new Abschreibungen();
            Beitraege = new Zahlungsstrom();
            Ausschuettungen = new Zahlungsstrom();
        }

        /// <summary>
        /// Each nested object is null-guarded and refilled in place. Beitraege and Ausschuettungen
        /// use the same Zahlungsstrom mapping fed from different source fields, so swapping the
        /// source fields in those two calls would swap the streams without any error.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.Beteiligung f)
        {
            if (Ergebnisse == null) { Ergebnisse = new BeteiligungErgebnisse(); }
            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            // Copied as a plain flag. Nothing else in this mapping reads it.
            Anonymous = f.Anonymous;
            if (FinanzAnalyseNormZuordnung == null) { FinanzAnalyseNormZuordnung = new FinanzAnalyseNormverwendungszweck(); }
            FinanzAnalyseNormZuordnung.fromFinanzplanerKern(f.FinanzAnalyseNormZuordnung);
            if (Abschreibungen == null) { Abschreibungen = new Abschreibungen(); }
            Abschreibungen.fromFinanzplanerKern(f.Abschreibungen);
            if (Beitraege == null) { Beitraege = new Zahlungsstrom(); }
            Beitraege.fromFinanzplanerKern(f.Beitraege);
            if (Ausschuettungen == null) { Ausschuettungen = new Zahlungsstrom(); }
            Ausschuettungen.fromFinanzplanerKern(f.Ausschuettungen);
        }
    }

    /// <summary>
    /// Results of one holding: an error list, a person list, several preformatted strings and three
    /// numbers.
    /// </summary>
    [Serializable()]
    public class BeteiligungErgebnisse
    {
        public List<SidebarItemFehler> FehlerListe;
        public List<FallErgebnissePersonenListeEintrag> PersonenListe;
        public string DepositSingle;
        public string DepositTotal;
        public string DividendSingle;
        public string EinzahlungVonBis;
        public string LeistungsText;
        public string DividendTotal;
        public string BeschriftungAbschreibungen;
        public double BeitragHeute;
        public double SummeEinzahlungen;
        public double SummeAusschuettungen;
        public string Laufzeit;

        /// <summary>
        /// Creates both lists, so a new instance serializes with empty lists rather than nulls.
        /// </summary>
        public BeteiligungErgebnisse()
        {
            FehlerListe = new List<SidebarItemFehler>();
            PersonenListe = new List<FallErgebnissePersonenListeEintrag>();
        }

        /// <summary>
        /// Rebuilds both lists in the same clear-then-append way as the other classes, errors
        /// first, then persons, and then copies the scalar fields. A null source list throws before
        /// the scalars are reached, so those keep their old values.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.BeteiligungErgebnisse f)
        {
            if (FehlerListe == null) { FehlerListe = new List<SidebarItemFehler>(); }
            FehlerListe.Clear();
            foreach (Finanzplaner.Rechner.Sidebar.SidebarItemFehler FehlerItem in f.FehlerListe)
            {
                SidebarItemFehler tmpFehlerItem = new SidebarItemFehler();
                tmpFehlerItem.fromFinanzplanerKern(FehlerItem);
                FehlerListe.Add(tmpFehlerItem);
            }
            if (PersonenListe == null) { PersonenListe = new List<FallErgebnissePersonenListeEintrag>(); }
            PersonenListe.Clear();
            foreach (Finanzplaner.Kundenverwaltung.FallErgebnissePersonenListeEintrag Item in f.PersonenListe)
            {
                FallErgebnissePersonenListeEintrag tmpItem = new FallErgebnissePersonenListeEintrag();
                tmpItem.fromFinanzplanerKern(Item);
                PersonenListe.Add(tmpItem);
            }
            DepositSingle = f.DepositSingle;
            DepositTotal = f.DepositTotal;
            DividendSingle = f.DividendSingle;
            EinzahlungVonBis = f.EinzahlungVonBis;
            LeistungsText = f.LeistungsText;
            DividendTotal = f.DividendTotal;
            BeschriftungAbschreibungen = f.BeschriftungAbschreibungen;
            // These sums are copied as reported by the core. This method does not total them from
            // the lists or the payment streams.
            BeitragHeute = f.BeitragHeute;
            SummeEinzahlungen = f.SummeEinzahlungen;
            SummeAusschuettungen = f.SummeAusschuettungen;
            Laufzeit = f.Laufzeit;
        }
    }

    /// <summary>
    /// Choice lists and visibility flags for assigning an item to an analysis topic, a person, a
    /// property or a savings goal.
    /// </summary>
    [Serializable()]
    public class FinanzAnalyseNormverwendungszweckErgebnisse
    {
        public List<string> EnumItemsFinanzThema;
        public List<FallErgebnissePersonenListeEintrag> EnumItemsPersonen;
        public List<ComboBoxListEintrag> EnumItemsImmobilien;
        public List<ComboBoxListEintrag> EnumItemsSparziele;
        public eVisibility ZeigeImmobilienAuswahl;
        public eVisibility ZeigePerson;
        public eVisibility ZeigeSparziel;

        /// <summary>
        /// EnumItemsFinanzThema is not created here, so it stays null on a new instance until
        /// fromFinanzplanerKern assigns it.
        /// </summary>
        public FinanzAnalyseNormverwendungszweckErgebnisse()
        {
            EnumItemsPersonen = new List<FallErgebnissePersonenListeEintrag>();
            EnumItemsImmobilien = new List<ComboBoxListEintrag>();
            EnumItemsSparziele = new List<ComboBoxListEintrag>();
        }

        public void fromFinanzplanerKern(Finanzplaner.FinanzAnalyseNormverwendungszweckErgebnisse f)
        {
            // Unlike the other lists, this one is assigned by reference. This object and the core
            // object then share one List<string>, so an item added on either side appears on both,
            // and a null source list becomes null here.
            EnumItemsFinanzThema = f.EnumItemsFinanzThema;
            if (EnumItemsPersonen == null) { EnumItemsPersonen = new List<FallErgebnissePersonenListeEintrag>(); }
            EnumItemsPersonen.Clear();
            foreach (Finanzplaner.Kundenverwaltung.FallErgebnissePersonenListeEintrag Item in f.EnumItemsPersonen)
            {
                FallErgebnissePersonenListeEintrag tmpItem = new FallErgebnissePersonenListeEintrag();
                tmpItem.fromFinanzplanerKern(Item);
                EnumItemsPersonen.Add(tmpItem);
            }
            if (EnumItemsImmobilien == null) { EnumItemsImmobilien = new List<ComboBoxListEintrag>(); }
            EnumItemsImmobilien.Clear();
            // Properties and savings goals are both ComboBoxListEintrag lists but come from
            // separate source fields. Each is rebuilt on its own, so a list longer in one source
            // than in the other is carried over as is.
            foreach (Finanzplaner.ComboBoxListEintrag Item in f.EnumItemsImmobilien)
            {
                ComboBoxListEintrag tmpItem = new ComboBoxListEintrag();
                tmpItem.fromFinanzplanerKern(Item);
                EnumItemsImmobilien.Add(tmpItem);
            }
            if (EnumItemsSparziele == null) { EnumItemsSparziele = new List<ComboBoxListEintrag>(); }
            EnumItemsSparziele.Clear();
            foreach (Finanzplaner.ComboBoxListEintrag Item in f.EnumItemsSparziele)
            {
                ComboBoxListEintrag tmpItem = new ComboBoxListEintrag();
                tmpItem.fromFinanzplanerKern(Item);
                EnumItemsSparziele.Add(tmpItem);
            }
            ZeigeImmobilienAuswahl = f.ZeigeImmobilienAuswahl;
            ZeigePerson = f.ZeigePerson;
            ZeigeSparziel = f.ZeigeSparziel;
        }
    }

    /// <summary>
    /// Name and ID pair for one selectable entry. The mapping does not check whether IDs are
    /// unique.
    /// </summary>
    [Serializable()]
    public class ComboBoxListEintrag
    {
        public string Name;
        public int ID;

        public ComboBoxListEintrag()
        {
        }

        /// <summary>
        /// Copies both fields. A null f throws before either changes.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.ComboBoxListEintrag f)
        {
            Name = f.Name;
            ID = f.ID;
        }
    }

    /// <summary>
    /// Depreciation block: an aggregate result plus the list of single depreciation lines.
    /// </summary>
    [Serializable()]
    public class Abschreibungen
    {
        public AbschreibungenErgebnisse Ergebnisse;
        public List<Abschreibung> Liste;

        public Abschreibungen()
        {
            Ergebnisse = new AbschreibungenErgebnisse();
            Liste = new List<Abschreibung>();
        }

        /// <summary>
        /// Refills Ergebnisse first, then rebuilds Liste. The aggregate is copied from the core
        /// rather than summed from the lines here.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Abschreibungen f)
        {
            if (Ergebnisse == null) { Ergebnisse = new AbschreibungenErgebnisse(); }
            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            if (Liste == null) { Liste = new List<Abschreibung>(); }
            Liste.Clear();
            foreach (Finanzplaner.Abschreibung Item in f.Liste)
            {
                Abschreibung tmpItem = new Abschreibung();
                tmpItem.fromFinanzplanerKern(Item);
                Liste.Add(tmpItem);
            }
        }
    }

    /// <summary>
    /// One depreciation line with a year range and a yearly amount.
    /// </summary>
    [Serializable()]
    public class Abschreibung
    {
        public AbschreibungErgebnisse Ergebnisse;
        public string Beschreibung;
        public int vonJahr;
        public int bisJahr;
        public double AbschreibungProJahr;

        public Abschreibung()
        {
            Ergebnisse = new AbschreibungErgebnisse();
        }

        /// <summary>
        /// Copies the year range and the amount as given. The mapping neither orders nor validates
        /// vonJahr and bisJahr, and it computes no total from AbschreibungProJahr.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Abschreibung f)
        {
            if (Ergebnisse == null) { Ergebnisse = new AbschreibungErgebnisse(); }
            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            Beschreibung = f.Beschreibung;
            vonJahr = f.vonJahr;
            bisJahr = f.bisJahr;
            AbschreibungProJahr = f.AbschreibungProJahr;
        }
    }


    /// <summary>
    /// Container for a list of advisory processes. It holds nothing but the list.
    /// </summary>
    [Serializable()]
    public class Beratungsprozesse
    {
        public List<Beratungsprozess> Liste;

        public Beratungsprozesse()
        {
            Liste = new List<Beratungsprozess>();
        }

        /// <summary>
        /// Rebuilds Liste with one new Beratungsprozess per core item, in source order. Mapping
        /// twice from the same source leaves the same count, not double.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.Beratungsprozesse f)
        {
            if (Liste == null) { Liste = new List<Beratungsprozess>(); }
            Liste.Clear();
            foreach (Finanzplaner.Kundenverwaltung.Beratungsprozess Item in f.Liste)
            {
                Beratungsprozess tmpItem = new Beratungsprozess();
                tmpItem.fromFinanzplanerKern(Item);
                Liste.Add(tmpItem);
            }
        }
    }

    /// <summary>
    /// Provision block: results, a visibility flag, a label, the list of single provisions and a
    /// year.
    /// </summary>
    [Serializable()]
    public class Vorsorgen
    {
        public VorsorgenErgebnisse Ergebnisse;
        public eVisibility InfoVisible;
        public string BeschriftungVorsorge;
        public List<Vorsorge> Liste;
        public int Jahr;

        /// <summary>
        /// Creates Ergebnisse and Liste. InfoVisible, BeschriftungVorsorge and Jahr keep their
        /// defaults until mapped.
        /// </summary>
        public Vorsorgen()
        {
            Ergebnisse = new VorsorgenErgebnisse();
            Liste = new List<Vorsorge>();
        }

        /// <summary>
        /// Refills Ergebnisse, copies the flag and label, rebuilds Liste and then copies Jahr. The
        /// order has no effect on a successful result. If mapping a list item throws, though, Jahr
        /// keeps its previous value while the fields before it are already updated.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.Vorsorgen f)
        {
            if (Ergebnisse == null) { Ergebnisse = new VorsorgenErgebnisse(); }
            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            InfoVisible = f.InfoVisible;
            BeschriftungVorsorge = f.BeschriftungVorsorge;
            if (Liste == null) { Liste = new List<Vorsorge>(); }
            Liste.Clear();
            foreach (Finanzplaner.Vorsorge Item in f.Liste)
            {
                Vorsorge tmpItem = new Vorsorge();
                tmpItem.fromFinanzplanerKern(Item);
                Liste.Add(tmpItem);
            }
            // Copied last, as a plain int. Nothing here relates it to the years of the listed
            // provisions.
            Jahr = f.Jahr;
        }
    }
}
