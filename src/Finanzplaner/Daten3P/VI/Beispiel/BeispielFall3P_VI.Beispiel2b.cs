using Finanzplaner.Daten3P.VI.Enums;
using System;
using System.Collections.Generic;

#pragma warning disable IDE1006 // Benennungsstile
namespace Finanzplaner.Daten3P.VI.Beispiel
{
    public sealed partial class BeispielFall3P_VI
    {
        /// <summary>
        /// Schön konformes Beispiel:
        ///  - ein klassisches 4er Familienpaar
        ///  - ein Hund
        ///  - ein Haus
        /// </summary>
        public Fall3P_VI SetzeBeispiel2b()
        {
            // Allgemeines
            Fall3P_VI f = new()
            {
                ExternalID = "4711",
                // Hochzeitsdatum
                Familienstand = eFamilienstand3P_VI.verheiratet,
                Hochzeitsdatum = new DateTime(2016, 6, 2),
                // Stammdaten
                Kunde = new Erwachsener3P_VI()
                {
                    ExternalID = "4712",
                    Anrede = eAnrede3P_VI.Herr,
                    Vorname = "Hugo",
                    Nachname = "Summers",
                    Titel = "Dr.",
                    Namenszusatz = "Von Testhausen",
                    Geburtsdatum = new DateTime(2000, 02, 02),
                    Berufsgruppe = eBerufsgruppe3P_VI.Angestellter,
                    Kirchensteuerpflichtig = true,
                    Bundesland = eBundesland3P_VI.NordrheinWestfalen,

                    Kontaktdaten = new()
                    {
                        Anschrift = new()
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
                        EMailPrivat = "hugo@example.com",
                        EMailGeschaeftlich = "firma@example.com"
                    },
                    Zusatzangaben = new()
                    {
                        Steuernummer = "12345678",
                        Berufsangaben = new()
                        {
                            AusgeuebterBeruf = "Maler",
                        },
                        Bankverbindung = new()
                        {
                            IBAN = "DE08 700 9 01 00 1 234 5678 90",
                            BIC = "GENODEF1M04",
                            Institut = "Hausbank München",
                            Inhaber = "Hugo Summers"
                        }
                    },
                    Gehaltsangaben = new()
                    {
                        Bruttogehalt = 4000.0,
                        VWL_AN_Anteil = 26.59,
                        VWL_AG_Anteil = 13.41,
                        GeldwerterVorteil = 500,
                        FreiHinzurechnungsBetrag = 200,
                        Kinderfreibetrag = eKinderfreibetragGesamt3P_VI.Freibetrag35,
                        Steuerklasse = eSteuerklasse3P_VI.Vier,
                        SteuerklasseIVFaktor = 0.7
                    },
                    Krankenversicherung = new()
                    {
                        Versicherungstyp = eKrankenversicherung3P_VI.Pflicht,
                        GKV_Zusatzbeitrag = 1.3,
                        Beschreibung = "Techniker Krankenkasse",
                    },
                    NettoeinnahmenVerbindlichkeitenDIN = new()
                    {
                        Nettoerwerbseinkommen = 3000,
                        Nettorenteneinkommen = 1,
                        Nettovermoegenseinkommen = 100,
                        NettoeinkommenVermietungVerpachtung = 500,
                        NettoeinkommenVermietungVerpachtungImRuhestand = 2,
                        NettovermoegenseinkommenBetrieb = 3,
                        NettovermoegenseinkommenBetriebWegfall = 4,
                        NettovermoegenseinkommenSonstige = 5,
                        SonstigeNettoeinkommen = 6,
                        ZugesagteDispositionskredite = 2000,
                        InanspruchgenommeneDispositionskredite = 1000,
                        Buergschaft = 7
                    }
                }
            };

            // The partner is attached after the root initializer; nothing below reads f.Partner,
            // so the placement does not affect the result. Unlike the customer's block, the
            // partner's salary block sets no tax class, class-IV factor or child allowance, so
            // those keep the defaults of Gehaltsangaben. The health block is typed as statutory
            // yet also fills private-insurance premiums (123.45 + 10.00 + 15.0 = 148.45), so code
            // reading it sees both sets populated. The VWL shares again sum to 26.59 + 13.41 =
            // 40.00, as they do for the customer. DIN net income is 1,200 from employment plus 200
            // from business.
            f.Partner = new Erwachsener3P_VI()
            {
                ExternalID = "4713",
                Anrede = eAnrede3P_VI.Frau,
                Vorname = "Buffy",
                Nachname = "Summers",
                Geburtsdatum = new DateTime(2001, 03, 02),
                Berufsgruppe = eBerufsgruppe3P_VI.AngestellterOeffentlichenDienst,
                Kirchensteuerpflichtig = true,
                Bundesland = eBundesland3P_VI.NordrheinWestfalen,

                Kontaktdaten = new()
                {
                    Anschrift = new()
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
                    EMailPrivat = "buffy@example.com",
                    EMailGeschaeftlich = "firma@example2.com"
                },
                Zusatzangaben = new()
                {
                    Steuernummer = "12345679",
                    Berufsangaben = new()
                    {
                        AusgeuebterBeruf = "Sachbearbeiterin",
                    },
                    Bankverbindung = new()
                    {
                        IBAN = "DE29 1001 0010 0987 6543 21",
                        BIC = "PBNKDEFFXXX",
                        Institut = "Postbank",
                        Inhaber = "Buffy Summers"
                    }
                },
                Gehaltsangaben = new()
                {
                    Bruttogehalt = 1500,
                    VWL_AN_Anteil = 26.59,
                    VWL_AG_Anteil = 13.41,
                    GeldwerterVorteil = 200,
                    FreiHinzurechnungsBetrag = 0,
                },
                Krankenversicherung = new()
                {
                    Versicherungstyp = eKrankenversicherung3P_VI.Pflicht,
                    GKV_Zusatzbeitrag = 1.3,
                    Beschreibung = "Techniker Krankenkasse",
                    PKV_BeitragBasisleistungen = 123.45,
                    PKV_BeitragKomfortleistungen = 10.00,
                    PKV_BeitragPflege = 15.0,
                    GKV_KinderlosAb23 = false,
                },
                NettoeinnahmenVerbindlichkeitenDIN = new()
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
                    Buergschaft = 0
                }
            };

            // Two children, each with identity data and a health block only. No contact, salary or
            // DIN income data is given, so those properties keep their defaults. Later lists refer
            // to children through the enum members Kind1 and Kind2. Nothing in this method ties
            // those members to positions in this list, so reordering the list changes no data
            // here.
            f.Kinder = new List<Kind3P_VI>()
            {
                new Kind3P_VI()
                {
                    // Only Versicherungstyp is set on each child's health block, so contribution
                    // fields such as the supplementary rate keep their defaults. The ExternalIDs
                    // 4716 and 4717 continue the 47xx series used for the case, the customer and
                    // the partner.
                    ExternalID = "4716",
                    Vorname = "Hermine",
                    Nachname = "Summers",
                    Geburtsdatum = new DateTime(2018, 4, 4),
                    Geschlecht = eGeschlecht3P_VI.Weiblich,
                    Krankenversicherung = new KV3P_VI() { Versicherungstyp = eKrankenversicherung3P_VI.FamilienMitversicherung }
                },
                new Kind3P_VI()
                {
                    ExternalID = "4717",
                    Vorname = "Max",
                    Nachname = "Summers",
                    Geburtsdatum = new DateTime(2020, 4, 4),
                    Geschlecht = eGeschlecht3P_VI.Maennlich,
                    Krankenversicherung = new KV3P_VI() { Versicherungstyp = eKrankenversicherung3P_VI.FamilienMitversicherung }
                }
            };

            // Sachversicherungen
            f.Sachversicherungen = new()
            {
                new Sachversicherung3P_VI()
                {
                    // Six property and casualty contracts follow. Each picks its branch through
                    // Versicherungssparte and fills only the matching Leistungen block. Only this
                    // liability contract and the legal-protection contract name insured persons
                    // and a policyholder; the other four leave VersichertePersonen and
                    // Versicherungsnehmer at defaults. With DeckungssummeArt pauschal a single sum
                    // of 3,000,000 is given. The motor contract below uses detailliert instead and
                    // splits its cover into 10,000,000 for personal injury, 10,000,000 for
                    // property damage and 5,000,000 for financial loss. The ExternalIDs in this
                    // list run 1, 2, 3, 4, 8, 5 and are not in sequence.
                    VersichertePersonen = new List<ePerson3P_VI>() { ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2 },
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    Versicherungssparte = eSachversicherung3P_VI.PrivatHaftpflicht,
                    Beitrag = 100,
                    ExternalID = "1",
                    Gesellschaft = "Allianz",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "PH-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    LeistungenHaftpflicht = new()
                    {
                        DeckungssummeArt = eDeckungssummeArt3P_VI.pauschal,
                        DeckungssummePauschal = 3000000,
                        Kaskoversicherung = eKaskoversicherung3P_VI.Teilkasko
                    }
                },
                new Sachversicherung3P_VI()
                {
                    Versicherungssparte = eSachversicherung3P_VI.KFZ,
                    Beitrag = 390,
                    ExternalID = "2",
                    Gesellschaft = "HUk Coburg",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "00001",
                    Zahlweise = eZahlweise3P_VI.halbjaehrlich,
                    LeistungenHaftpflicht = new()
                    {
                        DeckungssummeArt = eDeckungssummeArt3P_VI.detailliert,
                        DeckungssummePersonenschaeden = 10000000,
                        DeckungssummeSachschaeden = 10000000,
                        DeckungssummeVermoegensschaeden = 5000000,
                        Kaskoversicherung = eKaskoversicherung3P_VI.Vollkasko
                    }
                },
                new Sachversicherung3P_VI()
                {
                    Versicherungssparte = eSachversicherung3P_VI.Wohngebaeudeversicherung,
                    Beitrag = 670.0,
                    ExternalID = "3",
                    Gesellschaft = "Allianz",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "rt35 / jdfgj",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    LeistungenWohngebaeude = new()
                    {
                        Versicherungssumme = 400000,
                        GleitenderNeuwert = true,
                        Unterversicherungsverzicht = false,
                    }
                },
                new Sachversicherung3P_VI()
                {
                    Versicherungssparte = eSachversicherung3P_VI.Hausrat,
                    Beitrag = 123,
                    ExternalID = "4",
                    Gesellschaft = "Allianz",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "HR-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    LeistungenHausrat = new()
                    {
                        Wohnflaeche = 200,
                        Versicherungssumme = 130000,
                        UnbegrenzteDeckung = true,
                    }
                },
                new Sachversicherung3P_VI()
                {
                    Versicherungssparte = eSachversicherung3P_VI.Unfallversicherung,
                    Beitrag = 98.88,
                    ExternalID = "8",
                    Gesellschaft = "Europa",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "UV-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    LeistungenUnfall = new()
                    {
                        Invaliditaetsgrundsumme = 100000,
                        Progression = eUnfallProgression3P_VI.Variante225,
                        UnfallRente = 500,
                        Krankengeld = 20,
                        KrankengeldKarenzzeit = 43,
                        Todesfallleistung = 25000
                    }
                },
                new Sachversicherung3P_VI()
                {
                    Versicherungssparte = eSachversicherung3P_VI.Rechtsschutzversicherung,
                    Beitrag = 450,
                    ExternalID = "5",
                    Gesellschaft = "Advocard",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "RS-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    VersichertePersonen = new List<ePerson3P_VI>() { ePerson3P_VI.Kunde, ePerson3P_VI.Partner, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2 },
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    LeistungenRechtsschutz = new()
                    {
                        Deckungssumme = 20000.00,
                        DeckungssummeArt = eDeckungssummeArt3P_VI.pauschal,
                        UnbegrenzteDeckung = true,
                        ArbeitsRechtsschutz = true,
                        FamilienRechtsschutz = true,
                        MieterRechtsschutz = true,
                        PrivatRechtsschutz = true,
                        VerkehrsRechtsschutz = true,
                        VermieterRechtsschutz = true,
                        WohnungGrundstueckRechtsschutz = true
                    }
                }
            };

            // Personenversicherungen
            f.Personenversicherungen = new()
            {
                new Personenversicherung3P_VI()
                {
                    // Eight personal-insurance contracts follow, each chosen by
                    // Versicherungssparte. This disability contract insures the customer and both
                    // children, and it gives its durations in whole years only (63 and 65). The
                    // guaranteed pension of 500 and the surplus pension of 1,000 are stored
                    // separately, not as one figure of 1,500. The two care-allowance blocks that
                    // are fully filled differ on purpose: ID 7 sets EingabeProzentWerte true with
                    // grade-1 amounts of 0, while 7A sets it false with 700. Entry 7c gives only
                    // the two amount tables. The dread-disease entry sets no Versicherungsbeginn.
                    Versicherungssparte = ePersonenversicherung3P_VI.Berufsunfaehigkeit,
                    Gesellschaft = "Stuttgarter Versicherung",
                    VersichertePersonen = new List<ePerson3P_VI>() { ePerson3P_VI.Kunde, ePerson3P_VI.Kind1, ePerson3P_VI.Kind2 },
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    ExternalID = "6",
                    Vertragsnummer = "BU-120-100001",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 78.77,
                    LeistungenEUBU = new()
                    {
                        Versicherungsdauer = new() { Jahre = 63 },
                        Leistungsdauer = new() { Jahre = 65 },
                        RenteGarantiert = 500,
                        RenteUeberschuss= 1000,
                        SteigerungImLeistungsfall = 1.23,
                        AbstrakterVerweisungsverzicht = true,
                        BeitragsbefreiungImLeistungsfall = true,
                        Dienstunfaehigkeitsklausel = true,
                        LeistungAbPflegeGrad = ePflegegrad3P_VI.PflegeGrad3,
                        LeistungBeiBerufsunfall = true,
                        LeistungBeiDU = true,
                        LeistungBeiFreizeitunfall = true,
                    }
                },
                new Personenversicherung3P_VI()
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.Pflegetagegeldversicherung,
                    Beitrag = 47.78,
                    ExternalID = "7",
                    Gesellschaft = "Arag",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "PT-120-100001",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    LeistungenPflege = new()
                    {
                        Stationaer = new() { BetragPG5 = 2700, BetragPG4 = 2700, BetragPG3 = 2000, BetragPG2 = 1500 , BetragPG1 =0},
                        AmbulantPflegedienst = new() { BetragPG5 = 2700, BetragPG4 = 2700, BetragPG3 = 2000, BetragPG2 = 1500 , BetragPG1 =0},
                        Einmalzahlung = 3000,
                        BeitragsfreiheitImPflegefallPG = ePflegegrad3P_VI.PflegeGrad3,
                        Laienpflege = true,
                        EingabeProzentWerte = true,
                    }
                },
                new Personenversicherung3P_VI()
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.RisikoLebensversicherung,
                    Beitrag = 45,
                    ExternalID = "9",
                    Gesellschaft = "Hannoversche",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "RL-120-100001",
                    Zahlweise = eZahlweise3P_VI.quartalsweise,
                    LeistungenHinterbliebenenabsicherung = new()
                    {
                        TodesfallleistungGarantiert = 75000,
                        TodesfallleistungUeberschuss = 125000
                    }
                },
                new Personenversicherung3P_VI()
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.KrankenversicherungPrivat,
                    Beitrag = 47.78,
                    ExternalID = "7A",
                    Gesellschaft = "LVM",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "PK-120-100001",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    LeistungenKV = new()
                    {
                        Krankengeld1 = 50,
                        Krankengeld1Karenzzeit = 43,
                        Krankengeld2 = 20,
                        Krankengeld2Karenzzeit = 100,
                        StationaereLeistungen = true,
                        StationaerZusatz = eKVStationaerZusatz3P_VI.EinOderZweiBettZimmer,
                        Zahnzusatzversicherung = true,
                        Heilpraktiker = true,
                        ChefarztBehandlung = true,
                        Sehhilfen = true,
                    },
                    LeistungenPflege = new()
                    {
                        Stationaer = new() { BetragPG5 = 3000, BetragPG4 = 2700, BetragPG3 = 2000, BetragPG2 = 1500 , BetragPG1 =700},
                        AmbulantPflegedienst = new() { BetragPG5 = 3000, BetragPG4 = 2700, BetragPG3 = 2000, BetragPG2 = 1500 , BetragPG1 =700},
                        Einmalzahlung = 3500,
                        BeitragsfreiheitImPflegefallPG = ePflegegrad3P_VI.PflegeGrad1,
                        Laienpflege = false,
                        EingabeProzentWerte = false,
                    },
                },
                new Personenversicherung3P_VI()
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.DreadDisease,
                    Beitrag = 55,
                    ExternalID = "7b",
                    Gesellschaft = "Nürnberger",
                    Vertragsnummer = "0815 234876234",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    LeistungenDD = new()
                    {
                        Versicherungssumme = 100000,
                        TodesfallleistungGarantiert = 50000,
                        TodesfallleistungUeberschuss = 75000
                    }

                },
                new Personenversicherung3P_VI()
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.Grundfaehigkeit,
                    Beitrag = 50,
                    ExternalID = "4714",
                    Gesellschaft = "Allianz",
                    Versicherungsbeginn = new DateTime(2020, 5, 5),
                    Vertragsnummer = "GF-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    LeistungenGrundfaehigkeit = new()
                    {
                        Rente = 1500,
                    }
                },
                new Personenversicherung3P_VI()
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.KinderInvaliditaet,
                    Beitrag = 60,
                    ExternalID = "4715",
                    Gesellschaft = "LVM",
                    Versicherungsbeginn = new DateTime(2020, 6, 6),
                    Vertragsnummer = "KI-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    LeistungenInvaliditaet = new()
                    {
                        Rente = 1600,
                    }
                },
                new Personenversicherung3P_VI()
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.Pflegetagegeldversicherung,
                    Beitrag = 47.78,
                    ExternalID = "7c",
                    Gesellschaft = "Arag",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "PT-120-100002",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    LeistungenPflege = new()
                    {
                        Stationaer = new() { BetragPG5 = 2700, BetragPG4 = 2700, BetragPG3 = 2000, BetragPG2 = 1500 , BetragPG1 =0},
                        AmbulantPflegedienst = new() { BetragPG5 = 2700, BetragPG4 = 2700, BetragPG3 = 2000, BetragPG2 = 1500 , BetragPG1 =0}                        
                    }
                }
            };

            // Geldanlagen

            f.Geldanlagen = new()
            {
                new Geldanlage3P_VI()
                {
                    // Three money investments follow, each pairing a main value at maturity with
                    // two alternative values. For the share holding the alternatives lie 2,000
                    // either side of 20,000, giving 22,000 and 18,000, a ten percent spread; the
                    // building-savings contract uses the same three values. The fixed deposit is
                    // paid once (einmalig), with Einzahlung equal to AktuellerWert at 10,000. Its
                    // alternatives are 10,050 and 10,250 around 10,100, so here the first
                    // alternative is the lower one, while in the other two entries it is the
                    // higher one. Only the building-savings entry has a LeistungenBausparvertrag
                    // block, and its 20,000 target matches its WertZumAblauf.
                    ExternalID="10",
                    ArtDerGeldanlage = eGeldanlage3P_VI.Aktien,
                    Kontoinhaber = new List<ePerson3P_VI>() { ePerson3P_VI.Kunde, ePerson3P_VI.Partner },
                    Institut = "On Vista",
                    Vertragsnummer = "V-123466",
                    Einzahlung = 100,
                    Zahlweise = eZahlweise3P_VI.jaehrlich,

                    Wertangabe = eWertangabe3P_VI.geschaetzt,
                    AktuellerWert = 10000,
                    WertZumAblauf = 20000,
                    WertZumAblaufAlternative1 = 22000, 
                    WertZumAblaufAlternative2 = 18000, 
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_VI.RenditeKlasse2,
                },
                new Geldanlage3P_VI()
                {
                    ExternalID="11",
                    ArtDerGeldanlage = eGeldanlage3P_VI.Festgeld,
                    Zahlweise = eZahlweise3P_VI.einmalig,
                    AktuellerWert = 10000,
                    Institut = "On Vista",
                    Einzahlung = 10000,
                    Kontoinhaber = new List<ePerson3P_VI>() { ePerson3P_VI.Kunde },
                    Wertangabe = eWertangabe3P_VI.Vertrag,
                    WertZumAblauf = 10100,
                    WertZumAblaufAlternative1 = 10050, 
                    WertZumAblaufAlternative2 = 10250, 
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_VI.RenditeKlasse1,

                },
                new Geldanlage3P_VI()
                {
                    ExternalID="12",
                    ArtDerGeldanlage=eGeldanlage3P_VI.Bausparvertrag,
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    AktuellerWert = 10000,
                    Institut = "On Vista",
                    Einzahlung = 100,
                    Kontoinhaber = new List<ePerson3P_VI>() { ePerson3P_VI.Kunde },
                    LeistungenBausparvertrag = new()
                    {
                        Bausparsumme = 20000
                    },
                    Wertangabe = eWertangabe3P_VI.geschaetzt,
                    WertZumAblauf = 20000, 
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_VI.RenditeKlasse2,
                    WertZumAblaufAlternative1 = 22000, 
                    WertZumAblaufAlternative2 = 18000, 

                }
            };

            // Altersvorsorge
            f.GesetzlicheAltersvorsorgen = new()
            {
                new GesetzlicheAltersvorsorge3P_VI()
                {
                    // Two statutory pensions follow, both assigned to the customer through
                    // Zuordnung and both marked as estimated. This first entry sets no Zahlweise,
                    // Beitrag or Versicherungsbeginn, so those keep their defaults. The
                    // professional-scheme entry below sets all three, with a monthly contribution
                    // of 1,000. Each entry has a base pension and two projections that rise step
                    // by step: 1,000, 1,200 and 1,450 here, and 2,000, 2,500 and 3,000 below. In
                    // both entries the disability pension and the reduced-earning-capacity pension
                    // equal the base pension.
                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_VI.GesetzlicheAltersrente,
                    ExternalID="13",
                    Altersrente = 1000,
                    AltersrenteHochrechnung1 = 1200,
                    AltersrenteHochrechnung2 = 1450,
                    Berufsunfaehigkeitsrente = 1000,
                    Erwerbsminderungsrente = 1000,
                    Rentenbeginn = new DateTime(2040,2,1),
                    Traeger = "Deutsche Rentenversicherung",
                    Vertragsnummer = "121212",
                    Wertangabe = eWertangabe3P_VI.geschaetzt,
                    Zuordnung = ePerson3P_VI.Kunde
                },
                new GesetzlicheAltersvorsorge3P_VI()
                {
                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_VI.BerufsstaendigeVersorgung,
                    ExternalID="14",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Altersrente = 2000,
                    AltersrenteHochrechnung1 = 2500,
                    AltersrenteHochrechnung2 = 3000,
                    Beitrag = 1000,
                    Berufsunfaehigkeitsrente = 2000,
                    Erwerbsminderungsrente = 2000,
                    Rentenbeginn = new DateTime(2040, 2, 1),
                    Traeger = "Versorgungswerk für Architekten",
                    Versicherungsbeginn = new DateTime(2020, 1, 1),
                    Vertragsnummer = "121 / 1233 / ABX",
                    Wertangabe = eWertangabe3P_VI.geschaetzt,
                    Zuordnung = ePerson3P_VI.Kunde,
                },
            };

            // Four private or occupational retirement contracts follow, and they are filled to
            // different degrees. The Riester contract, held by and insuring the partner, sets no
            // payout window and no projection. The basis pension sets only RenteHochrechnung1. The
            // last two set both projections equal to their pension of 1,000. The direct insurance
            // insures only the two children, with the customer as policyholder. It is the only
            // entry in this list with an EUBU block, and that block's durations combine Jahre and
            // Monate: 20 years and 10 months, or 250 months.
            f.Altersvorsorgen = new()
            {
                new Altersvorsorge3P_VI()
                {
                    // The basis pension pays 200 monthly, so 2,400 a year, for a contract pension
                    // of 700 and a first projection of 1,000. RenteHochrechnung2 is left unset.
                    // The customer is both the policyholder and the only insured person.
                    // Wertangabe Vertrag marks the figures as contract values, unlike the
                    // estimated statutory entries above.
                    ArtDerAltersvorsorge = eAltersvorsorge3P_VI.BasisRente,
                    ExternalID="15",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    AuszahlungAb = new DateTime(2030,2,1),
                    AuszahlungBis = new DateTime(2050,1,1),
                    Beitrag = 200,
                    Gesellschaft = "Allianz",
                    Rente = 700,
                    RenteHochrechnung1 = 1000,
                    VersichertePersonen =  new List <ePerson3P_VI>() { ePerson3P_VI.Kunde },
                    Versicherungsbeginn = new DateTime(2020, 1, 1),
                    Versicherungsnehmer =ePerson3P_VI.Kunde,
                    Vertragsnummer = "BR-120-100001",
                    Wertangabe = eWertangabe3P_VI.Vertrag,
                },
                new Altersvorsorge3P_VI()
                {
                    ArtDerAltersvorsorge = eAltersvorsorge3P_VI.RiesterRentePrivat,
                    ExternalID="16",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Beitrag = 175,
                    Gesellschaft = "Allianz",
                    Rente = 500,
                    Versicherungsnehmer =ePerson3P_VI.Partner,
                    VersichertePersonen =  new List <ePerson3P_VI>() { ePerson3P_VI.Partner },
                    Versicherungsbeginn = new DateTime(2016, 1, 1),
                    Vertragsnummer = "RR-120-100001",
                    Wertangabe = eWertangabe3P_VI.Vertrag,
                },
                new Altersvorsorge3P_VI()
                {
                    ArtDerAltersvorsorge = eAltersvorsorge3P_VI.DirektversicherungNach363,
                    ExternalID="17",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    AuszahlungAb = new DateTime(2030,2,1),
                    AuszahlungBis = new DateTime(2050,1,1),
                    Beitrag = 200,
                    Gesellschaft = "Allianz",
                    LeistungenHinterbliebenenabsicherung = new()
                    {
                        TodesfallleistungGarantiert = 100000,
                        TodesfallleistungUeberschuss = 150000,
                    },
                    LeistungenEUBU = new()
                    {
                        AbstrakterVerweisungsverzicht = true,
                        BeitragsbefreiungImLeistungsfall = true,
                        Dienstunfaehigkeitsklausel = true,
                        LeistungAbPflegeGrad = ePflegegrad3P_VI.PflegeGrad3,
                        LeistungBeiBerufsunfall = true,
                        LeistungBeiDU = true,
                        LeistungBeiFreizeitunfall = true,
                        Leistungsdauer = new() { Jahre = 20, Monate = 10 },
                        RenteGarantiert = 1000,
                        RenteUeberschuss = 1200,
                        SteigerungImLeistungsfall = 1.23,
                        Versicherungsdauer = new() { Jahre = 20, Monate = 10 },
                    },
                    Rente = 1000,
                    RenteHochrechnung1 = 1000,
                    RenteHochrechnung2 = 1000,
                    VersichertePersonen =  new List <ePerson3P_VI>() { ePerson3P_VI.Kind1, ePerson3P_VI.Kind2 },
                    Versicherungsbeginn = new DateTime(2020, 1, 1),
                    Versicherungsnehmer =ePerson3P_VI.Kunde,
                    Vertragsnummer = "DV-120-100001",
                    Wertangabe = eWertangabe3P_VI.Vertrag,
                },
                new Altersvorsorge3P_VI()
                {
                    ArtDerAltersvorsorge = eAltersvorsorge3P_VI.LebensversicherungKapitalgebunden,
                    ExternalID="18",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    AuszahlungAb = new DateTime(2030,2,1),
                    AuszahlungBis = new DateTime(2050,1,1),
                    Beitrag = 1000,
                    Gesellschaft = "Allianz",
                    LeistungenHinterbliebenenabsicherung = new()
                    {
                        TodesfallleistungGarantiert = 100000,
                        TodesfallleistungUeberschuss = 100000,
                    },
                    Rente = 1000,
                    RenteHochrechnung1 = 1000,
                    RenteHochrechnung2 = 1000,
                    VersichertePersonen =  new List <ePerson3P_VI>() { ePerson3P_VI.Kunde },
                    Versicherungsbeginn = new DateTime(2020, 1, 1),
                    Versicherungsnehmer =ePerson3P_VI.Kunde,
                    Vertragsnummer = "KL-120-100001",
                    Wertangabe = eWertangabe3P_VI.Vertrag,
                },
            };

            // Beteiligungen
            f.Beteiligungen = new()
            {
                new Beteiligung3P_VI()
                {
                    // A single participation follows, owned jointly by the customer and the
                    // partner. All four value fields hold 10,000, so the current value, the value
                    // at maturity and both alternatives are the same. This gives a flat scenario
                    // with no spread, in contrast to the investments above. Although 300 is paid
                    // in monthly, which is 3,600 a year, the stored values show no growth.
                    ExternalID="19",
                    ArtderBeteiligung = eBeteiligung3P_VI.Immobilienbeteiligung,
                    Eigentuemer=new List<ePerson3P_VI>() { ePerson3P_VI.Kunde, ePerson3P_VI.Partner },
                    Gesellschaft = "Beispiel GmbH & Co. KG",
                    Vertragsnummer = "V-12345",
                    Einzahlung = 300,
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Wertangabe = eWertangabe3P_VI.geschaetzt,
                    AktuellerWert = 10000,
                    WertZumAblauf = 10000,
                    WertZumAblaufAlternative1 = 10000,
                    WertZumAblaufAlternative2 = 10000,
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_VI.RenditeKlasse1,
                }
            };

            // Darlehen
            f.Darlehen = new()
            {
                new Darlehen3P_VI()
                {
                    // Two loans follow, one for each borrower: a property loan for the customer
                    // and a consumer loan for the partner. Each gives the remaining debt, the
                    // instalment and the borrowing rate. The first has 75,000 outstanding at 1.99
                    // with an instalment of 800; the second has 5,000 at 4.99 with an instalment
                    // of 200. Together the instalments come to 1,000. The ExternalIDs 4718 and
                    // 4719 continue the 47xx series.
                    Darlehensnehmer = new List<ePerson3P_VI>() { ePerson3P_VI.Kunde },
                    Darlehensgeber = "KFW",
                    AktuelleRestschuld = 75000,
                    Darlehensnummer = "0815 / 475",
                    Annuitaet = 800,
                    SollZinssatz = 1.99,
                    ArtDesDarlehens =eDarlehenTyp3P_VI.ImmobilienDarlehen, 
                    ExternalID="4718",
                },new Darlehen3P_VI()
                {
                    Darlehensnehmer = new List<ePerson3P_VI>() { ePerson3P_VI.Partner },
                    Darlehensgeber = "Sparkasse",
                    AktuelleRestschuld = 5000,
                    Darlehensnummer = "122376",
                    Annuitaet = 200,
                    SollZinssatz = 4.99,
                    ArtDesDarlehens =eDarlehenTyp3P_VI.Konsumentenkredit,
                    ExternalID="4719",
                }
            };

            // Immobilien
            f.Immobilien = new()
            {
                new Immobilie3P_VI()
                {
                    // Two properties follow: an owned single-family house (Eigentum) and a rented
                    // flat (Miete). Both record the customer and partner in EigentuemerMieter, a
                    // self-use share of 100, and both Verkehrswert and WertdesGebaudes at 400,000.
                    // Their rent fields mirror each other. The house has Mieteinnahmen 750 and
                    // Mietausgaben 0, while the flat has Mietausgaben 555 and Mieteinnahmen 0. The
                    // 555 equals the BetragHeute of the Wohnen expense set further down. Oeltank
                    // is keinOeltank for the house and Kellertank for the flat.
                    Eigentumsverhaeltnis = eEigentumsverhaeltnis3P_VI.Eigentum,
                    ExternalID="20",
                    Anschrift = new()
                    {
                        Strasse="Lindenallee",
                        Hausnummer="1",
                        PLZ = "54321",
                        Ort = "Beispielstadt",
                        Bundesland = eBundesland3P_VI.NordrheinWestfalen
                    },
                    AnteilEigennutzung = 100,
                    Baujahr = 2000,
                    EigentuemerMieter = new List<ePerson3P_VI>() { ePerson3P_VI.Kunde, ePerson3P_VI.Partner },
                    ImmobilieImRuhestandEntschuldet = true,
                    JahrDerLetztenSanierung = 2020,
                    Mietausgaben = 0,
                    Mieteinnahmen = 750,
                    Nebenkosten = 200,
                    Objektart = eImmobilieObjektart3P_VI.Einfamilienhaus,
                    Oeltank = eImmobilieOeltank3P_VI.keinOeltank,
                    PhotovoltaikanlageVorhanden = true,
                    Verkehrswert = 400000,
                    WertdesGebaudes = 400000,
                    Wohnungen = new List<Wohnung3P_VI>()
                    {
                        new Wohnung3P_VI()
                        {
                            // Each property holds a Wohnungen list with exactly one dwelling. Here
                            // HausratGeschaetzt marks the contents value of 65,000 as estimated,
                            // across a Wohnflaeche of 100, which works out to 650 per unit of
                            // area.
                            ExternalID="4720",
                            HausratGeschaetzt = true,
                            NeuwertDesHausrats = 65000,
                            Wohnflaeche = 100,
                        }
                    }
                },
                new Immobilie3P_VI()
                {
                    Eigentumsverhaeltnis = eEigentumsverhaeltnis3P_VI.Miete,
                    ExternalID="21",
                    Anschrift = new()
                    {
                        Strasse="Lindenallee",
                        Hausnummer="1",
                        PLZ = "54321",
                        Ort = "Beispielstadt",
                        Bundesland = eBundesland3P_VI.NordrheinWestfalen
                    },
                    AnteilEigennutzung = 100,
                    Baujahr = 2000,
                    EigentuemerMieter = new List<ePerson3P_VI>() { ePerson3P_VI.Kunde, ePerson3P_VI.Partner },
                    ImmobilieImRuhestandEntschuldet = true,
                    JahrDerLetztenSanierung = 2020,
                    Mietausgaben = 555,
                    Mieteinnahmen = 0,
                    Nebenkosten = 200,
                    Objektart = eImmobilieObjektart3P_VI.Eigentumswohnung,
                    Oeltank = eImmobilieOeltank3P_VI.Kellertank,
                    PhotovoltaikanlageVorhanden = true,
                    Verkehrswert = 400000,
                    WertdesGebaudes = 400000,
                    Wohnungen = new List<Wohnung3P_VI>()
                    {
                        new Wohnung3P_VI()
                        {
                            // This dwelling has the same Wohnflaeche of 100 as the house's, but a
                            // contents value of 150,000, or 1,500 per unit of area. The
                            // household-contents insurance above carries its own Wohnflaeche of
                            // 200 and sum of 130,000, which is also 650 per unit. Those insurance
                            // figures are separate literals, independent of either dwelling.
                            ExternalID="4721",
                            HausratGeschaetzt = true,
                            NeuwertDesHausrats = 150000,
                            Wohnflaeche = 100,
                        }
                    }
                }
            };

            // Vermögenswerte
            f.Vermoegenswerte = new()
            {
                new Vermoegenswert3P_VI()
                {
                    // A single other asset follows, owned by the partner. It is described only by
                    // a type and free text, and it sets no monetary value, unlike the investment,
                    // participation and property entries.
                    ExternalID="22",
                    ArtVermoegenswert = eArtVermoegenswert3P_VI.Kunst,
                    Beschreibung = "Bild von Tochter",
                    Eigentuemer = ePerson3P_VI.Partner
                }
            };

            // Fahrzeuge
            f.Fahrzeuge = new()
            {
                new Fahrzeug3P_VI()
                {
                    // One vehicle follows, owned by the customer. Its owner is a single value
                    // rather than a list, unlike the account holders, borrowers and property
                    // owners above. The motor insurance contract names no policyholder, so nothing
                    // in this data links the vehicle to that contract.
                    ExternalID="23",
                    ArtFahrzeug = eArtFahrzeug3P_VI.KFZ,
                    Beschreibung = "Volvo V70",
                    Eigentuemer = ePerson3P_VI.Kunde
                }
            };

            // Tiere
            f.Tiere = new()
            {
                new Tier3P_VI()
                {
                    // The animal follows the same pattern as the vehicle and the other asset: an
                    // ExternalID, a kind enum, free text and one owner. The animal's kind comes
                    // from eArtTier3P_VI.Hund, not from the description text.
                    ExternalID="24",
                    Beschreibung = "Spike",
                    ArtTier = eArtTier3P_VI.Hund,
                    Eigentuemer=ePerson3P_VI.Kunde
                }
            };

            // Haushaltsausgaben

            f.Haushaltsausgaben = new()
            {
                AnsparratenAltersvorsorge = new()
                {
                    Beschriftung = "Fond",
                    BetragHeute = 100,
                    BetragRuhestand = null,
                    RelevantImRuhestand = true
                },
                Hobbys = new()
                {
                    Beschriftung = "Hobbys",
                    BetragHeute = 100,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true
                },
                Wohnen = new()
                {
                    Beschriftung = "Miete",
                    BetragHeute = 555,
                    BetragRuhestand = 666,
                    RelevantImRuhestand = true
                },
                Urlaub = new()
                {
                    Beschriftung = "Urlaub",
                    BetragHeute = 1000,
                    BetragRuhestand = 1500,
                    RelevantImRuhestand = true
                },
                Konsum = new()
                {
                    Beschriftung = "Konsum",
                    BetragHeute = 300,
                    BetragRuhestand = 300,
                    RelevantImRuhestand = true
                },
                SonstigeAusgaben = new()
                {
                    Beschriftung = "Sonstiges",
                    BetragHeute = 200,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true
                },
                Sachversicherungen = new()
                {
                    Beschriftung = "Sachversicherungen",
                    BetragHeute = 300,
                    BetragRuhestand = 300,
                    RelevantImRuhestand = true
                },
                Personenversicherungen = new()
                {
                    Beschriftung = "Personenversicherungen",
                    BetragHeute = 300,
                    BetragRuhestand = 300,
                    RelevantImRuhestand = true
                },
                Nebenkosten = new()
                {
                    Beschriftung = "Nebenkosten",
                    BetragHeute = 200,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true
                },
                LebenshaltungskostenKinder = new()
                {
                    Beschriftung = "Lebenshaltungskosten Kinder",
                    BetragHeute = 300,
                    BetragRuhestand = 0,
                    RelevantImRuhestand = false
                },
                LebenshaltungskostenSelbst = new()
                {
                    Beschriftung = "Lebenshaltungskosten Selbst",
                    BetragHeute = 200,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true
                },
                Mobilitaet = new()
                {
                    Beschriftung = "Mobilitaet",
                    BetragHeute = 200,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true
                },
                Krankenversicherungskosten = new()
                {
                    Beschriftung = "Krankenversicherung",
                    BetragHeute = 400,
                    BetragRuhestand = 600,
                    RelevantImRuhestand = true
                },
                DarlehenVerbindlichkeiten = new()
                {
                    Beschriftung = "Darlehen",
                    BetragHeute = 900,
                    BetragRuhestand = 0,
                    RelevantImRuhestand = false
                },
                BewirtschaftungskostenFremdgenutzteImmobilie = new()
                {
                    Beschriftung = "Vermietetes Haus",
                    BetragHeute = 300,
                    BetragRuhestand = 300,
                    RelevantImRuhestand = true
                },
                AnsparratenKurzMittelfristig = new()
                {
                    Beschriftung = "Sparen",
                    BetragHeute = 100,
                    BetragRuhestand = 0,
                    RelevantImRuhestand = false
                }
            };

            // Returns the finished graph, which the caller now owns. The household budget set just
            // above has sixteen categories whose BetragHeute values sum to 5,455. Three of them
            // (children's living costs, loans and short- to medium-term saving) are marked as not
            // relevant in retirement and carry 0 for that phase. AnsparratenAltersvorsorge is the
            // only category with a null retirement amount while marked relevant. The other twelve
            // relevant categories total 4,966 in retirement. Code that reads the budget has to
            // handle that null separately from 0.
            return f;
        }
    }
}
