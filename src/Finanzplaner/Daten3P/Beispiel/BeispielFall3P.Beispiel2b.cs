/*
 * Builds one hard-coded, fully populated Fall3P sample household and returns it to the caller.
 * SetzeBeispiel2b is the only member in this part of the partial class BeispielFall3P, and it
 * reads or writes no field of the class, so it shares no state and needs no call order. All data
 * is set through nested object and collection initializers, so every call produces a separate
 * object graph. Sections refer to each other only through ePerson3P values such as Kunde, Partner,
 * Kind1 and Kind2, never through object references or ExternalIDs.
 */
using System;
using Finanzplaner.Daten3P.Enums;
using System.Collections.Generic;

namespace Finanzplaner.Daten3P.Beispiel
{
    public sealed partial class BeispielFall3P
    {
        
        /// <summary>
        /// Takes no arguments and builds the whole case in one expression: the single Fall3P
        /// initializer assigns the root fields and every list, and nothing runs between
        /// construction and return. Each call allocates new Fall3P, list and detail objects, so a
        /// caller can change the result without affecting the result of a later call. Every
        /// ExternalID string in the graph is distinct: 4711 to 4721, 1 to 24, plus 7A, 7b and 7c.
        /// They stay distinct even when compared without regard to case, so a lookup keyed by
        /// ExternalID finds one entry each. Properties missing from an initializer keep whatever
        /// default their type gives them.
        /// </summary>
        public Fall3P SetzeBeispiel2b()
        {
            // Root of the case: status verheiratet with a Hochzeitsdatum, plus two Erwachsener3P
            // records for Kunde and Partner. Both share one postal address and set Bundesland
            // NordrheinWestfalen on the person and inside the address. In both salary blocks the
            // VWL shares add up to 26.59 + 13.41 = 40. Only the Kunde sets Steuerklasse Vier with
            // SteuerklasseIVFaktor 0.7 and a Kinderfreibetrag, so the Partner keeps the defaults.
            // The Partner's KV3P combines type Pflicht and GKV_Zusatzbeitrag 1.3 with three PKV
            // amounts (123.45, 10, 15) and GKV_KinderlosAb23 false. The Kunde's DIN block holds
            // overdrafts of 2000 granted and 1000 used, plus distinct small values 1 to 7 in the
            // remaining minor fields.
            Fall3P fall = new Fall3P()
            {
                ExternalID = "4711",
                Familienstand = eFamilienstand3P.verheiratet,
                Hochzeitsdatum = new DateTime(2016,6,2),
                Kunde = new Erwachsener3P()
                {
                    ExternalID = "4712",
                    Anrede = eAnrede3P.Herr,
                    Vorname = "Hugo",
                    Nachname = "Summers",
                    Titel = "Dr.",
                    Namenszusatz = "Von Testhausen",
                    Geburtsdatum = new DateTime(2000,2,2),
                    Berufsgruppe = eBerufsgruppe3P.Angestellter,
                    Kirchensteuerpflichtig = true,
                    Bundesland = eBundesland3P.NordrheinWestfalen,
                    Kontaktdaten = new Kontaktdaten3P()
                    {
                        Anschrift = new Anschrift3P()
                        {
                            Strasse = "Testweg",
                            Hausnummer = "23b",
                            PLZ = "12345",
                            Ort = "Musterstadt",
                            Bundesland = eBundesland3P.NordrheinWestfalen,
                        },
                        TelefonPrivat = "12345-12345",
                        TelefonGeschaeftlich = "12345-12346",
                        Mobil = "12345-12347",
                        EMailPrivat = "hugo@example.com",
                        EMailGeschaeftlich = "firma@example.com"
                    },
                    Zusatzangaben = new Zusatzangaben3P()
                    {
                        Steuernummer = "12345678",
                        Berufsangaben = new Berufsangaben3P()
                        {
                            AusgeuebterBeruf = "Maler"
                        },
                        Bankverbindung = new Bankverbindung3P()
                        {
                            IBAN = "DE08 700 9 01 00 1 234 5678 90",
                            BIC = "GENODEF1M04",
                            Institut = "Hausbank München",
                            Inhaber = "Hugo Summers"
                        }
                    },
                    Gehaltsangaben = new Gehaltsangaben3P()
                    {
                        Bruttogehalt = 4000,
                        VWL_AN_Anteil = 26.59,
                        VWL_AG_Anteil = 13.41,
                        GeldwerterVorteil = 500,
                        FreiHinzurechnungsBetrag = 200,
                        Kinderfreibetrag = eKinderfreibetragGesamt3P.Freibetrag35,
                        Steuerklasse = eSteuerklasse3P.Vier,
                        SteuerklasseIVFaktor = 0.7
                    },
                    Krankenversicherung = new KV3P()
                    {
                        Versicherungstyp = eKrankenversicherung3P.Pflicht,
                        GKV_Zusatzbeitrag = 1.3,
                        Beschreibung = "Techniker Krankenkasse"
                    },
                    NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P()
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
                },
                Partner = new Erwachsener3P()
                {
                    ExternalID = "4713",
                    Anrede = eAnrede3P.Frau,
                    Vorname = "Buffy",
                    Nachname = "Summers",
                    Geburtsdatum = new DateTime(2001, 3, 2),
                    Berufsgruppe = eBerufsgruppe3P.AngestellterOeffentlichenDienst,
                    Kirchensteuerpflichtig = true,
                    Bundesland = eBundesland3P.NordrheinWestfalen,
                    Kontaktdaten = new Kontaktdaten3P()
                    {
                        Anschrift = new Anschrift3P()
                        {
                            Strasse = "Testweg",
                            Hausnummer = "23b",
                            PLZ = "12345",
                            Ort = "Musterstadt",
                            Bundesland = eBundesland3P.NordrheinWestfalen,
                        },
                        TelefonPrivat = "12345-12345",
                        TelefonGeschaeftlich = "12345-12346",
                        Mobil = "12345-12348",
                        EMailPrivat = "buffy@example.com",
                        EMailGeschaeftlich = "firma@example2.com"
                    },
                    Zusatzangaben = new Zusatzangaben3P()
                    {
                        Steuernummer = "12345679",
                        Berufsangaben = new Berufsangaben3P()
                        {
                            AusgeuebterBeruf = "Sachbearbeiterin"
                        },
                        Bankverbindung = new Bankverbindung3P()
                        {
                            IBAN = "DE29 1001 0010 0987 6543 21",
                            BIC = "PBNKDEFFXXX",
                            Institut = "Postbank",
                            Inhaber = "Buffy Summers"
                        }
                    },
                    Gehaltsangaben = new Gehaltsangaben3P()
                    {
                        Bruttogehalt = 1500,
                        VWL_AN_Anteil = 26.59,
                        VWL_AG_Anteil = 13.41,
                        GeldwerterVorteil = 200,
                        FreiHinzurechnungsBetrag = 0
                    },
                    Krankenversicherung = new KV3P()
                    {
                        Versicherungstyp = eKrankenversicherung3P.Pflicht,
                        GKV_Zusatzbeitrag = 1.3,
                        Beschreibung = "Techniker Krankenkasse",
                        PKV_BeitragBasisleistungen = 123.45,
                        PKV_BeitragKomfortleistungen = 10,
                        PKV_BeitragPflege = 15,
                        GKV_KinderlosAb23 = false
                    },
                    NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P()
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
                },
                Kinder = new List<Kind3P>()
                {
                    new Kind3P()
                    {
                        // Two Kind3P entries, a girl with ExternalID 4716 and a boy with 4717.
                        // Both birth dates lie after the Hochzeitsdatum, and the second equals the
                        // Versicherungsbeginn used by many contracts below. Each child's KV3P sets
                        // only Versicherungstyp FamilienMitversicherung, leaving Zusatzbeitrag,
                        // description and all PKV amounts at their defaults. Contracts further
                        // down name the children only as ePerson3P.Kind1 and Kind2 and never by
                        // these ExternalIDs or names. The list holds exactly two children,
                        // matching the two child values those contracts use.
                        ExternalID = "4716",
                        Vorname = "Hermine",
                        Nachname = "Summers",
                        Geburtsdatum = new DateTime(2018,4,4),
                        Geschlecht = eGeschlecht3P.Weiblich,
                        Krankenversicherung = new KV3P()
                        {
                            Versicherungstyp = eKrankenversicherung3P.FamilienMitversicherung
                        }
                    },
                    new Kind3P()
                    {
                        ExternalID = "4717",
                        Vorname = "Max",
                        Nachname = "Summers",
                        Geburtsdatum = new DateTime(2020,4,4),
                        Geschlecht = eGeschlecht3P.Maennlich,
                        Krankenversicherung = new KV3P()
                        {
                            Versicherungstyp = eKrankenversicherung3P.FamilienMitversicherung
                        }
                    }
                },
                Sachversicherungen = new List<Sachversicherung3P>()
                {
                    new Sachversicherung3P()
                    {
                        // Five property and liability contracts, one each for PrivatHaftpflicht,
                        // KFZHP, Wohngebaeude, Hausrat and Rechtsschutz. Only the first and the
                        // fifth name insured persons (all four family members) and the Kunde as
                        // policyholder, so the other three leave those properties unset. The
                        // liability blocks show both DeckungssummeArt cases. The pauschal entry
                        // fills only DeckungssummePauschal (3000000). The detailliert entry fills
                        // the three separate sums 10000000, 10000000 and 5000000 instead. The
                        // building sum of 400000 equals WertdesGebaudes of each property below.
                        // The contents cover's Wohnflaeche of 200 equals the 100 + 100 of the two
                        // Wohnung3P entries. Legal cover sets Deckungssumme 20000 together with
                        // UnbegrenzteDeckung and all seven area flags.
                        VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                        Versicherungsnehmer = ePerson3P.Kunde,
                        Versicherungssparte = eSachversicherung3P.PrivatHaftpflicht,
                        LeistungenHaftpflicht = new LeistungenHaftpflicht3P()
                        {
                            DeckungssummeArt = eDeckungssummeArt3P.pauschal,
                            DeckungssummePauschal = 3000000,
                            Kaskoversicherung = eKaskoversicherung3P.Teilkasko
                        },
                        Beitrag = 100,
                        ExternalID = "1",
                        Gesellschaft = "Allianz",
                        Versicherungsbeginn = new DateTime(2020,4,4),
                        Vertragsnummer = "PH-120-100001",
                        Zahlweise = eZahlweise3P.jaehrlich
                    },
                    new Sachversicherung3P()
                    {
                        Versicherungssparte = eSachversicherung3P.KFZHP,
                        Beitrag = 390,
                        ExternalID = "2",
                        Gesellschaft = "HUk Coburg",
                        Versicherungsbeginn = new DateTime(2020,4,4),
                        Vertragsnummer = "00001",
                        Zahlweise = eZahlweise3P.halbjaehrlich,
                        LeistungenHaftpflicht = new LeistungenHaftpflicht3P()
                        {
                            DeckungssummeArt = eDeckungssummeArt3P.detailliert,
                            DeckungssummePersonenschaeden = 10000000,
                            DeckungssummeSachschaeden = 10000000,
                            DeckungssummeVermoegensschaeden = 5000000,
                            Kaskoversicherung = eKaskoversicherung3P.Vollkasko
                        },
                    },
                    new Sachversicherung3P()
                    {
                        Versicherungssparte = eSachversicherung3P.Wohngebaeudeversicherung,
                        Beitrag = 670,
                        ExternalID = "3",
                        Gesellschaft = "Allianz",
                        Versicherungsbeginn = new DateTime(2020,4,4),
                        Vertragsnummer = "rt35 / jdfgj",
                        Zahlweise = eZahlweise3P .jaehrlich,
                        LeistungenWohngebaeude = new LeistungenWohngebaeude3P()
                        {
                            Versicherungssumme = 400000,
                            GleitenderNeuwert = true,
                            Unterversicherungsverzicht = false
                        }
                    },
                    new Sachversicherung3P()
                    {
                        Versicherungssparte = eSachversicherung3P.Hausrat,
                        Beitrag = 123,
                        ExternalID = "4",
                        Gesellschaft = "Allianz",
                        Versicherungsbeginn = new DateTime(2020,4,4),
                        Vertragsnummer = "HR-120-100001",
                        Zahlweise = eZahlweise3P.jaehrlich,
                        LeistungenHausrat = new LeistungenHausrat3P()
                        {
                            Wohnflaeche = 200,
                            Versicherungssumme = 130000,
                            UnbegrenzteDeckung = true
                        }
                    },
                    new Sachversicherung3P()
                    {
                        Versicherungssparte = eSachversicherung3P.Rechtsschutzversicherung,
                        Beitrag = 450,
                        ExternalID = "5",
                        Gesellschaft = "Advocard",
                        Versicherungsbeginn = new DateTime(2020,4,4),
                        Vertragsnummer = "RS-120-100001",
                        Zahlweise = eZahlweise3P.jaehrlich,
                        VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                        Versicherungsnehmer = ePerson3P.Kunde,
                        LeistungenRechtsschutz = new LeistungenRechtsschutz3P()
                        {
                            Deckungssumme = 20000,
                            DeckungssummeArt = eDeckungssummeArt3P.pauschal,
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
                },
                Personenversicherungen = new List<Personenversicherung3P>()
                {
                    new Personenversicherung3P()
                    {
                        // Nine person-insurance contracts. Each fills one Leistungen block, except
                        // 7A, which fills both LeistungenKV and LeistungenPflege. Pflegetagegeld
                        // occurs twice: 7 and 7c carry identical tables (2700, 2700, 2000, 1500, 0
                        // from PG5 down), but 7c sets no Einmalzahlung,
                        // BeitragsfreiheitImPflegefallPG, Laienpflege or EingabeProzentWerte.
                        // DreadDisease 7b sets no Versicherungsbeginn. Only this first entry names
                        // insured persons: Kunde, Kind1 and Kind2, leaving out the Partner. Its
                        // Dauer3P values set Jahre only (63 and 65), and its guaranteed and
                        // surplus pensions add up to 500 + 1000 = 1500. The term-life death
                        // benefits add up to 75000 + 125000 = 200000.
                        Versicherungssparte = ePersonenversicherung3P.Berufsunfaehigkeit,
                        Gesellschaft = "Stuttgarter Versicherung",
                        VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Kind1, ePerson3P.Kind2 },
                        Versicherungsnehmer = ePerson3P.Kunde,
                        ExternalID = "6",
                        Vertragsnummer = "BU-120-100001",
                        Zahlweise = eZahlweise3P.monatlich,
                        LeistungenEUBU = new LeistungenEUBU3P()
                        {
                            Versicherungsdauer = new Dauer3P()
                            {
                                Jahre = 63
                            },
                            Leistungsdauer = new Dauer3P()
                            {
                                Jahre = 65
                            },
                            RenteGarantiert = 500,
                            RenteUeberschuss = 1000,
                            SteigerungImLeistungsfall = 1.23,
                            AbstrakterVerweisungsverzicht = true,
                            BeitragsbefreiungImLeistungsfall = true,
                            Dienstunfaehigkeitsklausel = true,
                            LeistungAbPflegeGrad = ePflegegrad3P.PflegeGrad3,
                            LeistungBeiBerufsunfall = true,
                            LeistungBeiDU = true,
                            LeistungBeiFreizeitunfall = true,                            
                        },
                        Versicherungsbeginn = new DateTime(2020,4,4),
                        Beitrag = 78.77
                    },
                    new Personenversicherung3P()
                    {
                        Versicherungssparte = ePersonenversicherung3P.Pflegetagegeldversicherung,
                        Beitrag = 47.78,
                        ExternalID = "7",
                        Gesellschaft = "Arag",
                        Versicherungsbeginn = new DateTime(2020,4,4),
                        Vertragsnummer = "PT-120-100001",
                        Zahlweise = eZahlweise3P.monatlich,
                        LeistungenPflege = new LeistungenPflege3P()
                        {
                            Stationaer = new LeistungenPflegeDetails3P()
                            {
                                BetragPG5 = 2700,
                                BetragPG4 = 2700,
                                BetragPG3 = 2000,
                                BetragPG2 = 1500,
                                BetragPG1 = 0
                            },
                            AmbulantPflegedienst = new LeistungenPflegeDetails3P()
                            {
                                BetragPG5 = 2700,
                                BetragPG4 = 2700,
                                BetragPG3 = 2000,
                                BetragPG2 = 1500,
                                BetragPG1 = 0
                            },
                            Einmalzahlung = 3000,
                            BeitragsfreiheitImPflegefallPG = ePflegegrad3P.PflegeGrad3,
                            Laienpflege = true,
                            EingabeProzentWerte = true
                        }
                    },
                    new Personenversicherung3P()
                    {
                        Versicherungssparte = ePersonenversicherung3P.Unfallversicherung,
                        Beitrag = 98.88,
                        ExternalID = "8",
                        Gesellschaft = "Europa",
                        Versicherungsbeginn = new DateTime(2020,4,4),
                        Vertragsnummer = "UV-120-100001",
                        Zahlweise = eZahlweise3P.jaehrlich,
                        LeistungenUnfall = new LeistungenUnfall3P()
                        {
                            Invaliditaetsgrundsumme = 100000,
                            Progression = eUnfallProgression3P.Variante225,
                            UnfallRente = 500,
                            Krankengeld = 20,
                            KrankengeldKarenzzeit = 43,
                            Todesfallleistung = 25000
                        }
                    },
                    new Personenversicherung3P()
                    {
                        Versicherungssparte = ePersonenversicherung3P.RisikoLebensversicherung,
                        Beitrag = 45,
                        ExternalID = "9",
                        Gesellschaft = "Hannoversche",
                        Versicherungsbeginn = new DateTime(2020,4,4),
                        Vertragsnummer = "RL-120-100001",
                        Zahlweise = eZahlweise3P.quartalsweise,
                        LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P()
                        {
                            TodesfallleistungGarantiert = 75000,
                            TodesfallleistungUeberschuss = 125000
                        }
                    },
                    new Personenversicherung3P()
                    {
                        Versicherungssparte = ePersonenversicherung3P.KrankenversicherungPrivat,
                        Beitrag = 47.78,
                        ExternalID = "7A",
                        Gesellschaft = "LVM",
                        Versicherungsbeginn = new DateTime(2020,4,4),
                        Vertragsnummer = "PK-120-100001",
                        Zahlweise = eZahlweise3P.monatlich,
                        LeistungenKV = new LeistungenKV3P()
                        {
                            Krankengeld1 = 50,
                            Krankengeld1Karenzzeit = 43,
                            Krankengeld2 = 20,
                            Krankengeld2Karenzzeit = 100,
                            StationaereLeistungen = true,
                            StationaerZusatz = eKVStationaerZusatz3P.EinOderZweiBettZimmer,
                            Zahnzusatzversicherung = true,
                            Heilpraktiker = true,
                            ChefarztBehandlung = true,
                            Sehhilfen = true
                        },
                        LeistungenPflege = new LeistungenPflege3P()
                        {
                            Stationaer = new LeistungenPflegeDetails3P()
                            {
                                BetragPG5 = 3000,
                                BetragPG4 = 2700,
                                BetragPG3 = 2000,
                                BetragPG2 = 1500,
                                BetragPG1 = 700
                            },
                            AmbulantPflegedienst = new LeistungenPflegeDetails3P()
                            {
                                BetragPG5 = 3000,
                                BetragPG4 = 2700,
                                BetragPG3 = 2000,
                                BetragPG2 = 1500,
                                BetragPG1 = 700
                            },
                            Einmalzahlung = 3500,
                            BeitragsfreiheitImPflegefallPG = ePflegegrad3P.PflegeGrad1,
                            Laienpflege = false,
                            EingabeProzentWerte = false
                        }
                    },
                    new Personenversicherung3P()
                    {
                        Versicherungssparte = ePersonenversicherung3P.DreadDisease,
                        Beitrag = 55,
                        ExternalID = "7b",
                        Gesellschaft = "Nürnberger",
                        Vertragsnummer = "0815 234876234",
                        Zahlweise = eZahlweise3P.monatlich,
                        LeistungenDD = new LeistungenDD3P()
                        {
                            Versicherungssumme = 100000,
                            TodesfallleistungGarantiert = 50000,
                            TodesfallleistungUeberschuss = 75000
                        }
                    },
                    new Personenversicherung3P()
                    {
                        Versicherungssparte = ePersonenversicherung3P.Grundfaehigkeit,
                        Beitrag = 50,
                        ExternalID = "4714",
                        Gesellschaft = "Allianz",
                        Versicherungsbeginn = new DateTime(2020,5,5),
                        Vertragsnummer = "GF-120-100001",
                        Zahlweise = eZahlweise3P.jaehrlich,
                        LeistungenGrundfaehigkeit = new LeistungenGrundfaehigkeit3P()
                        {
                            Rente = 1500
                        }
                    },
                    new Personenversicherung3P()
                    {
                        Versicherungssparte = ePersonenversicherung3P.KinderInvaliditaet,
                        Beitrag = 60,
                        ExternalID = "4715",
                        Gesellschaft = "LVM",
                        Versicherungsbeginn = new DateTime(2020,6,6),
                        Vertragsnummer = "KI-120-100001",
                        Zahlweise = eZahlweise3P.jaehrlich,
                        LeistungenInvaliditaet = new LeistungenInvaliditaet3P()
                        {
                            Rente = 1600
                        }
                    },
                    new Personenversicherung3P()
                    {
                        Versicherungssparte = ePersonenversicherung3P.Pflegetagegeldversicherung,
                        Beitrag = 47.78,
                        ExternalID = "7c",
                        Gesellschaft = "Arag",
                        Versicherungsbeginn = new DateTime(2020,4,4),
                        Vertragsnummer = "PT-120-100002",
                        Zahlweise = eZahlweise3P.monatlich,
                        LeistungenPflege = new LeistungenPflege3P()
                        {
                            Stationaer = new LeistungenPflegeDetails3P()
                            {
                                BetragPG5 = 2700,
                                BetragPG4 = 2700,
                                BetragPG3 = 2000,
                                BetragPG2 = 1500,
                                BetragPG1 = 0
                            },
                            AmbulantPflegedienst = new LeistungenPflegeDetails3P()
                            {
                                BetragPG5 = 2700,
                                BetragPG4 = 2700,
                                BetragPG3 = 2000,
                                BetragPG2 = 1500,
                                BetragPG1 = 0
                            },
                        }
                    }
                },
                Geldanlagen = new List<Geldanlage3P>()
                {
                    new Geldanlage3P()
                    {
                        // Three investments, each with its own RenditeKlasse and a pair of
                        // alternative maturity values. The shares entry is the only one with joint
                        // holders (Kunde and Partner) and the only one with a Vertragsnummer. It
                        // estimates 20000 at maturity, with alternatives 22000 and 18000, which is
                        // 10 percent above and below. The fixed deposit uses Zahlweise einmalig,
                        // so its Einzahlung of 10000 equals its AktuellerWert. Its contract values
                        // reverse that order: Alternative1 at 10050 lies below the 10100 base and
                        // Alternative2 at 10250 above it. The building savings contract sets a
                        // Bausparsumme of 20000, equal to its WertZumAblauf.
                        ExternalID = "10",
                        ArtDerGeldanlage = eGeldanlage3P.Aktien,
                        Kontoinhaber = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner },
                        Institut = "On Vista",
                        Vertragsnummer = "V-123466",
                        Einzahlung = 100,
                        Zahlweise = eZahlweise3P.jaehrlich,
                        Wertangabe = eWertangabe3P.geschaetzt,
                        AktuellerWert = 10000,
                        WertZumAblauf = 20000,
                        WertZumAblaufAlternative1 = 22000,
                        WertZumAblaufAlternative2 = 18000,
                        RenditeKlasse = eFinanzAnalyseRenditeKlasse3P.RenditeKlasse2,
                    },
                    new Geldanlage3P()
                    {
                        ArtDerGeldanlage = eGeldanlage3P.Festgeld,
                        ExternalID = "11",
                        Zahlweise = eZahlweise3P.einmalig,
                        AktuellerWert = 10000,
                        Institut = "On Vista",
                        Einzahlung = 10000,
                        Kontoinhaber = new List<ePerson3P>() { ePerson3P.Kunde },
                        Wertangabe = eWertangabe3P.Vertrag,
                        WertZumAblauf = 10100,
                        WertZumAblaufAlternative1 = 10050,
                        WertZumAblaufAlternative2 = 10250,
                        RenditeKlasse = eFinanzAnalyseRenditeKlasse3P.RenditeKlasse1
                    },
                    new Geldanlage3P()
                    {
                        ArtDerGeldanlage = eGeldanlage3P.Bausparvertrag,
                        ExternalID = "12",
                        Zahlweise = eZahlweise3P.jaehrlich,
                        AktuellerWert = 10000,
                        Institut = "On Vista",
                        Einzahlung = 100,
                        Kontoinhaber = new List<ePerson3P>() { ePerson3P.Kunde },
                        LeistungenBausparvertrag = new LeistungenBausparvertrag3P()
                        {
                            Bausparsumme = 20000
                        },
                        Wertangabe = eWertangabe3P.geschaetzt,
                        WertZumAblauf = 20000,
                        RenditeKlasse = eFinanzAnalyseRenditeKlasse3P.RenditeKlasse2,
                        WertZumAblaufAlternative1 = 22000,
                        WertZumAblaufAlternative2 = 18000
                    }
                },
                GesetzlicheAltersvorsorgen = new List<GesetzlicheAltersvorsorge3P>()
                {
                    new GesetzlicheAltersvorsorge3P()
                    {
                        // Two statutory or professional pension entries, both assigned to the
                        // Kunde, both estimated and both with the same Rentenbeginn; the Partner
                        // has none here. The statutory entry sets no Zahlweise, Beitrag or
                        // Versicherungsbeginn. Its projections climb 1000, 1200, 1450, and its
                        // disability and reduced-earning pensions equal the base 1000. The
                        // professional scheme adds a monthly Beitrag of 1000 and a
                        // Versicherungsbeginn. It projects 2000, 2500, 3000 in steps of 500 and
                        // repeats 2000 for both disability pensions.
                        ArtDerVorsorge = eGesetzlicheAltersvorsorge3P.GesetzlicheAltersrente,
                        ExternalID = "13",
                        Altersrente = 1000,
                        AltersrenteHochrechnung1 = 1200,
                        AltersrenteHochrechnung2 = 1450,
                        Berufsunfaehigkeitsrente = 1000,
                        Erwerbsminderungsrente = 1000,
                        Rentenbeginn = new DateTime(2040,2,1),
                        Traeger = "Deutsche Rentenversicherung",
                        Vertragsnummer = "121212",
                        Wertangabe = eWertangabe3P.geschaetzt,
                        Zuordnung = ePerson3P.Kunde
                    },
                    new GesetzlicheAltersvorsorge3P()
                    {
                        ArtDerVorsorge = eGesetzlicheAltersvorsorge3P.BerufsstaendigeVersorgung,
                        ExternalID = "14",
                        Zahlweise = eZahlweise3P.monatlich,
                        Altersrente = 2000,
                        AltersrenteHochrechnung1 = 2500,
                        AltersrenteHochrechnung2 = 3000,
                        Beitrag = 1000,
                        Berufsunfaehigkeitsrente = 2000,
                        Erwerbsminderungsrente = 2000,
                        Rentenbeginn = new DateTime(2040,2,1),
                        Traeger = "Versorgungswerk für Architekten",
                        Versicherungsbeginn = new DateTime(2020,1,1),
                        Vertragsnummer ="121 / 1233 / ABX",
                        Wertangabe = eWertangabe3P.geschaetzt,
                        Zuordnung = ePerson3P.Kunde
                    }
                },
                Altersvorsorgen = new List<Altersvorsorge3P>()
                {
                    new Altersvorsorge3P()
                    {
                        // Four private pension contracts, all with Wertangabe Vertrag. The
                        // BasisRente sets only RenteHochrechnung1, and the RiesterRentePrivat sets
                        // no projection and no payout window. The Riester entry is the only one
                        // here with the Partner as both insured person and policyholder, and it
                        // starts earlier than the others. The Direktversicherung insures Kind1 and
                        // Kind2 while the Kunde holds it. It adds death benefits of 100000 +
                        // 150000 = 250000 and a LeistungenEUBU block whose Dauer3P values use
                        // years and months: 20 years 10 months is 250 months. The endowment policy
                        // pays yearly and sets equal guaranteed and surplus death benefits of
                        // 100000 each.
                        ArtDerAltersvorsorge = eAltersvorsorge3P.BasisRente,
                        ExternalID = "15",
                        Zahlweise = eZahlweise3P.monatlich,
                        AuszahlungAb = new DateTime(2030,2,1),
                        AuszahlungBis = new DateTime(2050,1,1),
                        Beitrag = 200,
                        Gesellschaft = "Allianz",
                        Rente = 700,
                        RenteHochrechnung1 = 1000,
                        VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde },
                        Versicherungsbeginn = new DateTime(2020,1,1),
                        Versicherungsnehmer = ePerson3P.Kunde,
                        Vertragsnummer = "BR-120-100001",
                        Wertangabe = eWertangabe3P.Vertrag
                    },
                    new Altersvorsorge3P()
                    {
                        ArtDerAltersvorsorge = eAltersvorsorge3P.RiesterRentePrivat,
                        ExternalID = "16",
                        Zahlweise = eZahlweise3P.monatlich,
                        Beitrag = 175,
                        Gesellschaft = "Allianz",
                        Rente = 500,
                        VersichertePersonen = new List<ePerson3P>() { ePerson3P.Partner },
                        Versicherungsbeginn = new DateTime(2016,1,1),
                        Versicherungsnehmer = ePerson3P.Partner,
                        Vertragsnummer = "RR-120-100001",
                        Wertangabe = eWertangabe3P.Vertrag
                    },
                    new Altersvorsorge3P()
                    {
                        ArtDerAltersvorsorge = eAltersvorsorge3P.DirektversicherungNach363,
                        ExternalID = "17",
                        Zahlweise = eZahlweise3P.monatlich,
                        AuszahlungAb = new DateTime(2030,2,1),
                        AuszahlungBis = new DateTime(2050,1,1),
                        Beitrag = 200,
                        Gesellschaft = "Allianz",
                        LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P()
                        {
                            TodesfallleistungGarantiert = 100000,
                            TodesfallleistungUeberschuss = 150000
                        },
                        Rente = 1000,
                        RenteHochrechnung1 = 1000,
                        RenteHochrechnung2 = 1000,
                        VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kind1, ePerson3P.Kind2 },
                        Versicherungsbeginn = new DateTime(2020,1,1),
                        Versicherungsnehmer = ePerson3P.Kunde,
                        Vertragsnummer = "DV-120-100001",
                        Wertangabe = eWertangabe3P.Vertrag,
                        LeistungenEUBU = new LeistungenEUBU3P()
                        {
                            AbstrakterVerweisungsverzicht = true,
                            BeitragsbefreiungImLeistungsfall = true,
                            Dienstunfaehigkeitsklausel = true,
                            LeistungAbPflegeGrad = ePflegegrad3P.PflegeGrad3,
                            LeistungBeiBerufsunfall = true,
                            LeistungBeiDU = true,
                            LeistungBeiFreizeitunfall = true,
                            Leistungsdauer = new Dauer3P()
                            {
                                Jahre = 20,
                                Monate = 10
                            },
                            RenteGarantiert = 1000,
                            RenteUeberschuss = 1200,
                            SteigerungImLeistungsfall = 1.23,
                            Versicherungsdauer = new Dauer3P()
                            {
                                Jahre = 20,
                                Monate = 10
                            }
                        }
                    },
                    new Altersvorsorge3P()
                    {
                        ArtDerAltersvorsorge = eAltersvorsorge3P.LebensversicherungKapitalgebunden,
                        ExternalID = "18",
                        Zahlweise = eZahlweise3P.jaehrlich,
                        AuszahlungAb = new DateTime(2030,2,1),
                        AuszahlungBis = new DateTime(2050,1,1),
                        Beitrag = 1000,
                        Gesellschaft = "Allianz",
                        LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P()
                        {
                            TodesfallleistungGarantiert = 100000,
                            TodesfallleistungUeberschuss = 100000
                        },
                        Rente = 1000,
                        RenteHochrechnung1 = 1000,
                        RenteHochrechnung2 = 1000,
                        VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde },
                        Versicherungsbeginn = new DateTime(2020,1,1),
                        Versicherungsnehmer = ePerson3P.Kunde,
                        Vertragsnummer = "KL-120-100001",
                        Wertangabe = eWertangabe3P.Vertrag
                    }
                },
                Beteiligungen = new List<Beteiligung3P>()
                {
                    new Beteiligung3P()
                    {
                        // One participation held jointly by Kunde and Partner, funded by a monthly
                        // Einzahlung of 300. AktuellerWert, WertZumAblauf and both alternatives
                        // are all 10000, so unlike the investments above it carries no spread
                        // between its scenarios. The value is marked geschaetzt and placed in
                        // RenditeKlasse1.
                        ExternalID = "19",
                        ArtderBeteiligung = eBeteiligung3P.Immobilienbeteiligung,
                        Eigentuemer = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner },
                        Gesellschaft = "Beispiel GmbH & Co. KG",
                        Vertragsnummer = "V-12345",
                        Einzahlung = 300,
                        Zahlweise = eZahlweise3P.monatlich,
                        Wertangabe = eWertangabe3P.geschaetzt,
                        AktuellerWert = 10000,
                        WertZumAblauf = 10000,
                        WertZumAblaufAlternative1 = 10000,
                        WertZumAblaufAlternative2 = 10000,
                        RenditeKlasse = eFinanzAnalyseRenditeKlasse3P.RenditeKlasse1
                    }
                },
                Darlehen = new List<Darlehen3P>()
                {
                    new Darlehen3P()
                    {
                        // Two loans, each with a single borrower given as a one-element ePerson3P
                        // list. The Kunde's property loan has a remaining debt of 75000 at
                        // SollZinssatz 1.99 with Annuitaet 800. The Partner's consumer credit has
                        // 5000 at 4.99 with Annuitaet 200, so the two annuities add up to 1000.
                        // Neither loan sets a Zahlweise, term or start date. Their ExternalIDs
                        // 4718 and 4719 continue the numbering used for persons.
                        Darlehensnehmer = new List<ePerson3P>() { ePerson3P.Kunde },
                        Darlehensgeber = "KFW",
                        AktuelleRestschuld = 75000,
                        Darlehensnummer = "0815 / 475",
                        Annuitaet = 800,
                        SollZinssatz = 1.99,
                        ArtDesDarlehens = eDarlehenTyp3P.ImmobilienDarlehen,
                        ExternalID = "4718",
                    },
                    new Darlehen3P()
                    {
                        Darlehensnehmer = new List<ePerson3P>() { ePerson3P.Partner },
                        Darlehensgeber = "Sparkasse",
                        AktuelleRestschuld = 5000,
                        Darlehensnummer = "122376",
                        Annuitaet = 200,
                        SollZinssatz = 4.99,
                        ArtDesDarlehens = eDarlehenTyp3P.Konsumentenkredit,
                        ExternalID = "4719"
                    }
                },
                Immobilien = new List<Immobilie3P>()
                {
                    new Immobilie3P()
                    {
                        // Two properties that share address, Baujahr, Verkehrswert and
                        // WertdesGebaudes (400000 each). Both have AnteilEigennutzung 100, a
                        // photovoltaic system and Nebenkosten of 200, which is the same figure as
                        // the Nebenkosten line in the household expenses. The first is owned
                        // (Eigentum), a single-family house with Mieteinnahmen 750 and no oil
                        // tank. The second is rented (Miete), a granny flat with Mietausgaben 555
                        // and a cellar tank. That 555 also appears as BetragHeute of Wohnen in the
                        // household expenses. Both list Kunde and Partner in EigentuemerMieter.
                        Anschrift = new Anschrift3P()
                        {
                            Strasse = "Lindenallee",
                            Hausnummer = "1",
                            PLZ = "99999",
                            Ort = "Beispielort",
                            Bundesland = eBundesland3P.NordrheinWestfalen
                        },
                        AnteilEigennutzung = 100,
                        Baujahr = 2000,
                        EigentuemerMieter = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner },
                        Eigentumsverhaeltnis = eEigentumsverhaeltnis3P.Eigentum,
                        ExternalID = "20",
                        ImmobilieImRuhestandEntschuldet = true,
                        JahrDerLetztenSanierung = 2020,
                        Mietausgaben = 0,
                        Mieteinnahmen = 750,
                        Nebenkosten = 200,
                        Objektart = eImmobilieObjektart3P.Einfamilienhaus,
                        Oeltank = eImmobilieOeltank3P.keinOeltank,
                        PhotovoltaikanlageVorhanden = true,
                        Verkehrswert = 400000,
                        WertdesGebaudes = 400000,
                        Wohnungen = new List<Wohnung3P>()
                        {
                            new Wohnung3P()
                            {
                                // The owned house's only Wohnung3P: an estimated contents value of
                                // 65000 on 100 square metres, which is 650 per square metre.
                                ExternalID = "4720",
                                HausratGeschaetzt = true,
                                NeuwertDesHausrats = 65000,
                                Wohnflaeche = 100
                            }                            
                        }
                    },
                    new Immobilie3P()
                    {
                        Anschrift = new Anschrift3P()
                        {
                            Strasse = "Lindenallee",
                            Hausnummer = "1",
                            PLZ = "99999",
                            Ort = "Beispielort",
                            Bundesland = eBundesland3P.NordrheinWestfalen
                        },
                        AnteilEigennutzung = 100,
                        Baujahr = 2000,
                        EigentuemerMieter = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner },
                        Eigentumsverhaeltnis = eEigentumsverhaeltnis3P.Miete,
                        ExternalID = "21",
                        ImmobilieImRuhestandEntschuldet = true,
                        JahrDerLetztenSanierung = 2020,
                        Mietausgaben = 555,
                        Mieteinnahmen = 0,
                        Nebenkosten = 200,
                        Objektart = eImmobilieObjektart3P.Einliegerwohnung,
                        Oeltank = eImmobilieOeltank3P.Kellertank,
                        PhotovoltaikanlageVorhanden = true,
                        Verkehrswert = 400000,
                        WertdesGebaudes = 400000,
                        Wohnungen = new List<Wohnung3P>()
                        {
                            new Wohnung3P()
                            {
                                // The rented flat's only Wohnung3P: an estimated contents value of
                                // 150000 on 100 square metres, which is 1500 per square metre.
                                // Together with the first flat this gives 200 square metres, the
                                // figure the contents insurance uses.
                                ExternalID = "4721",
                                HausratGeschaetzt = true,
                                NeuwertDesHausrats = 150000,
                                Wohnflaeche = 100
                            }
                        }
                    }
                },
                Vermoegenswerte = new List<Vermoegenswert3P>()
                {
                    new Vermoegenswert3P()
                    {
                        // A single art item owned by the Partner. It sets only ExternalID, type,
                        // description and owner, with no value field. Eigentuemer here is a single
                        // ePerson3P, whereas investments and participations take a list of owners.
                        ExternalID = "22",
                        ArtVermoegenswert = eArtVermoegenswert3P.Kunst,
                        Beschreibung = "Bild von Tochter",
                        Eigentuemer = ePerson3P.Partner
                    }
                },
                Fahrzeuge = new List<Fahrzeug3P>()
                {
                    new Fahrzeug3P()
                    {
                        // One car owned by the Kunde. No property here points to the motor
                        // liability contract with ExternalID 2, and that contract names no
                        // policyholder, so the two are related only by their kinds.
                        ExternalID = "23",
                        ArtFahrzeug = eArtFahrzeug3P.KFZ,
                        Beschreibung = "Volvo V70",
                        Eigentuemer = ePerson3P.Kunde
                    }
                },
                Tiere = new List<Tier3P>()
                {
                    new Tier3P()
                    {
                        // One dog owned by the Kunde, set like the other single-owner assets
                        // through ExternalID, description, kind and Eigentuemer.
                        ExternalID = "24",
                        Beschreibung = "Spike",
                        ArtTier = eArtTier3P.Hund,
                        Eigentuemer = ePerson3P.Kunde
                    }
                },
                Haushaltsausgaben = new Haushaltsausgaben3P()
                {
                    AnsparratenAltersvorsorge = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Fond",
                        BetragHeute = 100,
                        BetragRuhestand = null,
                        RelevantImRuhestand = true
                    },
                    Hobbys = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Hobbys",
                        BetragHeute = 100,
                        BetragRuhestand = 200,
                        RelevantImRuhestand = true
                    },
                    Wohnen = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Miete",
                        BetragHeute = 555,
                        BetragRuhestand = 666,
                        RelevantImRuhestand = true
                    },
                    Urlaub = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Urlaub",
                        BetragHeute = 1000,
                        BetragRuhestand = 1500,
                        RelevantImRuhestand = true
                    },
                    Konsum = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Konsum",
                        BetragHeute = 300,
                        BetragRuhestand = 300,
                        RelevantImRuhestand = true
                    },
                    SonstigeAusgaben = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Sonstiges",
                        BetragHeute = 200,
                        BetragRuhestand = 200,
                        RelevantImRuhestand = true
                    },
                    Sachversicherungen = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Sachversicherungen",
                        BetragHeute = 300,
                        BetragRuhestand = 300,
                        RelevantImRuhestand = true
                    },
                    Personenversicherungen = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Personenversicherungen",
                        BetragHeute = 300,
                        BetragRuhestand = 300,
                        RelevantImRuhestand = true
                    },
                    Nebenkosten = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Nebenkosten",
                        BetragHeute = 200,
                        BetragRuhestand = 200,
                        RelevantImRuhestand = true
                    },
                    LebenshaltungskostenKinder = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Lebenshaltungskosten Kinder",
                        BetragHeute = 300,
                        BetragRuhestand = 0,
                        RelevantImRuhestand = false
                    },
                    LebenshaltungskostenSelbst = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Lebenshaltungskosten Selbst",
                        BetragHeute = 200,
                        BetragRuhestand = 200,
                        RelevantImRuhestand = true
                    },
                    Mobilitaet = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Mobilitaet",
                        BetragHeute = 200,
                        BetragRuhestand = 200,
                        RelevantImRuhestand = true
                    },
                    Krankenversicherungskosten = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Krankenversicherung",
                        BetragHeute = 400,
                        BetragRuhestand = 600,
                        RelevantImRuhestand = true
                    },
                    DarlehenVerbindlichkeiten = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Darlehen",
                        BetragHeute = 900,
                        BetragRuhestand = 0,
                        RelevantImRuhestand = false
                    },
                    BewirtschaftungskostenFremdgenutzteImmobilie = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Vermietetes Haus",
                        BetragHeute = 300,
                        BetragRuhestand = 300,
                        RelevantImRuhestand = true
                    },
                    AnsparratenKurzMittelfristig = new BedarfLiquiditaetZahlung3P()
                    {
                        Beschriftung = "Sparen",
                        BetragHeute = 100,
                        BetragRuhestand = 0,
                        RelevantImRuhestand = false
                    },
                }
            };
            

            // The household expenses just above hold 16 BedarfLiquiditaetZahlung3P lines whose
            // BetragHeute values add up to 5455. For retirement, AnsparratenAltersvorsorge leaves
            // BetragRuhestand null while still marked relevant, and the other fifteen amounts add
            // up to 4966. Three lines are marked not relevant in retirement (children's costs,
            // loans, short-term saving), and each of them carries a BetragRuhestand of 0. The
            // finished graph is handed back as is; nothing else keeps a reference to it.
            return fall;
        }

    }
}
