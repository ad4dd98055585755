/*
 * Builds one fixed, fully populated household case as a Fall3P_VI object graph, for use as a
 * sample. A customer and a partner (Erwachsener3P_VI), two children (Kind3P_VI) and one list per
 * asset, contract and expense category are built first as locals and only joined into the returned
 * Fall3P_VI at the end. Contracts, accounts and assets never hold references to the person
 * objects. They name people through ePerson3P_VI role values such as Kunde, Partner, Kind1 and
 * Kind2. Every call builds new instances, so callers may change the result freely. Prognosedatum
 * takes the current day, so two calls on different days do not give identical cases.
 */
using Finanzplaner.Daten3P.VI.Enums;
using System.Collections.Generic;

namespace Finanzplaner.Daten3P.VI.Beispiel
{
    public sealed partial class BeispielFall3P_VI
    {
        #region ### Dieser Fall ist ein VOLLSTÄNDIGES BEISPIEL mit allen benutzten Feldern ###
        /// <summary>
        /// The case is built bottom-up. Each person and each category list is first held in a local
        /// variable, and only the final Fall3P_VI initializer attaches them. A new category
        /// therefore needs both its own local and an assignment in that initializer, or it never
        /// reaches the returned case. Children are added to Kinder in the order kind1, kind2, the
        /// same order as the Kind1/Kind2 role values used in the contract lists. The
        /// Haushaltsausgaben block has 16 entries. Their BetragHeute values add up to 5455 and
        /// their BetragRuhestand values to 5066. The three entries with RelevantImRuhestand false
        /// (children, short-term saving, loans) all carry 0 for retirement.
        /// </summary>
        public Fall3P_VI SetzeVollstaendigesBeispiel()
        {
            // Kunde
            Erwachsener3P_VI kunde = new Erwachsener3P_VI
            {
                // Daten
                ExternalID = "123456",
                EvtatiaID = "200001",
                Anrede = eAnrede3P_VI.Herr,
                Titel = "Dr.",
                Vorname = "Max",
                Nachname = "Mustermann",
                Namenszusatz = "von Musterhausen",
                Geburtsdatum = new System.DateTime(1990, 1, 1),
                Bundesland = eBundesland3P_VI.NordrheinWestfalen,
                Kirchensteuerpflichtig = true,
                RVBruttoVorjahr = 800,
                // Gehaltsangaben
                Gehaltsangaben = new Gehaltsangaben3P_VI
                {
                    Steuerklasse = eSteuerklasse3P_VI.Drei,
                    SteuerklasseIVFaktor = null,
                    Kinderfreibetrag = eKinderfreibetragGesamt3P_VI.Freibetrag35,
                    Bruttogehalt = 4000,
                    Einkuenfte = 500,
                    AbweichendesNettogehalt = 3200,
                    VWL_AG_Anteil = 13.41,
                    VWL_AN_Anteil = 26.59,
                    GeldwerterVorteil = 500,
                    FreiHinzurechnungsBetrag = 200,
                    // Sonderzahlungen
                    Sonderzahlungen = new List<Sonderzahlung3P_VI>
                    {
                        new Sonderzahlung3P_VI
                        {
                            // Two one-off payments come on top of the regular Bruttogehalt: 500 in
                            // June and 1000 in December, 1500 in total. Beschreibung is only a
                            // free-text label; the payment month comes from the eMonat3P_VI value
                            // alone. The partner's Gehaltsangaben set no Sonderzahlungen list, so
                            // that property keeps its default. In this Gehaltsangaben block,
                            // VWL_AG_Anteil 13.41 plus VWL_AN_Anteil 26.59 give 40.00 together,
                            // and the partner uses the same pair. SteuerklasseIVFaktor is
                            // explicitly null for both adults, who have Steuerklasse Drei and
                            // Fuenf. RVBruttoVorjahr is set for the customer only.
                            Beschreibung ="Urlaubsgeld",
                            SonderzahlungMonat = eMonat3P_VI.Juni,
                            Betrag = 500,
                        },        
                        new Sonderzahlung3P_VI
                        {
                            Beschreibung = "Bonus",
                            SonderzahlungMonat = eMonat3P_VI.Dezember,
                            Betrag = 1000,
                        },        
                    },
                },
                // Kontaktdaten
                Kontaktdaten = new Kontaktdaten3P_VI
                {
                    // Anschrift
                    Anschrift = new Anschrift3P_VI
                    {
                        Strasse = "Testweg",
                        Hausnummer = "23b",
                        PLZ = "12345",
                        Ort = "Musterstadt",
                        Bundesland = eBundesland3P_VI.NordrheinWestfalen,
                    },
                    TelefonPrivat = "12345-12345", 
                    TelefonGeschaeftlich = "12345-12346", 
                    Mobil = "12345-12347", 
                    EMailPrivat = "max.mustermann@example.com",
                    EMailGeschaeftlich = "firma@example.com",
                },
                // Berufsgruppe
                Berufsgruppe = eBerufsgruppe3P_VI.Angestellter,
                // Zusatzangaben
                Zusatzangaben = new Zusatzangaben3P_VI
                {
                    Steuernummer = "12345678",
                    // Berufsangaben
                    Berufsangaben = new Berufsangaben3P_VI
                    {
                        AusgeuebterBeruf = "Unfallsachverständiger",
                    },
                    // Bankverbindung
                    Bankverbindung = new Bankverbindung3P_VI
                    {
                        IBAN ="DE08 700 9 01 00 1 234 5678 90",
                        BIC = "GENODEF1M04",
                        Institut ="Hausbank München",
                        Inhaber ="Max Mustermann",
                    },
                    HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_VI
                    {
                        AngestellterMitBesonderenAufgaben = false,
                        OrganEinerJuristichenPerson = false,
                        OeffentlicherDienstBeamter = false,
                        SyndikusanwaltAngestellterArzt = false,
                        Ehrenamt = true,
                    },
                    JagdAusuebung = true,
                    AuslandsaufenthaltAusgeschlossen = false,
                },
                // Krankenversicherung
                Krankenversicherung = new KV3P_VI
                {
                    Versicherungstyp = eKrankenversicherung3P_VI.Pflicht,
                    PKV_BeitragBasisleistungen = 50,
                    PKV_BeitragKomfortleistungen = 40,
                    PKV_BeitragPflege = 60,
                    GKV_Zusatzbeitrag = 0.7,
                    GKV_KinderlosAb23 = false,
                    Beschreibung = "Techniker Krankenkasse",
                },
                // Nettoeinnahmen- und -verbindlichkeiten für DIN77230
                NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P_VI
                {
                    Nettoerwerbseinkommen = 3000,
                    Nettorenteneinkommen = 0,
                    Nettovermoegenseinkommen = 100,
                    NettoeinkommenVermietungVerpachtung = 500,
                    NettoeinkommenVermietungVerpachtungImRuhestand = 500,
                    NettovermoegenseinkommenBetrieb = 0,
                    NettovermoegenseinkommenBetriebWegfall = 0,
                    NettovermoegenseinkommenSonstige = 0,
                    SonstigeNettoeinkommen = 0,
                    ZugesagteDispositionskredite = 2000,
                    InanspruchgenommeneDispositionskredite = 1000,
                    Buergschaft = 0,
                },
            };

            // Partner
            Erwachsener3P_VI partner = new Erwachsener3P_VI
            {
                // Daten
                ExternalID = "XP100002",
                EvtatiaID = "200002",
                Anrede = eAnrede3P_VI.Frau,
                Titel = "",
                Vorname = "Mandy",
                Nachname = "Mustermann",
                Namenszusatz = "von Musterhausen",
                Geburtsdatum = new System.DateTime(2001, 3, 2),
                Bundesland = eBundesland3P_VI.NordrheinWestfalen,
                Kirchensteuerpflichtig = true,
                // Gehaltsangaben
                Gehaltsangaben = new Gehaltsangaben3P_VI
                {
                    Steuerklasse = eSteuerklasse3P_VI.Fuenf,
                    SteuerklasseIVFaktor = null,
                    Kinderfreibetrag = eKinderfreibetragGesamt3P_VI.Freibetrag00,
                    Bruttogehalt = 1500,
                    Einkuenfte = 200,
                    AbweichendesNettogehalt = 1200,
                    VWL_AG_Anteil = 13.41,
                    VWL_AN_Anteil = 26.59,
                    GeldwerterVorteil = 200,
                    FreiHinzurechnungsBetrag = 0,
                },
                // Kontaktdaten
                Kontaktdaten = new Kontaktdaten3P_VI
                {
                    // Anschrift
                    Anschrift = new Anschrift3P_VI
                    {
                        Strasse = "Testweg",
                        Hausnummer = "23b",
                        PLZ = "12345",
                        Ort = "Musterstadt",
                        Bundesland = eBundesland3P_VI.NordrheinWestfalen,
                    },
                    TelefonPrivat = "12345-12345",
                    TelefonGeschaeftlich = "12345-12346",
                    Mobil = "12345-12348",
                    EMailPrivat = "mandy.mustermann@example.com",
                    EMailGeschaeftlich = "firma2@example.com",
                },
                // Berufsgruppe
                Berufsgruppe = eBerufsgruppe3P_VI.AngestellterOeffentlichenDienst,
                // Zusatzangaben
                Zusatzangaben = new Zusatzangaben3P_VI
                {
                    Steuernummer = "12345679",
                    // Berufsangaben
                    Berufsangaben = new Berufsangaben3P_VI
                    {
                        AusgeuebterBeruf = "Sachbearbeiterin",
                    },
                    // Bankverbindung
                    Bankverbindung = new Bankverbindung3P_VI
                    {
                        IBAN ="DE29 1001 0010 0987 6543 21",
                        BIC = "PBNKDEFFXXX",
                        Institut = "Postbank",
                        Inhaber = "Mandy Mustermann",
                    },
                    HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_VI
                    {
                        AngestellterMitBesonderenAufgaben = false,
                        OrganEinerJuristichenPerson = false,
                        OeffentlicherDienstBeamter = true,
                        SyndikusanwaltAngestellterArzt = false,
                        Ehrenamt = true,
                    },
                    JagdAusuebung = false,
                    AuslandsaufenthaltAusgeschlossen = false,
                },
                // Krankenversicherung
                Krankenversicherung = new KV3P_VI
                {
                    Versicherungstyp = eKrankenversicherung3P_VI.Pflicht,
                    PKV_BeitragBasisleistungen = 123.45,
                    PKV_BeitragKomfortleistungen = 10,
                    PKV_BeitragPflege = 15,
                    GKV_Zusatzbeitrag = 0.7,
                    GKV_KinderlosAb23 = false,
                    Beschreibung = "Techniker Krankenkasse",
                },
                // Nettoeinnahmen- und -verbindlichkeiten für DIN77230
                NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P_VI
                {
                    Nettoerwerbseinkommen = 1200,
                    Nettorenteneinkommen = 0,
                    Nettovermoegenseinkommen = 0,
                    NettoeinkommenVermietungVerpachtung = 0,
                    NettoeinkommenVermietungVerpachtungImRuhestand = 0,
                    NettovermoegenseinkommenBetrieb = 200,
                    NettovermoegenseinkommenBetriebWegfall = 0,
                    NettovermoegenseinkommenSonstige = 0,
                    SonstigeNettoeinkommen = 0,
                    ZugesagteDispositionskredite = 0,
                    InanspruchgenommeneDispositionskredite = 0,
                    Buergschaft = 0,
                },
            };

            // Kind1
            Kind3P_VI kind1 = new Kind3P_VI
            {
                ExternalID = "XP100003",
                EvtatiaID = "100003",
                Vorname = "Mary",
                Nachname = "Mustermann",
                Geburtsdatum = new System.DateTime(2018, 4, 4),
                Geschlecht = eGeschlecht3P_VI.Weiblich,
                Kindergeldnummer = "123789456",
                JagdAusuebung = false,
                AuslandsaufenthaltAusgeschlossen = false,
                Krankenversicherung = new KV3P_VI
                {
                    Versicherungstyp = eKrankenversicherung3P_VI.FamilienMitversicherung,
                    PKV_BeitragBasisleistungen = 10,
                    PKV_BeitragKomfortleistungen = 15,
                },
                HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_VI
                {
                    AngestellterMitBesonderenAufgaben = false,
                    OrganEinerJuristichenPerson = false,
                    OeffentlicherDienstBeamter = false,
                    SyndikusanwaltAngestellterArzt = false,
                    Ehrenamt = false,
                },
            };

            // Kind2
            Kind3P_VI kind2 = new Kind3P_VI
            {
                ExternalID = "XP100004",
                EvtatiaID = "200004",
                Vorname = "Moritz",
                Nachname = "Mustermann",
                Geburtsdatum = new System.DateTime(2020, 4, 4),
                Geschlecht = eGeschlecht3P_VI.Maennlich,
                Kindergeldnummer = "123894560",
                JagdAusuebung = false,
                AuslandsaufenthaltAusgeschlossen = false,
                Krankenversicherung = new KV3P_VI
                {
                    Versicherungstyp = eKrankenversicherung3P_VI.FamilienMitversicherung,
                    PKV_BeitragBasisleistungen = 10,
                    PKV_BeitragKomfortleistungen = 15,
                },
                HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_VI
                {
                    AngestellterMitBesonderenAufgaben = false,
                    OrganEinerJuristichenPerson = false,
                    OeffentlicherDienstBeamter = false,
                    SyndikusanwaltAngestellterArzt = false,
                    Ehrenamt = false,
                },
            };

            // Sachversicherungen
            List<Sachversicherung3P_VI> sachversicherungen = new List<Sachversicherung3P_VI>
            {
                // Private Haftpflicht
                new Sachversicherung3P_VI
                {
                    // The list has 21 entries, one per Sachversicherung sparte, and all share the
                    // same contract fields (ExternalID, Vertragsnummer, Zahlweise,
                    // Versicherungsbeginn, Beitrag, Gesellschaft, Versicherungsnehmer,
                    // VersichertePersonen). The benefits object depends on the sparte. The four
                    // liability-type entries (private, vehicle, professional, animal keeper) use
                    // LeistungenHaftpflicht. Hausrat, Wohngebäude, Unfall and Rechtsschutz each
                    // use their own type. The last 13 entries, from Bauleistung on, carry no
                    // benefits object at all. A pauschal liability sum sets only
                    // DeckungssummePauschal (3,000,000). The detailliert vehicle entry instead
                    // splits it into 10,000,000 for persons, 10,000,000 for property and 5,000,000
                    // for financial loss. Only the Unfall entry leaves the partner out of
                    // VersichertePersonen.
                    Versicherungssparte = eSachversicherung3P_VI.PrivatHaftpflicht,
                    ExternalID = "XSV100001",
                    Vertragsnummer = "PH-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                    LeistungenHaftpflicht = new LeistungenHaftpflicht3P_VI 
                    {
                        DeckungssummeArt = eDeckungssummeArt3P_VI.pauschal,
                        DeckungssummePauschal = 3000000,
                    },
                },
                // KFZ-Versicherung
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.KFZ,
                    ExternalID = "XSV100002",
                    Vertragsnummer = "KH-120-100001",
                    Zahlweise = eZahlweise3P_VI.halbjaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 390,
                    Gesellschaft = "HUK COBURG",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                    LeistungenHaftpflicht = new LeistungenHaftpflicht3P_VI 
                    {
                        Kaskoversicherung = eKaskoversicherung3P_VI.Vollkasko,
                        DeckungssummeArt = eDeckungssummeArt3P_VI.detailliert,
                        DeckungssummePersonenschaeden = 10000000,
                        DeckungssummeSachschaeden = 10000000,
                        DeckungssummeVermoegensschaeden = 5000000,
                    },
                },
                // Berufshaftpflicht
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.BerufHP,
                    ExternalID = "XSV100003",
                    Vertragsnummer = "BH-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                    LeistungenHaftpflicht = new LeistungenHaftpflicht3P_VI 
                    {
                        DeckungssummeArt = eDeckungssummeArt3P_VI.pauschal,
                        DeckungssummePauschal = 3000000,
                    },
                },
                // Tierhalter-Haftpflicht
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.TierhalterHaftpflicht,
                    ExternalID = "XSV100004",
                    Vertragsnummer = "HP-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                    LeistungenHaftpflicht = new LeistungenHaftpflicht3P_VI 
                    {
                        DeckungssummeArt = eDeckungssummeArt3P_VI.pauschal,
                        DeckungssummePauschal = 3000000,
                    },
                },
                // Hausrat
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.Hausrat,
                    ExternalID = "XSV100005",
                    Vertragsnummer = "HR-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 123,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                    LeistungenHausrat = new LeistungenHausrat3P_VI 
                    {
                        Wohnflaeche = 200,
                        Versicherungssumme = 130000,
                        UnbegrenzteDeckung = true,
                    },
                },
                // Wohngebäudeversicherung
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.Wohngebaeudeversicherung,
                    ExternalID ="XSV100006",
                    Vertragsnummer = "WGH-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 670,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                    LeistungenWohngebaeude = new LeistungenWohngebaeude3P_VI
                    {
                        Versicherungssumme = 400000,
                        // Details entfallen
                        GleitenderNeuwert = true,
                        Unterversicherungsverzicht = false,
                    },
                },
                // Unfallversicherung
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.Unfallversicherung,
                    ExternalID = "XPV100004",
                    Gesellschaft = "Europa",
                    Vertragsnummer = "UV-120-100001",
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 98.88,
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                    LeistungenUnfall = new LeistungenUnfall3P_VI
                    {
                        Invaliditaetsgrundsumme = 100000,
                        UnfallRente = 500,
                        Krankengeld = 20,
                        KrankengeldKarenzzeit = 43,
                        Todesfallleistung = 25000,
                        Progression = eUnfallProgression3P_VI.Variante225,
                        // Details entfallen
                    },
                },
                // Rechtschutzversicherung
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.Rechtsschutzversicherung,
                    ExternalID = "XSV100007",
                    Vertragsnummer = "RS-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 450,
                    Gesellschaft = "ADVOCARD Rechtsschutzversicherung AG ",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                    LeistungenRechtsschutz = new LeistungenRechtsschutz3P_VI
                    {
                        DeckungssummeArt = eDeckungssummeArt3P_VI.pauschal,
                        Deckungssumme = 20000,
                        UnbegrenzteDeckung = true,
                        PrivatRechtsschutz = true,
                        VerkehrsRechtsschutz = true,
                        ArbeitsRechtsschutz = true,
                        MieterRechtsschutz = true,
                        VermieterRechtsschutz = true,
                        FamilienRechtsschutz = true,
                        WohnungGrundstueckRechtsschutz = true,
                    },
                },
                // Bauleistungversicherung
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.Bauleistungsversicherung,
                    ExternalID = "XSV100008",
                    Vertragsnummer = "BL-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                },
                // Feuerrohbauversicherung
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.Feuerrohbauversicherung,
                    ExternalID = "XSV100009",
                    Vertragsnummer = "FRB-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                },
                // Elementar
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.Elementar,
                    ExternalID = "XSV100010",
                    Vertragsnummer = "EV-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                },
                // Glasbruch
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.Glasbruch,
                    ExternalID = "XSV100011",
                    Vertragsnummer = "G-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                },
                // Elektronik
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.Elektronik,
                    ExternalID = "XSV100012",
                    Vertragsnummer = "EV-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                },
                // Inhalt
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.Inhalt,
                    ExternalID = "XSV100013",
                    Vertragsnummer = "IV-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                },
                // Sammlungen
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.Sammlungen,
                    ExternalID = "XSV100014",
                    Vertragsnummer = "S-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                },
                // Oldtimer
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.Oldtimer,
                    ExternalID = "XSV100015",
                    Vertragsnummer = "OT-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                },
                // Auslands-Unfallversicherung
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.AuslandsUnfall,
                    ExternalID = "XSV100016",
                    Vertragsnummer = "AU-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                },
                // Reiserueckrittversicherung
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.Reiserücktritt,
                    ExternalID = "XSV100017",
                    Vertragsnummer = "RR-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                },
                // Reisegepäckversicherung
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.Reisegepäck,
                    ExternalID = "XSV100018",
                    Vertragsnummer = "RG-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                },
                // Tierkrankenversicherung
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.TierKV,
                    ExternalID = "XSV100019",
                    Vertragsnummer = "TKV-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                },
                // TierLebenversicherung
                new Sachversicherung3P_VI
                {
                    Versicherungssparte = eSachversicherung3P_VI.TierLeben,
                    ExternalID = "XSV100020",
                    Vertragsnummer = "TL-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                },
        };

            // Personenversicherungen
            List<Personenversicherung3P_VI> personenversicherungen = new List<Personenversicherung3P_VI>
            {
                // Erwerbsunfähigkeitsversicherung
                new Personenversicherung3P_VI
                {
                    // There are eight entries. The last one, MultiRiskPolice, repeats seven
                    // benefit blocks (EUBU, Pflege, KV, DD, Hinterbliebenenabsicherung,
                    // Grundfaehigkeit, Invaliditaet) with the same figures as the single-purpose
                    // contracts. They are separate instances, so editing one does not change the
                    // other. In this first entry each Dauer3P_VI sets only Jahre (63 and 65),
                    // leaving Monate at its default. Krankengeld is given in three tiers with
                    // rising Karenzzeit: 50 from 43, 35 from 70 and 20 from 100. The
                    // KinderInvaliditaet contract shows that Versicherungsnehmer need not be
                    // insured: the customer holds it, but only Kind1 and Kind2 are listed.
                    Versicherungssparte = ePersonenversicherung3P_VI.Erwerbsunfaehigkeit,
                    ExternalID = "XPV100001",
                    Vertragsnummer = "EU-120-100001",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 78.77,
                    Gesellschaft = "Stuttgarter Versicherung",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, 
                    },
                    LeistungenEUBU = new LeistungenEUBU3P_VI
                    {
                        Versicherungsdauer = new Dauer3P_VI
                        {
                            Jahre = 63,
                        },
                        Leistungsdauer = new Dauer3P_VI
                        {
                            Jahre = 65,
                        },
                        RenteGarantiert = 500,
                        RenteUeberschuss = 1000,
                        SteigerungImLeistungsfall = 1.23,
                        AbstrakterVerweisungsverzicht = true,
                        BeitragsbefreiungImLeistungsfall = true,
                        Dienstunfaehigkeitsklausel = true,
                        LeistungAbPflegeGrad = ePflegegrad3P_VI.PflegeGrad3,
                        LeistungBeiBerufsunfall = true,
                        LeistungBeiFreizeitunfall = true,
                        LeistungBeiDU = true,
                    },
                },
                // Pflegetagegeldversicherung
                new Personenversicherung3P_VI
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.Pflegetagegeldversicherung,
                    ExternalID = "XPV100002",
                    Gesellschaft = "ARAG",
                    Vertragsnummer = "PT-120-100001",
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 47.78,
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                    LeistungenPflege = new LeistungenPflege3P_VI
                    {
                        Einmalzahlung = 3000,
                        BeitragsfreiheitImPflegefallPG = ePflegegrad3P_VI.PflegeGrad3,
                        Laienpflege = true,
                        EingabeProzentWerte = true,
                        AmbulantPflegedienst = new LeistungenPflegeDetails3P_VI
                        {
                            BetragPG5 = 2700,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 0,
                        },
                        Stationaer = new LeistungenPflegeDetails3P_VI
                        {
                            BetragPG5 = 2700,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 0,
                        },
                    },
                },
                // KrankenversicherungPrivat
                new Personenversicherung3P_VI
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.KrankenversicherungPrivat,
                    ExternalID = "XPV100003",
                    Gesellschaft = "LVM",
                    Vertragsnummer = "PK-120-100001",
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 47.78,
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                    LeistungenKV = new LeistungenKV3P_VI
                    {
                        Krankengeld1 = 50,
                        Krankengeld1Karenzzeit = 43,
                        Krankengeld2 = 35,
                        Krankengeld2Karenzzeit = 70,
                        Krankengeld3 = 20,
                        Krankengeld3Karenzzeit = 100,
                        Zahnzusatzversicherung = true,
                        Sehhilfen = true,
                        Heilpraktiker = true,
                        StationaereLeistungen = true,
                        ChefarztBehandlung = true,
                        StationaerZusatz = eKVStationaerZusatz3P_VI.EinOderZweiBettZimmer,
                    },
                    LeistungenPflege = new LeistungenPflege3P_VI
                    {
                        Einmalzahlung = 3500,
                        BeitragsfreiheitImPflegefallPG = ePflegegrad3P_VI.PflegeGrad1,
                        Laienpflege = false,
                        EingabeProzentWerte = false,
                        Stationaer = new LeistungenPflegeDetails3P_VI
                        {
                            BetragPG5 = 3000,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 700,
                        },
                        AmbulantPflegedienst = new LeistungenPflegeDetails3P_VI
                        {
                            BetragPG5 = 3000,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 700,
                        },
                    },
                },
                // DreadDisease
                new Personenversicherung3P_VI
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.DreadDisease,
                    ExternalID = "XPV100005",
                    Gesellschaft = "Nürnberger",
                    Vertragsnummer = "DD-120-100001",
                    Beitrag = 55,
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                    LeistungenDD = new LeistungenDD3P_VI
                    {
                        Versicherungssumme = 100000,
                        TodesfallleistungGarantiert = 50000,
                        TodesfallleistungUeberschuss = 75000,
                    },
                },
                // RisikoLebenversicherung
                new Personenversicherung3P_VI
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.RisikoLebensversicherung,
                    ExternalID = "XPV100006",
                    Vertragsnummer = "RL-120-100001",
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Zahlweise = eZahlweise3P_VI.quartalsweise,
                    Beitrag = 45,
                    Gesellschaft = "Hannoversche",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                    LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_VI
                    {
                        TodesfallleistungGarantiert = 75000,
                        TodesfallleistungUeberschuss = 125000,
                    },
                },
                // Grundfaehigkeitsversicherung
                new Personenversicherung3P_VI
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.Grundfaehigkeit,
                    ExternalID = "XPV100007",
                    Vertragsnummer = "GF-120-100001",
                    Versicherungsbeginn = new System.DateTime(2020, 5, 5),
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Beitrag = 50,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                    LeistungenGrundfaehigkeit = new LeistungenGrundfaehigkeit3P_VI
                    {
                        Rente = 1500,
                    },
                },
                // KinderInvaliditaetsversicherung
                new Personenversicherung3P_VI
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.KinderInvaliditaet,
                    ExternalID ="XPV100008",
                    Vertragsnummer = "KI-120-100001",
                    Versicherungsbeginn = new System.DateTime(2020, 6, 6),
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Beitrag = 60,
                    Gesellschaft = "LVM",
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                    LeistungenInvaliditaet = new LeistungenInvaliditaet3P_VI
                    {
                        Rente = 1600,
                    },
                },
                // MultiRiskVersicherung
                new Personenversicherung3P_VI
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.MultiRiskPolice,
                    ExternalID = "XPV100009",
                    Gesellschaft = "Allianz",
                    Vertragsnummer = "MR-120-100001",
                    Versicherungsbeginn = new System.DateTime(2020, 4, 4),
                    Beitrag = 50,
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2,
                    },
                    LeistungenEUBU = new LeistungenEUBU3P_VI
                    {
                        Versicherungsdauer = new Dauer3P_VI
                        {
                            Jahre = 63,
                        },
                        Leistungsdauer = new Dauer3P_VI
                        {
                            Jahre = 65,
                        },
                        RenteGarantiert = 500,
                        RenteUeberschuss = 1000,
                        SteigerungImLeistungsfall = 1.23,
                        AbstrakterVerweisungsverzicht = true,
                        BeitragsbefreiungImLeistungsfall = true,
                        Dienstunfaehigkeitsklausel = true,
                        LeistungAbPflegeGrad = ePflegegrad3P_VI.PflegeGrad3,
                        LeistungBeiBerufsunfall = true,
                        LeistungBeiFreizeitunfall = true,
                        LeistungBeiDU = true,
                    },
                    LeistungenPflege = new LeistungenPflege3P_VI
                    {
                        Einmalzahlung = 3000,
                        BeitragsfreiheitImPflegefallPG = ePflegegrad3P_VI.PflegeGrad3,
                        Laienpflege = true,
                        EingabeProzentWerte = true,
                        AmbulantPflegedienst = new LeistungenPflegeDetails3P_VI
                        {
                            BetragPG5 = 2700,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 0,
                        },
                        Stationaer = new LeistungenPflegeDetails3P_VI
                        {
                            BetragPG5 = 2700,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 0,
                        },
                    },
                    LeistungenKV = new LeistungenKV3P_VI
                    {
                        Krankengeld1 = 50,
                        Krankengeld1Karenzzeit = 43,
                        Krankengeld2 = 35,
                        Krankengeld2Karenzzeit = 70,
                        Krankengeld3 = 20,
                        Krankengeld3Karenzzeit = 100,
                        Zahnzusatzversicherung = true,
                        Sehhilfen = true,
                        Heilpraktiker = true,
                        StationaereLeistungen = true,
                        ChefarztBehandlung = true,
                        StationaerZusatz = eKVStationaerZusatz3P_VI.EinOderZweiBettZimmer,
                    },
                    LeistungenDD = new LeistungenDD3P_VI
                    {
                        Versicherungssumme = 100000,
                        TodesfallleistungGarantiert = 50000,
                        TodesfallleistungUeberschuss = 75000,
                    },
                    LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_VI
                    {
                        TodesfallleistungGarantiert = 75000,
                        TodesfallleistungUeberschuss = 125000,
                    },
                    LeistungenGrundfaehigkeit = new LeistungenGrundfaehigkeit3P_VI
                    {
                        Rente = 1500,
                    },
                    LeistungenInvaliditaet = new LeistungenInvaliditaet3P_VI
                    {
                        Rente = 1600,
                    },
                },
            };

            // Geldanlagen
            List<Geldanlage3P_VI> geldanlagen = new List<Geldanlage3P_VI>
            {
                // Bausparvertrag
                new Geldanlage3P_VI
                {
                    // Both investments give three end values so that a projection can show a
                    // range. For the Bausparvertrag, WertZumAblauf 20000 lies between the
                    // alternatives 22000 and 18000. For the Festgeld, 10100 lies between 10050 and
                    // 10250. The Bausparvertrag alone gets a LeistungenBausparvertrag block, and
                    // its Bausparsumme of 20000 is a separate literal that happens to equal its
                    // WertZumAblauf. Kontoinhaber is a list, so one account can belong to several
                    // people; the Festgeld is held jointly by the customer and the partner. The
                    // Festgeld pairs Zahlweise einmalig with a single Einzahlung of 10000, which
                    // matches its AktuellerWert.
                    ArtDerGeldanlage = eGeldanlage3P_VI.Bausparvertrag,
                    ExternalID = "XGA100001",
                    Institut = "On Vista",
                    Vertragsnummer = "BSV-120-100001",
                    Einzahlung = 100,
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Wertangabe = eWertangabe3P_VI.geschaetzt,
                    AktuellerWert = 10000,
                    WertZumAblauf = 20000,
                    WertZumAblaufAlternative1 = 22000,
                    WertZumAblaufAlternative2 = 18000,
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_VI.RenditeKlasse2,
                    Kontoinhaber = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde,
                    },
                    LeistungenBausparvertrag = new LeistungenBausparvertrag3P_VI
                    {
                        Bausparsumme = 20000,
                    },
                },
                // Festgeld
                new Geldanlage3P_VI
                {
                    ArtDerGeldanlage = eGeldanlage3P_VI.Festgeld,
                    ExternalID ="XGA100002",
                    Institut = "On Vista",
                    Vertragsnummer = "FG-120-100001",
                    Einzahlung = 10000,
                    Zahlweise = eZahlweise3P_VI.einmalig,
                    Wertangabe = eWertangabe3P_VI.Vertrag,
                    AktuellerWert = 10000,
                    WertZumAblauf = 10100,
                    WertZumAblaufAlternative1 = 10050,
                    WertZumAblaufAlternative2 = 10250,
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_VI.RenditeKlasse1,
                    Kontoinhaber = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner,
                    },
                },
            };

            // Gesetzliche Altersvorsorgen
            List<GesetzlicheAltersvorsorge3P_VI> gesetzlicheAltersvorsorgen = new List<GesetzlicheAltersvorsorge3P_VI>
            {
                // GesetzlicheAltersrente
                new GesetzlicheAltersvorsorge3P_VI
                {
                    // There are three statutory or occupational pensions. Unlike the contract
                    // lists, each names its person with a single Zuordnung value rather than a
                    // list. This first one is assigned to the partner, the other two to the
                    // customer. Each gives a base Altersrente and two projections that rise step
                    // by step, for example 1000, 1200 and 1450 here. Only the
                    // BerufsstaendigeVersorgung entry sets a Beitrag; the other two leave it at
                    // its default. Rentenbeginn is a fixed literal while Prognosedatum follows the
                    // current day, so the time between them shrinks each day the case is built.
                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_VI.GesetzlicheAltersrente,
                    ExternalID = "XGAV100001",
                    Traeger = "Deutsche Rentenversicherung",
                    Vertragsnummer = "GAV-120-100001",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Versicherungsbeginn = new System.DateTime(2020, 1, 1),
                    Wertangabe = eWertangabe3P_VI.geschaetzt,
                    Altersrente = 1000,
                    AltersrenteHochrechnung1 = 1200,
                    AltersrenteHochrechnung2 = 1450,
                    Erwerbsminderungsrente = 1000,
                    Berufsunfaehigkeitsrente = 1000,
                    Rentenbeginn = new System.DateTime(2040, 2, 1),
                    Zuordnung = ePerson3P_VI.Partner,
                },
                // Beamtenpension
                new GesetzlicheAltersvorsorge3P_VI
                {
                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_VI.Beamtenpension,
                    ExternalID = "XGAV100002",
                    Traeger ="kvw - Kommunale Versorgungskassen Westfalen-Lippe",
                    Vertragsnummer = "GAV-120-100002",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Versicherungsbeginn = new System.DateTime(2020, 1, 1),
                    Wertangabe = eWertangabe3P_VI.geschaetzt,
                    Altersrente = 2000,
                    AltersrenteHochrechnung1 = 2600,
                    AltersrenteHochrechnung2 = 3100,
                    Erwerbsminderungsrente = 2100,
                    Berufsunfaehigkeitsrente = 2100,
                    Rentenbeginn = new System.DateTime(2040, 2, 1),
                    Zuordnung = ePerson3P_VI.Kunde,
                },
                // BerufsstaendigeVersorgung
                new GesetzlicheAltersvorsorge3P_VI
                {
                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_VI.BerufsstaendigeVersorgung,
                    ExternalID ="XGAV100003",
                    Traeger ="Versorgungswerk für Architekten",
                    Vertragsnummer = "GAV-120-100003",
                    Beitrag = 1000,
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Versicherungsbeginn = new System.DateTime(2020, 1, 1),
                    Wertangabe = eWertangabe3P_VI.geschaetzt,
                    Altersrente = 2000,
                    AltersrenteHochrechnung1 = 2500,
                    AltersrenteHochrechnung2 = 3000,
                    Erwerbsminderungsrente = 2000,
                    Berufsunfaehigkeitsrente = 2000,
                    Rentenbeginn = new System.DateTime(2040, 2, 1),
                    Zuordnung = ePerson3P_VI.Kunde,
                },
            };

            // Altersvorsorgen
            List<Altersvorsorge3P_VI> altersvorsorgen = new List<Altersvorsorge3P_VI>
            {
                // BasisRente
                new Altersvorsorge3P_VI
                {
                    // There are four private pension contracts, each filled to a different degree.
                    // The BasisRente sets only RenteHochrechnung1, not RenteHochrechnung2. The
                    // Direktversicherung adds disability and survivor benefit blocks, and its
                    // Dauer3P_VI values set both Jahre and Monate (20 and 10). The
                    // RiesterRentePrivat belongs to the partner and sets neither
                    // AuszahlungAb/AuszahlungBis nor any projection, so those keep their defaults.
                    // The capital life insurance pays Beitrag 1000 with Zahlweise jaehrlich, while
                    // the others pay monthly. Beitrag is always given per the stated Zahlweise, so
                    // both fields have to be read together.
                    ArtDerAltersvorsorge = eAltersvorsorge3P_VI.BasisRente,
                    ExternalID = "XAV100001",
                    Gesellschaft = "Allianz",
                    Vertragsnummer = "BR-120-100001",
                    Versicherungsbeginn = new System.DateTime(2020, 1, 1),
                    Beitrag = 200,
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    AuszahlungAb = new System.DateTime(2030, 2, 1),
                    AuszahlungBis = new System.DateTime(2050, 1, 1),
                    Wertangabe = eWertangabe3P_VI.Vertrag,
                    Rente = 700,
                    RenteHochrechnung1 = 1000,
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI> { ePerson3P_VI.Kunde, },
                },
                // Direktversicherung:VersicherungsteuerArt2
                new Altersvorsorge3P_VI
                {
                    ArtDerAltersvorsorge = eAltersvorsorge3P_VI.DirektversicherungNach363,
                    ExternalID = "XAV100002",
                    Gesellschaft = "Allianz",
                    Vertragsnummer = "DV-120-100001",
                    Versicherungsbeginn = new System.DateTime(2020, 1, 1),
                    Beitrag = 200,
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    AuszahlungAb = new System.DateTime(2030, 2, 1),
                    AuszahlungBis = new System.DateTime(2050, 1, 1),
                    Wertangabe = eWertangabe3P_VI.Vertrag,
                    Rente = 1000,
                    RenteHochrechnung1 = 1000,
                    RenteHochrechnung2 = 1000,
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI> { ePerson3P_VI.Kunde, },
                    LeistungenEUBU = new LeistungenEUBU3P_VI
                    {
                        Versicherungsdauer = new Dauer3P_VI
                        {
                            Jahre = 20,
                            Monate = 10,
                        },
                        Leistungsdauer = new Dauer3P_VI
                        {
                            Jahre = 20,
                            Monate = 10,
                        },
                        RenteGarantiert = 1000,
                        RenteUeberschuss = 1200,
                        SteigerungImLeistungsfall = 1.23,
                        AbstrakterVerweisungsverzicht = true,
                        BeitragsbefreiungImLeistungsfall = true,
                        Dienstunfaehigkeitsklausel = true,
                        LeistungAbPflegeGrad = ePflegegrad3P_VI.PflegeGrad3,
                        LeistungBeiBerufsunfall = true,
                        LeistungBeiFreizeitunfall = true,
                        LeistungBeiDU = true,
                    },
                    LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_VI
                    {
                        TodesfallleistungGarantiert = 100000,
                        TodesfallleistungUeberschuss = 150000,
                    },
                },
                // RiesterRentePrivat
                new Altersvorsorge3P_VI
                {
                    ArtDerAltersvorsorge = eAltersvorsorge3P_VI.RiesterRentePrivat,
                    ExternalID = "XAV100003",
                    Gesellschaft = "Allianz",
                    Vertragsnummer = "RR-120-100001",
                    Versicherungsbeginn = new System.DateTime(2016, 1, 1),
                    Beitrag = 175,
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Rente = 500,
                    Versicherungsnehmer = ePerson3P_VI.Partner,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Partner,
                    },
                    Wertangabe = eWertangabe3P_VI.Vertrag,
                },
                // Lebensversicherung kapitalgebunden mit Deckungsstock (200/EStG) SonstigeProdukte2009:LvKapitalgebundenDeckungsstock
                new Altersvorsorge3P_VI
                {
                    ArtDerAltersvorsorge = eAltersvorsorge3P_VI.LebensversicherungKapitalgebunden,
                    ExternalID = "XAV100004",
                    Gesellschaft = "Allianz",
                    Vertragsnummer = "KL-120-100001",
                    Versicherungsbeginn = new System.DateTime(2020, 1, 1),
                    Beitrag = 1000,
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    AuszahlungAb = new System.DateTime(2030, 2, 1),
                    AuszahlungBis = new System.DateTime(2050, 1, 1),
                    Wertangabe = eWertangabe3P_VI.Vertrag,
                    Rente = 1000,
                    RenteHochrechnung1 = 1000,
                    RenteHochrechnung2 = 1000,
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    VersichertePersonen = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde,
                    },
                    LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_VI
                    {
                        TodesfallleistungGarantiert = 100000,
                        TodesfallleistungUeberschuss = 100000,
                    },
                },
            };

            // Beteiligungen
            List<Beteiligung3P_VI> beteiligungen = new List<Beteiligung3P_VI>
            {
                // Immobilienbeteiligung
                new Beteiligung3P_VI
                {
                    // This is the only participation in the case. It is held jointly: Eigentuemer
                    // lists both the customer and the partner, just as Kontoinhaber does for
                    // investments. All four value fields are 10000 (current value, end value and
                    // both alternatives), so any projection from this entry gives a flat result. A
                    // monthly Einzahlung of 300 is recorded with a RenditeKlasse, but nothing in
                    // this method derives the values from those figures; they are plain literals.
                    ArtderBeteiligung = eBeteiligung3P_VI.Immobilienbeteiligung,
                    ExternalID = "XB100001",
                    Gesellschaft = "Beispiel GmbH & Co. KG",
                    Vertragsnummer = "IB-120-100001",
                    Einzahlung = 300,
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Wertangabe = eWertangabe3P_VI.geschaetzt,
                    AktuellerWert = 10000,
                    WertZumAblauf = 10000,
                    WertZumAblaufAlternative1 = 10000,
                    WertZumAblaufAlternative2 = 10000,
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_VI.RenditeKlasse1,
                    Eigentuemer = new List<ePerson3P_VI> { ePerson3P_VI.Kunde, ePerson3P_VI.Partner,  },
                },
            };

            // Darlehen
            List<Darlehen3P_VI> darlehen = new List<Darlehen3P_VI>
            {
                new Darlehen3P_VI
                {
                    // There is one property loan, borrowed by the customer alone, with a
                    // monthly-neutral Annuitaet of 800, SollZinssatz 1.99 and AktuelleRestschuld
                    // 75000. No payment plan or end date is given, so any term has to be computed
                    // from these three figures by whatever consumes the case. The household's
                    // DarlehenVerbindlichkeiten expense further down is a separate literal of 900.
                    // Nothing in this method derives it from this Annuitaet.
                    ArtDesDarlehens = eDarlehenTyp3P_VI.ImmobilienDarlehen,
                    ExternalID = "XD100001",
                    Darlehensgeber = "KFW",
                    Darlehensnummer = "ID-120-100001",
                    Annuitaet = 800,
                    SollZinssatz = 1.99,
                    AktuelleRestschuld = 75000,
                    Darlehensnehmer = new List<ePerson3P_VI> { ePerson3P_VI.Kunde, },
                },
            };

            // Immobilie
            List<Immobilie3P_VI> immobilien = new List<Immobilie3P_VI>
            {
                // Immobilie
                new Immobilie3P_VI
                {
                    // A single property owned by the customer and the partner. AnteilEigennutzung
                    // 100 is set alongside Mieteinnahmen 750, and both are carried into the case
                    // exactly as written. Verkehrswert and WertdesGebaudes are both 400000, the
                    // same figure as the Wohngebäude contract's Versicherungssumme. That is a
                    // repeated literal, not a computed link, so changing one does not change the
                    // other. The property has its own Anschrift, separate from the people's
                    // contact addresses, and a nested Wohnungen list for its individual units.
                    Objektart = eImmobilieObjektart3P_VI.Zweifamilienhaus,
                    ExternalID = "XI100001",
                    Eigentumsverhaeltnis = eEigentumsverhaeltnis3P_VI.Eigentum,
                    AnteilEigennutzung = 100,
                    ImmobilieImRuhestandEntschuldet = true,
                    Baujahr = 2000,
                    JahrDerLetztenSanierung = 2020,
                    Anschrift = new Anschrift3P_VI
                    {
                        Strasse = "Musterallee",
                        Hausnummer = "1",
                        PLZ = "12345",
                        Ort = "Musterdorf",
                        Bundesland = eBundesland3P_VI.NordrheinWestfalen,
                    },
                    Verkehrswert = 400000,
                    WertdesGebaudes = 400000,
                    EigentuemerMieter = new List<ePerson3P_VI>
                    {
                        ePerson3P_VI.Kunde, ePerson3P_VI.Partner,
                    },
                    Mieteinnahmen = 750,
                    Mietausgaben = 0,
                    Nebenkosten = 200,
                    PhotovoltaikanlageVorhanden = true,
                    Oeltank = eImmobilieOeltank3P_VI.Kellertank,
                    Wohnungen = new List<Wohnung3P_VI> 
                    {
                        new Wohnung3P_VI
                        {
                            // This is the only unit of the property. HausratGeschaetzt marks
                            // NeuwertDesHausrats 65000 as an estimate, for a Wohnflaeche of 100.
                            // The Hausrat contract above states Wohnflaeche 200 and
                            // Versicherungssumme 130000, exactly twice these numbers. Nothing in
                            // this method connects the two, so a change to either side has to be
                            // mirrored by hand if the sample is meant to stay consistent.
                            ExternalID = "XW100001",
                            HausratGeschaetzt = true,
                            NeuwertDesHausrats = 65000,
                            Wohnflaeche = 100,
                        },
                    },
                },
            };

            // Vermögenswerte
            List<Vermoegenswert3P_VI> vermoegenswerte = new List<Vermoegenswert3P_VI>
            {
                // Kunst
                new Vermoegenswert3P_VI
                {
                    // This is the only entry under Vermoegenswerte. Like Fahrzeug3P_VI and
                    // Tier3P_VI, it names a single Eigentuemer value rather than the list that
                    // Beteiligung3P_VI and Immobilie3P_VI use, so an item here cannot be shared
                    // between two people. Here the owner is the partner, and the item carries a
                    // Wert of 1500 with a free-text Beschreibung.
                    ArtVermoegenswert = eArtVermoegenswert3P_VI.Kunst,
                    ExternalID = "XVW100001",
                    Beschreibung = "Bild von Tochter",
                    Eigentuemer = ePerson3P_VI.Partner,
                    Wert = 1500,
                },
            };

            // Fahrzeuge
            List<Fahrzeug3P_VI> fahrzeuge = new List<Fahrzeug3P_VI>
            {
                // KFZ
                new Fahrzeug3P_VI
                {
                    // This is the only vehicle, owned by the customer. It is the only asset that
                    // plans a replacement. ErsatzinvestitionNotwendig is true, and a replacement
                    // costing 45000 is planned against a current Wert of 30000, a gap of 15000.
                    // ErsatzinvestitionZeitpunkt is a fixed literal, while Prognosedatum is the
                    // current day, so depending on when the case is built the replacement may
                    // already lie before the forecast date.
                    ArtFahrzeug = eArtFahrzeug3P_VI.KFZ,
                    ExternalID = "XFZ100001",
                    Beschreibung = "Volvo V70",
                    Eigentuemer = ePerson3P_VI.Kunde,
                    Wert = 30000,
                    ErsatzinvestitionNotwendig = true,
                    ErsatzinvestitionZeitpunkt = new System.DateTime(2023, 5, 2),
                    ErsatzinvestitionBetrag = 45000,
                },
            };

            // Tiere
            List<Tier3P_VI> tiere = new List<Tier3P_VI>
            {
                // Hund
                new Tier3P_VI
                {
                    // This is the only animal entry, owned by the customer, with only its kind and
                    // a free-text Beschreibung. It has no value field. The animal-related cover
                    // appears only as separate contracts in the Sachversicherungen list (animal
                    // keeper liability, animal health and animal life), which refer to people by
                    // role and not to this entry.
                    ArtTier = eArtTier3P_VI.Hund,
                    ExternalID ="XT100001",
                    Beschreibung = "Spike",
                    Eigentuemer = ePerson3P_VI.Kunde,
                },
            };

            // Haushaltsausgaben
            Haushaltsausgaben3P_VI haushaltsausgaben = new Haushaltsausgaben3P_VI
            {
                Wohnen = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung ="Miete",
                    BetragHeute = 555,
                    BetragRuhestand = 666,
                    RelevantImRuhestand = true,
                },
                Nebenkosten = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung ="Nebenkosten",
                    BetragHeute = 200,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true,
                },
                LebenshaltungskostenSelbst = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung = "Lebenshaltungskosten Selbst",
                    BetragHeute = 200,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true,
                },
                LebenshaltungskostenKinder = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung = "Lebenshaltungskosten Kinder",
                    BetragHeute = 300,
                    BetragRuhestand = 0,
                    RelevantImRuhestand = false,
                },
                Mobilitaet = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung ="Mobilitaet",
                    BetragHeute = 200,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true,
                },
                Krankenversicherungskosten = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung = "Krankenversicherung",
                    BetragHeute = 400,
                    BetragRuhestand = 600,
                    RelevantImRuhestand = true,
                },
                Urlaub = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung = "Urlaub",
                    BetragHeute = 1000,
                    BetragRuhestand = 1500,
                    RelevantImRuhestand = true,
                },
                Hobbys = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung="Hobbys",
                    BetragHeute = 100,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true,
                },
                AnsparratenKurzMittelfristig = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung ="Sparen",
                    BetragHeute = 100,
                    BetragRuhestand = 0,
                    RelevantImRuhestand = false,
                },
                AnsparratenAltersvorsorge = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung ="Fond",
                    BetragHeute = 100,
                    BetragRuhestand = 100,
                    RelevantImRuhestand = true,
                },
                Sachversicherungen = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung = "Sachversicherungen",
                    BetragHeute = 300,
                    BetragRuhestand = 300,
                    RelevantImRuhestand = true,
                },
                Personenversicherungen = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung ="Personenversicherungen",
                    BetragHeute = 300,
                    BetragRuhestand = 300,
                    RelevantImRuhestand = true,
                },
                DarlehenVerbindlichkeiten = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung = "Darlehen",
                    BetragHeute = 900,
                    BetragRuhestand = 0,
                    RelevantImRuhestand = false,
                },
                BewirtschaftungskostenFremdgenutzteImmobilie = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung ="Vermietetes Haus",
                    BetragHeute = 300,
                    BetragRuhestand = 300,
                    RelevantImRuhestand = true,
                },
                Konsum = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung = "Konsum",
                    BetragHeute = 300,
                    BetragRuhestand = 300,
                    RelevantImRuhestand = true,
                },
                SonstigeAusgaben = new BedarfLiquiditaetZahlung3P_VI
                {
                    Beschriftung = "Sonstiges",
                    BetragHeute = 200,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true,
                },
            };

            // Fall gesamt
            Fall3P_VI fall = new Fall3P_VI
            {
                ExternalID ="XF100001",
                Familienstand = eFamilienstand3P_VI.verheiratet,
                Prognosedatum = System.DateTime.Today,
                Hochzeitsdatum = new System.DateTime(2014, 5, 2),
                Kunde = kunde,
                Partner = partner,
                Kinder = new List<Kind3P_VI> { kind1, kind2, },
                Sachversicherungen = sachversicherungen,
                Personenversicherungen = personenversicherungen,
                Geldanlagen = geldanlagen,
                GesetzlicheAltersvorsorgen = gesetzlicheAltersvorsorgen,
                Altersvorsorgen = altersvorsorgen,
                Beteiligungen = beteiligungen,
                Darlehen = darlehen,
                Immobilien = immobilien,
                Vermoegenswerte = vermoegenswerte,
                Fahrzeuge = fahrzeuge,
                Tiere = tiere,
                Haushaltsausgaben = haushaltsausgaben,
            };

            // Rückgabe
            return fall;
        }
        #endregion
    }
}
