/*
 * Mirrors the core planner's results for the standard financial analysis in serializable classes
 * of the web-service namespace. Each class has a fromFinanzplanerKern method that takes the
 * matching core object and copies its values field by field. The top-level
 * FinanzAnalyseNorm_Ergebnisse hands its nested parts to the nested classes' own
 * fromFinanzplanerKern methods: error entries, Rahmenparameter rows, income and expense rows, the
 * finance score, the two persons and the asset balance. Lists are cleared and refilled with new
 * mirror objects on every call. Single nested objects are created only when null and are otherwise
 * overwritten in place.
 */
using Finanzplaner;
using Finanzplaner.Rechner.Sidebar;
using System;
using System.Collections.Generic;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Holds one liability entry: the two visibility flags, the Wertangabe category, the coverage
    /// sum as a number and as display text, and Gesellschaft, logo and Sparte strings. Its source
    /// type lives directly in Finanzplaner, not in Finanzplaner.Rechner like the others here.
    /// </summary>
    [Serializable]
    public class FinanzAnalyseNormHaftplichtAngabenErg
    {
        public eVisibility ZeigeWertAngabe;
        public eVisibility ZeigeDeckungssumme;

        public eWertangabe Wertangabe;
        public double Deckungssumme;
        public string Gesellschaft;
        public string GesellschaftLogo;
        public string Sparte;
        public string DeckungssummeText;

        public FinanzAnalyseNormHaftplichtAngabenErg()
        {
        }

        /// <summary>
        /// One-to-one copy of all eight fields with no conversion. f must not be null, or the first
        /// read throws NullReferenceException.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.FinanzAnalyseNormHaftplichtAngabenErg f)
        {
            ZeigeWertAngabe = f.ZeigeWertAngabe;
            ZeigeDeckungssumme = f.ZeigeDeckungssumme;

            Wertangabe = f.Wertangabe;
            Deckungssumme = f.Deckungssumme;
            Gesellschaft = f.Gesellschaft;
            GesellschaftLogo = f.GesellschaftLogo;
            Sparte = f.Sparte;
            DeckungssummeText = f.DeckungssummeText;
        }
    }
    /// <summary>
    /// Top-level result for the standard analysis. It holds visibility flags for parts of the page,
    /// the income and expense rows with their totals, the finance score, per-person results for
    /// Kunde and Partner, and the asset balance.
    /// </summary>
    [Serializable]
    public class FinanzAnalyseNorm_Ergebnisse
    {
        /// <summary>
        /// Creates every nested list and object up front, so a new instance exposes no null
        /// collections and fromFinanzplanerKern can fill them in place. FilterListePersonen and
        /// AusgabenVorbelegung are not created here and stay null until they are assigned.
        /// </summary>
        public FinanzAnalyseNorm_Ergebnisse()
        {
            FehlerListe = new List<SidebarItemFehler>();
            Rahmenparameter = new List<FinanzanalyseNorm_Rahmenparameter>();
            Einnahmen = new List<FinanzAnalyseNormEinAusgabe>();
            Ausgaben = new List<FinanzAnalyseNormEinAusgabe>();
            FinanzScore = new FinanzAnalyseNormFinanzscore();
            Kunde = new FinanzAnalyseNorm_Ergebnisse_Person();
            Partner = new FinanzAnalyseNorm_Ergebnisse_Person();
            Vermoegensbilanz = new VermoegensbilanzErgebnisse();
        }

        public string DisclaimerFinanzScore;

        public eVisibility ZeigeAbsicherungenKFZ;
        public eVisibility ZeigeAbsicherungenWasserfahrzeuge;
        public eVisibility ZeigeAbsicherungenLuftfahrzeuge;
        public eVisibility ZeigeAbsicherungenTiere;
        public eVisibility ZeigeAbsicherungenPhotovoltaik;
        public eVisibility ZeigeAbsicherungenOeltank;
        public eVisibility ZeigeAbsicherungenBauvorhaben;
        public eVisibility ZeigeAbsicherungenBesondereTaetigkeit;
        public eVisibility ZeigeAbsicherungenHausUndGrund;
        public eVisibility ZeigeAbsicherungenJagd;
        public eVisibility ZeigeAbsicherungenHinterbliebene;

        /// <summary>
        /// These lists hold mirror objects created by fromFinanzplanerKern, never the source
        /// objects themselves, and each call rebuilds them.
        /// </summary>
        public List<SidebarItemFehler> FehlerListe;
        public List<FinanzanalyseNorm_Rahmenparameter> Rahmenparameter;
        public List<FinanzAnalyseNormEinAusgabe> Einnahmen;
        public List<FinanzAnalyseNormEinAusgabe> Ausgaben;
        /// <summary>
        /// Typed with the core class itself rather than a mirror, so fromFinanzplanerKern assigns
        /// it as it comes, without conversion.
        /// </summary>
        public Finanzplaner.Rechner.FinanzAnalyseNorm_ErgebnisseAusgaben AusgabenVorbelegung;

        public FinanzAnalyseNormFinanzscore FinanzScore;

        public string BeschriftungKundeVS;
        public string Fazit_Vermoegensstruktur;
        public List<string> FilterListePersonen;

        public double Mindestbedarfsgroesse;
        public string MindestbedarfsgroesseTTT;

        public FinanzAnalyseNorm_Ergebnisse_Person Kunde;
        public FinanzAnalyseNorm_Ergebnisse_Person Partner;

        public VermoegensbilanzErgebnisse Vermoegensbilanz;

        public eVisibility ZeigeFrageEigentumgewuenscht;

        public eVisibility ZeigeEinkuenfteEingaben;
        public eVisibility ZeigeEinkuenfteErgebnisse;

        public eVisibility ZeigeStufe3;
        public eVisibility ZeigeStufe3Norm;

        public eVisibility ZeigeSpalteStufe;
        public eVisibility ZeigePersonenFilter;
        public eVisibility ZeigeSpaltePerson;
        public eVisibility ZeigePartnerInVS;
        public eVisibility ZeigePartnerEingaben;
        public eVisibility ZeigeHinweisUnterdeckung;

        public eVisibility ZeigeEingabenAnzahlKfz;
        public eVisibility ZeigeEingabenAnzahlWasserfahrzeuge;
        public eVisibility ZeigeEingabenAnzahlLuftfahrzeuge;
        public eVisibility ZeigeEingabenAnzahlSonstigesLandfahrzeuge;
        public eVisibility ZeigeSonstigesLandfahrzeugeTabelle;
        public eVisibility ZeigeEingabenAnzahlTiere;

        public double SummeNettoeinkommen;
        public double SummeAusgaben;
        public double SummeAusgabenWohnen;
        public double SummeAusgabenKonsum;
        public double SummeSonstigeAusgaben;
        public double SummeAusgabenRuhestand;
        public double SummeAusgabenWohnenRuhestand;
        public double SummeAusgabenKonsumRuhestand;
        public double SummeSonstigeAusgabenRuhestand;
        public double NettoSaldo;
        public eVisibility ZeigeHinweisNettoSaldo;
        public string HinweisUnterdeckung;

        public string HinweisFinanzanaylse;
        public string WichtigerHinweis;

        /// <summary>
        /// Fills this instance from a core result. Each list is cleared before it is refilled, so
        /// calling this twice on the same instance replaces entries instead of appending them. f,
        /// each list it reads and each nested object passed on must be non-null; foreach over a
        /// null list, or a nested fromFinanzplanerKern reading a null source, throws
        /// NullReferenceException.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.FinanzAnalyseNorm_Ergebnisse f)
        {
            DisclaimerFinanzScore = f.DisclaimerFinanzScore;

            // The field can be null if a caller set it so, or if the object was built without
            // running the constructor, as with deserializers that skip constructors. The list is
            // then created before Clear is called on it.
            if (FehlerListe == null)
            {
                FehlerListe = new List<SidebarItemFehler>();
            }
            // Clearing first keeps the count equal to the source's. If f.FehlerListe has 3
            // entries, a second call still leaves 3 entries, not 6.
            FehlerListe.Clear();
            foreach (Finanzplaner.Rechner.Sidebar.SidebarItemFehler fehlerIn in f.FehlerListe)
            {
                // Unqualified type names are looked up in Webservice.Ergebnisse before the using
                // directives, so this name may denote a different type from the fully qualified
                // source type in the foreach.
                SidebarItemFehler fehler = new SidebarItemFehler();
                fehler.fromFinanzplanerKern(fehlerIn);
                FehlerListe.Add(fehler);
            }

            if (Rahmenparameter == null)
            {
                Rahmenparameter = new List<FinanzanalyseNorm_Rahmenparameter>();
            }
            Rahmenparameter.Clear();
            // Entries are converted one at a time in source order, so the mirror list keeps the
            // source's row order.
            foreach (Finanzplaner.Rechner.FinanzanalyseNorm_Rahmenparameter anIn in f.Rahmenparameter)
            {
                FinanzanalyseNorm_Rahmenparameter an = new FinanzanalyseNorm_Rahmenparameter();
                an.fromFinanzplanerKern(anIn);
                Rahmenparameter.Add(an);
            }

            if (Einnahmen == null)
            {
                Einnahmen = new List<FinanzAnalyseNormEinAusgabe>();
            }
            Einnahmen.Clear();
            foreach (Finanzplaner.Rechner.FinanzAnalyseNormEinAusgabe einIn in f.Einnahmen)
            {
                FinanzAnalyseNormEinAusgabe ein = new FinanzAnalyseNormEinAusgabe();
                ein.fromFinanzplanerKern(einIn);
                Einnahmen.Add(ein);
            }

            if (Ausgaben == null)
            {
                Ausgaben = new List<FinanzAnalyseNormEinAusgabe>();
            }
            Ausgaben.Clear();
            // Built exactly like Einnahmen, with new FinanzAnalyseNormEinAusgabe objects in source
            // order.
            foreach (Finanzplaner.Rechner.FinanzAnalyseNormEinAusgabe ausIn in f.Ausgaben)
            {
                FinanzAnalyseNormEinAusgabe aus = new FinanzAnalyseNormEinAusgabe();
                aus.fromFinanzplanerKern(ausIn);
                Ausgaben.Add(aus);
            }
            AusgabenVorbelegung = f.AusgabenVorbelegung;

            // Unlike the lists, the score object is kept and overwritten in place. A reference to
            // FinanzScore taken before the call therefore sees the new values afterwards.
            if (FinanzScore == null)
            {
                FinanzScore = new FinanzAnalyseNormFinanzscore();
            }
            FinanzScore.fromFinanzplanerKern(f.FinanzScore);

            // This assigns the source's list reference rather than copying the list, so both
            // objects share one List instance and later changes through either are visible in
            // both.
            FilterListePersonen = f.FilterListePersonen;

            Mindestbedarfsgroesse = f.Mindestbedarfsgroesse;
            MindestbedarfsgroesseTTT = f.MindestbedarfsgroesseTTT;

            if (Kunde == null)
            {
                Kunde = new FinanzAnalyseNorm_Ergebnisse_Person();
            }
            // Kunde and Partner are filled in place the same way. f.Partner must be non-null even
            // when there is no partner, because the person copy reads its fields directly.
            Kunde.fromFinanzplanerKern(f.Kunde);
            if (Partner == null)
            {
                Partner = new FinanzAnalyseNorm_Ergebnisse_Person();
            }
            Partner.fromFinanzplanerKern(f.Partner);

            if (Vermoegensbilanz == null)
            {
                Vermoegensbilanz = new VermoegensbilanzErgebnisse();
            }
            // Filled in place by the asset-balance type's own fromFinanzplanerKern. That type is
            // not defined in this namespace here.
            Vermoegensbilanz.fromFinanzplanerKern(f.Vermoegensbilanz);

            ZeigeFrageEigentumgewuenscht = f.ZeigeFrageEigentumgewuenscht;

            ZeigePartnerEingaben = f.ZeigePartnerEingaben;

            ZeigeHinweisUnterdeckung = f.ZeigeHinweisUnterdeckung;

            ZeigeSonstigesLandfahrzeugeTabelle = f.ZeigeSonstigesLandfahrzeugeTabelle;

            // Totals are taken as the source computed them. Nothing here recomputes them from the
            // Einnahmen or Ausgaben rows.
            SummeNettoeinkommen = f.SummeNettoeinkommen;
            SummeAusgaben = f.SummeAusgaben;
            SummeAusgabenWohnen = f.SummeAusgabenWohnen;
            SummeAusgabenKonsum = f.SummeAusgabenKonsum;
            SummeSonstigeAusgaben = f.SummeSonstigeAusgaben;
            SummeAusgabenRuhestand = f.SummeAusgabenRuhestand;
            SummeAusgabenWohnenRuhestand = f.SummeAusgabenWohnenRuhestand;
            SummeAusgabenKonsumRuhestand = f.SummeAusgabenKonsumRuhestand;
            SummeSonstigeAusgabenRuhestand = f.SummeSonstigeAusgabenRuhestand;
            NettoSaldo = f.NettoSaldo;
            ZeigeHinweisNettoSaldo = f.ZeigeHinweisNettoSaldo;
            HinweisUnterdeckung = f.HinweisUnterdeckung;
            HinweisFinanzanaylse = f.HinweisFinanzanaylse;
            WichtigerHinweis = f.WichtigerHinweis;
        }
    }

    /// <summary>
    /// One row of the Rahmenparameter table, with its label, value, calculation method and a source
    /// link with caption. isUeberschrift is carried over unchanged from the source row.
    /// </summary>
    [Serializable]
    public class FinanzanalyseNorm_Rahmenparameter
    {
        public bool isUeberschrift;
        public string Rahmenparameter;
        public string Wert;
        public string Berechnungsmethode;
        public string QuelleURL;
        public string QuelleBeschriftung;

        /// <summary>
        /// Plain copy of all six fields. f must not be null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.FinanzanalyseNorm_Rahmenparameter f)
        {
            isUeberschrift = f.isUeberschrift;
            Rahmenparameter = f.Rahmenparameter;
            Wert = f.Wert;
            Berechnungsmethode = f.Berechnungsmethode;
            QuelleURL = f.QuelleURL;
            QuelleBeschriftung = f.QuelleBeschriftung;
        }
    }

    /// <summary>
    /// One income or expense row with description, amount, grouping, sort key, heading flag,
    /// Zuordnung and a percentage value.
    /// </summary>
    [Serializable]
    public class FinanzAnalyseNormEinAusgabe
    {
        public FinanzAnalyseNormEinAusgabe()
        {

        }

        public string Beschreibung;
        public double Wert;
        public string Gruppierung;
        /// <summary>
        /// Copied as given. No code here sorts by it, so list order stays the source's order, not
        /// the order of Sort.
        /// </summary>
        public int Sort;
        public bool Ueberschrift;
        public eZuordnung Zuordnung;
        public double WertInProzent;

        /// <summary>
        /// Plain copy of all seven fields. The percentage is taken from the source, not derived
        /// here from Wert.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.FinanzAnalyseNormEinAusgabe f)
        {
            Beschreibung = f.Beschreibung;
            Wert = f.Wert;
            Gruppierung = f.Gruppierung;
            Sort = f.Sort;
            Ueberschrift = f.Ueberschrift;
            Zuordnung = f.Zuordnung;
            WertInProzent = f.WertInProzent;
        }
    }

    /// <summary>
    /// Groups score entries for the household, Kunde and Partner, plus any number of entries for
    /// children.
    /// </summary>
    [Serializable]
    public class FinanzAnalyseNormFinanzscore
    {
        /// <summary>
        /// Creates the three fixed entries and an empty Kinder list, so all four members are
        /// non-null on a new instance.
        /// </summary>
        public FinanzAnalyseNormFinanzscore()
        {
            Haushalt = new FinanzAnalyseNormFinanzscoreEintrag();
            Kunde = new FinanzAnalyseNormFinanzscoreEintrag();
            Partner = new FinanzAnalyseNormFinanzscoreEintrag();
            Kinder = new List<FinanzAnalyseNormFinanzscoreEintrag>();
        }

        public FinanzAnalyseNormFinanzscoreEintrag Haushalt;
        public FinanzAnalyseNormFinanzscoreEintrag Kunde;
        public FinanzAnalyseNormFinanzscoreEintrag Partner;
        public List<FinanzAnalyseNormFinanzscoreEintrag> Kinder;

        /// <summary>
        /// Fills the three fixed entries in place and rebuilds Kinder. If f.Kinder has two entries,
        /// Kinder holds exactly two new entries afterwards, whatever it held before. f.Haushalt,
        /// f.Kunde, f.Partner and f.Kinder must all be non-null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.FinanzAnalyseNormFinanzscore f)
        {
            if (Haushalt == null)
            {
                Haushalt = new FinanzAnalyseNormFinanzscoreEintrag();
            }
            Haushalt.fromFinanzplanerKern(f.Haushalt);

            if (Kunde == null)
            {
                Kunde = new FinanzAnalyseNormFinanzscoreEintrag();
            }
            Kunde.fromFinanzplanerKern(f.Kunde);

            if (Partner == null)
            {
                Partner = new FinanzAnalyseNormFinanzscoreEintrag();
            }
            Partner.fromFinanzplanerKern(f.Partner);

            if (Kinder == null)
            {
                Kinder = new List<FinanzAnalyseNormFinanzscoreEintrag>();
            }
            Kinder.Clear();
            foreach (Finanzplaner.Rechner.FinanzAnalyseNormFinanzscoreEintrag kIn in f.Kinder)
            {
                FinanzAnalyseNormFinanzscoreEintrag eintrag = new FinanzAnalyseNormFinanzscoreEintrag();
                eintrag.fromFinanzplanerKern(kIn);
                Kinder.Add(eintrag);
            }
        }
    }

    /// <summary>
    /// Score breakdown for one Betroffener. It has Bedarfsstufe1 to 3 plus Absicherung, Vorsorge
    /// and Vermoegensplanung, each a Vorhanden flag with a Score, and a total Gesamt.
    /// </summary>
    [Serializable]
    public class FinanzAnalyseNormFinanzscoreEintrag
    {
        public FinanzAnalyseNormFinanzscoreEintrag()
        {
            Bedarfsstufe1 = new FinanzAnalyseNormBedarfsstufe();
            Bedarfsstufe2 = new FinanzAnalyseNormBedarfsstufe();
            Bedarfsstufe3 = new FinanzAnalyseNormBedarfsstufe();
            Absicherung = new FinanzAnalyseNormBedarfsstufe();
            Vorsorge = new FinanzAnalyseNormBedarfsstufe();
            Vermoegensplanung = new FinanzAnalyseNormBedarfsstufe();
        }

        public string Betroffener;
        public FinanzAnalyseNormBedarfsstufe Bedarfsstufe1;
        public FinanzAnalyseNormBedarfsstufe Bedarfsstufe2;
        public FinanzAnalyseNormBedarfsstufe Bedarfsstufe3;
        public FinanzAnalyseNormBedarfsstufe Absicherung;
        public FinanzAnalyseNormBedarfsstufe Vorsorge;
        public FinanzAnalyseNormBedarfsstufe Vermoegensplanung;
        public double Gesamt;

        /// <summary>
        /// Each of the six parts is created if null and then filled in place, and each source part
        /// must be non-null. Gesamt is copied as given, not summed here from the parts' Score
        /// values.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.FinanzAnalyseNormFinanzscoreEintrag f)
        {
            Betroffener = f.Betroffener;

            if (Bedarfsstufe1 == null)
            {
                Bedarfsstufe1 = new FinanzAnalyseNormBedarfsstufe();
            }
            Bedarfsstufe1.fromFinanzplanerKern(f.Bedarfsstufe1);

            if (Bedarfsstufe2 == null)
            {
                Bedarfsstufe2 = new FinanzAnalyseNormBedarfsstufe();
            }
            Bedarfsstufe2.fromFinanzplanerKern(f.Bedarfsstufe2);

            if (Bedarfsstufe3 == null)
            {
                Bedarfsstufe3 = new FinanzAnalyseNormBedarfsstufe();
            }
            Bedarfsstufe3.fromFinanzplanerKern(f.Bedarfsstufe3);

            if (Absicherung == null)
            {
                Absicherung = new FinanzAnalyseNormBedarfsstufe();
            }
            Absicherung.fromFinanzplanerKern(f.Absicherung);

            if (Vorsorge == null)
            {
                Vorsorge = new FinanzAnalyseNormBedarfsstufe();
            }
            Vorsorge.fromFinanzplanerKern(f.Vorsorge);

            if (Vermoegensplanung == null)
            {
                Vermoegensplanung = new FinanzAnalyseNormBedarfsstufe();
            }
            Vermoegensplanung.fromFinanzplanerKern(f.Vermoegensplanung);

            Gesamt = f.Gesamt;
        }
    }

    /// <summary>
    /// Pairs a Vorhanden flag with a Score value, copied unchanged by fromFinanzplanerKern.
    /// </summary>
    [Serializable]
    public class FinanzAnalyseNormBedarfsstufe
    {
        public bool Vorhanden;
        public double Score;

        public void fromFinanzplanerKern(Finanzplaner.Rechner.FinanzAnalyseNormBedarfsstufe f)
        {
            Vorhanden = f.Vorhanden;
            Score = f.Score;
        }
    }

    /// <summary>
    /// Per-person income results. Each net income amount has a matching TTT string alongside it,
    /// and visibility flags and totals come after them.
    /// </summary>
    [Serializable]
    public class FinanzAnalyseNorm_Ergebnisse_Person
    {
        public double BasisRente;
        public double bAV;
        public double RiesterRente;
        public double PrivateRente;
        public double Fondssparplan;

        public double Nettoerwerbseinkommen;
        public string NettoerwerbseinkommenTTT;
        public double NettoeinkommenVermietungVerpachtung;
        public string NettoeinkommenVermietungVerpachtungTTT;
        public double NettovermoegenseinkommenBetrieb;
        public string NettovermoegenseinkommenBetriebTTT;
        public double Nettovermoegenseinkommen;
        public string NettovermoegenseinkommenTTT;
        public double Nettorenteneinkommen;
        public string NettorenteneinkommenTTT;
        public double NettovermoegenseinkommenSonstige;
        public string NettovermoegenseinkommenSonstigeTTT;
        public double SonstigeNettoeinkommen;
        public string SonstigeNettoeinkommenTTT;

        public eVisibility ZeigeBedarfHiBLi_Rente;
        public eVisibility ZeigeAbzusicherndenBedarf;

        public eVisibility ZeigeBerufsangaben;

        public eVisibility ZeigeLohnfortzahlung;

        public string AbzusicherndenBedarfTTT;

        public double SummeNettoeinkommen;
        public double FreierDispo;

        public FinanzAnalyseNorm_Ergebnisse_Person()
        {

        }

        /// <summary>
        /// Copies the net income amounts with their TTT strings, the four visibility flags,
        /// AbzusicherndenBedarfTTT, SummeNettoeinkommen and FreierDispo one to one. f must not be
        /// null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.FinanzAnalyseNorm_Ergebnisse_Person f)
        {
            Nettoerwerbseinkommen = f.Nettoerwerbseinkommen;
            NettoerwerbseinkommenTTT = f.NettoerwerbseinkommenTTT;
            NettoeinkommenVermietungVerpachtung = f.NettoeinkommenVermietungVerpachtung;
            NettoeinkommenVermietungVerpachtungTTT = f.NettoeinkommenVermietungVerpachtungTTT;
            NettovermoegenseinkommenBetrieb = f.NettovermoegenseinkommenBetrieb;
            NettovermoegenseinkommenBetriebTTT = f.NettovermoegenseinkommenBetriebTTT;
            Nettovermoegenseinkommen = f.Nettovermoegenseinkommen;
            NettovermoegenseinkommenTTT = f.NettovermoegenseinkommenTTT;
            Nettorenteneinkommen = f.Nettorenteneinkommen;
            NettorenteneinkommenTTT = f.NettorenteneinkommenTTT;
            NettovermoegenseinkommenSonstige = f.NettovermoegenseinkommenSonstige;
            NettovermoegenseinkommenSonstigeTTT = f.NettovermoegenseinkommenSonstigeTTT;
            SonstigeNettoeinkommen = f.SonstigeNettoeinkommen;
            SonstigeNettoeinkommenTTT = f.SonstigeNettoeinkommenTTT;

            ZeigeBedarfHiBLi_Rente = f.ZeigeBedarfHiBLi_Rente;
            ZeigeAbzusicherndenBedarf = f.ZeigeAbzusicherndenBedarf;

            ZeigeBerufsangaben = f.ZeigeBerufsangaben;

            ZeigeLohnfortzahlung = f.ZeigeLohnfortzahlung;

            AbzusicherndenBedarfTTT = f.AbzusicherndenBedarfTTT;

            SummeNettoeinkommen = f.SummeNettoeinkommen;
            FreierDispo = f.FreierDispo;
        }
    }
}
