/*
 * Builds one fixed, fully populated sample household case of type Fall3P_VI for tests by filling a
 * new object with literal values through object and collection initializers. The method takes no
 * parameters and reads no outside state. In one pass it assigns the two adults, the children,
 * every contract list, the assets, the loans, the properties and the household budget, then
 * returns the case. Sections refer to household members only through ePerson3P_VI values such as
 * Kunde, Partner, Kind1 and Kind2, never through object references. Several entries leave optional
 * properties unset that sibling entries of the same kind fill, so the case mixes complete and
 * partial records.
 */
using Finanzplaner.Daten3P.VI.Enums;
using System;

namespace Finanzplaner.Daten3P.VI.Beispiel
{
    /// <summary>
    /// Funktion: Anpassen von Beispieldaten für Tests
    /// </summary>
    public sealed partial class BeispielFall3P_VI
    {
        /// <summary>
        /// Ruft das Beispiel 2a ab und gibt es zurück
        /// </summary>
        /// <returns>Beispiel 2a</returns>
        public Fall3P_VI SetzeBeispiel2a()
        {
            // Each call builds a new Fall3P_VI and keeps no reference to it. Every caller
            // therefore gets its own object graph, and changing one returned case never changes
            // what a later call returns.
            Fall3P_VI fall = new Fall3P_VI();

            // The case's ExternalID starts a four-digit series. The adults (4712, 4713), two
            // person insurances (4714, 4715), the children (4716, 4717), the loans (4718, 4719)
            // and the flats (4720, 4721) continue it. All other entries use "1" to "24" plus "7A",
            // "7b" and "7c". Checked entry by entry, no two ExternalID values in the returned case
            // are equal, so a test can find any record by its ID.
            fall.ExternalID = "4711";
            // The married status comes with a marriage date and a filled Partner below. The tax
            // classes set further down are Drei for the customer and Fuenf for the partner, the
            // pairing German wage tax offers to married couples.
            fall.Familienstand = eFamilienstand3P_VI.verheiratet;
            // Like every date in this case, this is a literal and is not derived from the current
            // clock, so the data is the same on every run.
            fall.Hochzeitsdatum = new DateTime(2016, 6, 2);

            // The customer is the most complete person in the case and the only one with Titel and
            // Namenszusatz. Bundesland is set twice, on the person and inside the Anschrift, with
            // the same value. The address matches the partner's. VWL_AN_Anteil 26.59 plus
            // VWL_AG_Anteil 13.41 gives exactly 40.00, and GKV_Beitragssatz 14.6 plus
            // GKV_Zusatzbeitrag 1.3 gives 15.9. The DIN block mixes round amounts with distinct
            // small values 1 to 7, so any total shows which fields went into it. For example, the
            // nine fields with "einkommen" in their names add up to 3621.
            fall.Kunde = new Erwachsener3P_VI()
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
                Kontaktdaten = new Kontaktdaten3P_VI()
                {
                    Anschrift = new Anschrift3P_VI()
                    {
                        Strasse = "Testweg",
                        Hausnummer = "23b",
                        PLZ = "12345",
                        Ort = "Musterstadt",
                        Bundesland = eBundesland3P_VI.NordrheinWestfalen
                    },
                    TelefonPrivat = "12345-12345",
                    TelefonGeschaeftlich = "12345-12346",
                    Mobil = "12345-12347",
                    EMailPrivat = "hugo@example.com",
                    EMailGeschaeftlich = "firma@example.com"
                },
                Zusatzangaben = new Zusatzangaben3P_VI()
                {
                    Steuernummer = "12345678",
                    Berufsangaben = new Berufsangaben3P_VI()
                    {
                        AusgeuebterBeruf = "Maler"
                    },
                    Bankverbindung = new Bankverbindung3P_VI()
                    {
                        IBAN = "DE08 700 9 01 00 1 234 5678 90",
                        BIC = "GENODEF1M04",
                        Institut = "Hausbank München",
                        Inhaber = "Hugo Summers"
                    }
                },
                Gehaltsangaben = new Gehaltsangaben3P_VI()
                {
                    Bruttogehalt = 4000.0d,
                    VWL_AN_Anteil = 26.59,
                    VWL_AG_Anteil = 13.41,
                    GeldwerterVorteil = 500.0d,
                    FreiHinzurechnungsBetrag = 200.0d,
                    Steuerklasse = eSteuerklasse3P_VI.Drei
                },
                Krankenversicherung = new KV3P_VI()
                {
                    Versicherungstyp = eKrankenversicherung3P_VI.Pflicht,
                    GKV_Beitragssatz = 14.6,
                    GKV_Zusatzbeitrag = 1.3,
                    Beschreibung = "Techniker Krankenkasse"
                },
                NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P_VI()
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
            };

            // The partner has the same structure with fewer values. There is no Titel or
            // Namenszusatz, the Bruttogehalt is 1500 against the customer's 4000, and
            // FreiHinzurechnungsBetrag is 0. The KV block omits GKV_Beitragssatz, so that property
            // keeps whatever default KV3P_VI gives it, while GKV_Zusatzbeitrag is the same 1.3. In
            // the DIN block only Nettoerwerbseinkommen 1200 and NettovermoegenseinkommenBetrieb
            // 200 are non-zero, 1400 together, and both credit lines and Buergschaft are 0.
            fall.Partner = new Erwachsener3P_VI()
            {
                ExternalID = "4713",
                Anrede = eAnrede3P_VI.Frau,
                Vorname = "Buffy",
                Nachname = "Summers",
                Geburtsdatum = new DateTime(2001, 3, 2),
                Berufsgruppe = eBerufsgruppe3P_VI.AngestellterOeffentlichenDienst,
                Kirchensteuerpflichtig = true,
                Bundesland = eBundesland3P_VI.NordrheinWestfalen,
                Kontaktdaten = new Kontaktdaten3P_VI()
                {
                    Anschrift = new Anschrift3P_VI()
                    {
                        Strasse = "Testweg",
                        Hausnummer = "23b",
                        PLZ = "12345",
                        Ort = "Musterstadt",
                        Bundesland = eBundesland3P_VI.NordrheinWestfalen
                    },
                    TelefonPrivat = "12345-12345",
                    TelefonGeschaeftlich = "12345-12346",
                    Mobil = "12345-12348",
                    EMailPrivat = "buffy@example.com",
                    EMailGeschaeftlich = "firma@example2.com"
                },
                Zusatzangaben = new Zusatzangaben3P_VI()
                {
                    Steuernummer = "12345679",
                    Berufsangaben = new Berufsangaben3P_VI()
                    {
                        AusgeuebterBeruf = "Sachbearbeiterin"
                    },
                    Bankverbindung = new Bankverbindung3P_VI()
                    {
                        IBAN = "DE29 1001 0010 0987 6543 21",
                        BIC = "PBNKDEFFXXX",
                        Institut = "Postbank",
                        Inhaber = "Buffy Summers"
                    },
                },
                Gehaltsangaben = new Gehaltsangaben3P_VI()
                {
                    Bruttogehalt = 1500.0d,
                    VWL_AN_Anteil = 26.59,
                    VWL_AG_Anteil = 13.41,
                    GeldwerterVorteil = 200.0d,
                    FreiHinzurechnungsBetrag = 0.0d,
                    Steuerklasse = eSteuerklasse3P_VI.Fuenf
                },
                Krankenversicherung = new KV3P_VI()
                {
                    Versicherungstyp = eKrankenversicherung3P_VI.Pflicht,
                    GKV_Zusatzbeitrag = 1.3,
                    Beschreibung = "Techniker Krankenkasse"
                },
                NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P_VI()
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

            // Children carry only a name, birth date, Geschlecht and a KV block of type
            // FamilienMitversicherung, with no contact, salary or DIN data. They use Geschlecht
            // where the adults use Anrede. The list holds two entries, and the contract lists
            // below name Kind1 and Kind2 as insured persons.
            fall.Kinder = new System.Collections.Generic.List<Kind3P_VI>()
            {
                new Kind3P_VI()
                {
                    // The child IDs 4716 and 4717 skip 4714 and 4715, which belong to the
                    // Grundfaehigkeit and KinderInvaliditaet contracts under
                    // Personenversicherungen.
                    ExternalID = "4716",
                    Vorname = "Hermine",
                    Nachname = "Summers",
                    Geburtsdatum = new DateTime(2018, 4, 4),
                    Geschlecht = eGeschlecht3P_VI.Weiblich,
                    Krankenversicherung = new KV3P_VI()
                    {
                        Versicherungstyp = eKrankenversicherung3P_VI.FamilienMitversicherung
                    },
                },
                new Kind3P_VI()
                {
                    ExternalID = "4717",
                    Vorname = "Max",
                    Nachname = "Summers",
                    Geburtsdatum = new DateTime(2020, 4, 4),
                    Geschlecht = eGeschlecht3P_VI.Maennlich,
                    Krankenversicherung = new KV3P_VI()
                    {
                        Versicherungstyp = eKrankenversicherung3P_VI.FamilienMitversicherung
                    },
                },
            };

            // Six property and liability contracts follow, each filling only the Leistungen block
            // that fits its Versicherungssparte. Private liability and motor both use
            // LeistungenHaftpflicht. Motor sets DeckungssummeArt detailliert with three separate
            // sums, while private liability uses pauschal with a single DeckungssummePauschal.
            // Rechtsschutz is pauschal as well but fills Deckungssumme. The IDs run 1, 2, 3, 4, 8,
            // 5, so list position and ID part ways for the last two. The Hausrat Wohnflaeche of
            // 200 equals the two flats of 100 each under Immobilien.
            fall.Sachversicherungen = new System.Collections.Generic.List<Sachversicherung3P_VI>()
            {
                new Sachversicherung3P_VI()
                {
                    // Only this private liability contract and the Rechtsschutz contract set
                    // VersichertePersonen, both naming all four household members. The other four
                    // leave the list unset. Only the Rechtsschutz entry also names a
                    // Versicherungsnehmer.
                    VersichertePersonen = new System.Collections.Generic.List<ePerson3P_VI>()
                    {
                        ePerson3P_VI.Kunde,
                        ePerson3P_VI.Partner,
                        ePerson3P_VI.Kind1,
                        ePerson3P_VI.Kind2,
                    },
                    Versicherungssparte = eSachversicherung3P_VI.PrivatHaftpflicht,
                    Beitrag = 100,
                    ExternalID = "1",
                    Gesellschaft = "Allianz",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "PH-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    LeistungenHaftpflicht = new LeistungenHaftpflicht3P_VI()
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
                    LeistungenHaftpflicht = new LeistungenHaftpflicht3P_VI()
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
                    Beitrag = 670,
                    ExternalID = "3",
                    Gesellschaft = "Allianz",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "rt35 / jdfgj",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    LeistungenWohngebaeude = new LeistungenWohngebaeude3P_VI()
                    {
                        Versicherungssumme = 400000,
                        GleitenderNeuwert = true,
                        Unterversicherungsverzicht = false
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
                    LeistungenHausrat = new LeistungenHausrat3P_VI()
                    {
                        Wohnflaeche = 200,
                        Versicherungssumme = 130000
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
                    LeistungenUnfall = new LeistungenUnfall3P_VI()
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
                    VersichertePersonen = new System.Collections.Generic.List<ePerson3P_VI>()
                    {
                        ePerson3P_VI.Kunde,
                        ePerson3P_VI.Partner,
                        ePerson3P_VI.Kind1,
                        ePerson3P_VI.Kind2,
                    },
                    Versicherungssparte = eSachversicherung3P_VI.Rechtsschutzversicherung,
                    Beitrag = 450,
                    ExternalID = "5",
                    Gesellschaft = "Advocard",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "RS-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    LeistungenRechtsschutz = new LeistungenRechtsschutz3P_VI()
                    {
                        Deckungssumme = 20000,
                        DeckungssummeArt = eDeckungssummeArt3P_VI.pauschal,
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

            // Eight person insurance contracts follow, each with the Leistungen block that matches
            // its Sparte. The private health contract 7A is the only one with two blocks,
            // LeistungenKV and LeistungenPflege. No entry sets VersichertePersonen or
            // Versicherungsnehmer, and the DreadDisease entry 7b also has no Versicherungsbeginn.
            // The Pflege blocks give Stationaer and AmbulantPflegedienst the same amounts, 2700,
            // 2700, 2000, 1500 and 0 from PG5 down to PG1, except for a PG5 of 3000 in 7A. The
            // last entry, 7c, repeats entry 7 in every value except ExternalID and Vertragsnummer.
            fall.Personenversicherungen = new System.Collections.Generic.List<Personenversicherung3P_VI>
            {
                new Personenversicherung3P_VI
                {
                    // This BU contract sets only Jahre on both Dauer3P_VI values (63 and 65) and
                    // leaves Monate unset. By contrast, the Direktversicherung under
                    // Altersvorsorgen sets Jahre 20 and Monate 10. RenteGarantiert 500 and
                    // RenteUeberschuss 1000 add up to 1500.
                    Versicherungssparte = ePersonenversicherung3P_VI.Berufsunfaehigkeit,
                    Gesellschaft = "Stuttgarter Versicherung",
                    ExternalID = "6",
                    Vertragsnummer = "BU-120-100001",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 78.77,
                    LeistungenEUBU = new LeistungenEUBU3P_VI()
                    {
                        Versicherungsdauer = new Dauer3P_VI() { Jahre = 63 },
                        Leistungsdauer = new Dauer3P_VI() { Jahre = 65 },
                        RenteGarantiert = 500,
                        RenteUeberschuss = 1000,
                        SteigerungImLeistungsfall = 1.23,
                        AbstrakterVerweisungsverzicht = true,
                        BeitragsbefreiungImLeistungsfall = true,
                        Dienstunfaehigkeitsklausel = true,
                        LeistungAbPflegeGrad = ePflegegrad3P_VI.PflegeGrad3,
                        LeistungBeiBerufsunfall = true,
                        LeistungBeiDU = true,
                        LeistungBeiFreizeitunfall = true
                    }
                },
                new Personenversicherung3P_VI
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.Pflegetagegeldversicherung,
                    Beitrag = 47.78,
                    ExternalID = "7",
                    Gesellschaft = "Arag",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "PT-120-100001",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    LeistungenPflege = new LeistungenPflege3P_VI()
                    {
                        Stationaer = new LeistungenPflegeDetails3P_VI()
                        { BetragPG5 = 2700, BetragPG4 = 2700, BetragPG3 = 2000, BetragPG2 = 1500, BetragPG1 = 0 },
                        AmbulantPflegedienst = new LeistungenPflegeDetails3P_VI()
                        { BetragPG5 = 2700, BetragPG4 = 2700, BetragPG3 = 2000, BetragPG2 = 1500, BetragPG1 = 0 }
                    }
                },
                new Personenversicherung3P_VI
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.RisikoLebensversicherung,
                    Beitrag = 45,
                    ExternalID = "9",
                    Gesellschaft = "Hannoversche",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "RL-120-100001",
                    Zahlweise = eZahlweise3P_VI.quartalsweise,
                    LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_VI()
                    {
                        TodesfallleistungGarantiert = 75000,
                        TodesfallleistungUeberschuss = 125000
                    }

                },
                new Personenversicherung3P_VI
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.KrankenversicherungPrivat,
                    Beitrag = 47.78,
                    ExternalID = "7A",
                    Gesellschaft = "LVM",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "PK-120-100001",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    LeistungenKV = new LeistungenKV3P_VI()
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
                        Sehhilfen = true
                    },
                    LeistungenPflege = new LeistungenPflege3P_VI()
                    {
                        Stationaer = new LeistungenPflegeDetails3P_VI()
                        { BetragPG5 = 3000, BetragPG4 = 2700, BetragPG3 = 2000, BetragPG2 = 1500, BetragPG1 = 0 },
                        AmbulantPflegedienst = new LeistungenPflegeDetails3P_VI()
                        { BetragPG5 = 3000, BetragPG4 = 2700, BetragPG3 = 2000, BetragPG2 = 1500, BetragPG1 = 0 }
                    }

                },
                new Personenversicherung3P_VI
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.DreadDisease,
                    Beitrag = 55,
                    ExternalID = "7b",
                    Gesellschaft = "Nürnberger",
                    Vertragsnummer = "0815 234876234",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    LeistungenDD = new LeistungenDD3P_VI()
                    {
                        Versicherungssumme = 100000,
                        TodesfallleistungGarantiert = 50000,
                        TodesfallleistungUeberschuss = 75000
                    }

                },
                new Personenversicherung3P_VI
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.Grundfaehigkeit,
                    Beitrag = 50,
                    ExternalID = "4714",
                    Gesellschaft = "Allianz",
                    Versicherungsbeginn = new DateTime(2020, 5, 5),
                    Vertragsnummer = "GF-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    LeistungenGrundfaehigkeit = new LeistungenGrundfaehigkeit3P_VI()
                    {
                        Rente = 1500
                    }

                },
                new Personenversicherung3P_VI
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.KinderInvaliditaet,
                    Beitrag = 60,
                    ExternalID = "4715",
                    Gesellschaft = "LVM",
                    Versicherungsbeginn = new DateTime(2020, 6, 6),
                    Vertragsnummer = "KI-120-100001",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    LeistungenInvaliditaet = new LeistungenInvaliditaet3P_VI()
                    {
                        Rente = 1600
                    }

                },
                new Personenversicherung3P_VI
                {
                    Versicherungssparte = ePersonenversicherung3P_VI.Pflegetagegeldversicherung,
                    Beitrag = 47.78,
                    ExternalID = "7c",
                    Gesellschaft = "Arag",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "PT-120-100002",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    LeistungenPflege = new LeistungenPflege3P_VI()
                    {
                        Stationaer = new LeistungenPflegeDetails3P_VI()
                        { BetragPG5 = 2700, BetragPG4 = 2700, BetragPG3 = 2000, BetragPG2 = 1500, BetragPG1 = 0 },
                        AmbulantPflegedienst = new LeistungenPflegeDetails3P_VI()
                        { BetragPG5 = 2700, BetragPG4 = 2700, BetragPG3 = 2000, BetragPG2 = 1500, BetragPG1 = 0 }
                    }
                },
            };

            // The three investments differ in ArtDerGeldanlage but share nearly every other value.
            // Each is held by Kunde alone, with Einzahlung 100 yearly, AktuellerWert 10000,
            // RenditeKlasse2 and an estimated WertZumAblauf of 20000. The alternatives are 22000
            // and 18000, that is 20000 × 1.1 and 20000 × 0.9. Only the Bausparvertrag adds its own
            // block, with a Bausparsumme equal to its 20000 WertZumAblauf.
            fall.Geldanlagen = new System.Collections.Generic.List<Geldanlage3P_VI>()
            {
                new Geldanlage3P_VI()
                {
                    // Kontoinhaber is a list, so an investment can have several holders, but all
                    // three entries here name only Kunde.
                    ExternalID = "10",
                    ArtDerGeldanlage = eGeldanlage3P_VI.Aktien,
                    Kontoinhaber = new System.Collections.Generic.List<ePerson3P_VI>()
                    {
                        ePerson3P_VI.Kunde
                    },
                    Institut = "Musterbank",
                    Einzahlung = 100,
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    Wertangabe = eWertangabe3P_VI.geschaetzt,
                    AktuellerWert = 10000,
                    WertZumAblauf = 20000,
                    WertZumAblaufAlternative1 = 22000,
                    WertZumAblaufAlternative2 = 18000,
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_VI.RenditeKlasse2
                },
                new Geldanlage3P_VI()
                {
                    ArtDerGeldanlage = eGeldanlage3P_VI.Festgeld,
                    ExternalID = "11",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    AktuellerWert = 10000,
                    Institut = "Musterbank",
                    Einzahlung = 100,
                    Kontoinhaber = new System.Collections.Generic.List<ePerson3P_VI>()
                    {
                        ePerson3P_VI.Kunde
                    },
                    Wertangabe = eWertangabe3P_VI.geschaetzt,
                    WertZumAblauf = 20000,
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_VI.RenditeKlasse2,
                    WertZumAblaufAlternative1 = 22000,
                    WertZumAblaufAlternative2 = 18000
                },
                new Geldanlage3P_VI()
                {
                    ArtDerGeldanlage = eGeldanlage3P_VI.Bausparvertrag,
                    ExternalID = "12",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    AktuellerWert = 10000,
                    Institut = "Musterbank",
                    Einzahlung = 100,
                    Kontoinhaber = new System.Collections.Generic.List<ePerson3P_VI>()
                    {
                        ePerson3P_VI.Kunde
                    },
                    LeistungenBausparvertrag = new LeistungenBausparvertrag3P_VI()
                    {
                        Bausparsumme = 20000
                    },
                    Wertangabe = eWertangabe3P_VI.geschaetzt,
                    WertZumAblauf = 20000,
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_VI.RenditeKlasse2,
                    WertZumAblaufAlternative1 = 22000,
                    WertZumAblaufAlternative2 = 18000
                }
            };

            // Two statutory or professional pension claims follow, both assigned to Kunde through
            // Zuordnung and marked Wertangabe geschaetzt. Only the BerufsstaendigeVersorgung sets
            // Zahlweise, Beitrag and Versicherungsbeginn. In each entry the two projections rise
            // above the base pension: 1000 to 1200 to 1450, and 2000 to 2500 to 3000.
            fall.GesetzlicheAltersvorsorgen = new System.Collections.Generic.List<GesetzlicheAltersvorsorge3P_VI>()
            {
                new GesetzlicheAltersvorsorge3P_VI()
                {
                    // Altersrente, Berufsunfaehigkeitsrente and Erwerbsminderungsrente are all
                    // 1000 here, just as all three are 2000 in the second entry. Rentenbeginn is
                    // the same literal in both entries.
                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_VI.GesetzlicheAltersrente,
                    ExternalID = "13",
                    Altersrente = 1000,
                    AltersrenteHochrechnung1 = 1200,
                    AltersrenteHochrechnung2 = 1450,
                    Berufsunfaehigkeitsrente = 1000,
                    Erwerbsminderungsrente = 1000,
                    Rentenbeginn = new DateTime(2040, 2, 1),
                    Traeger = "Deutsche Rentenversicherung",
                    Vertragsnummer = "121212",
                    Wertangabe = eWertangabe3P_VI.geschaetzt,
                    Zuordnung = ePerson3P_VI.Kunde
                },
                new GesetzlicheAltersvorsorge3P_VI()
                {
                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_VI.BerufsstaendigeVersorgung,
                    ExternalID = "14",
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
                }
            };

            // Four private pension contracts follow, all marked Wertangabe Vertrag, unlike the
            // estimated values in the sections around them. Policy holder and insured persons can
            // differ: the Direktversicherung has Kunde as Versicherungsnehmer but Kind1 and Kind2
            // as VersichertePersonen. The Riester entry belongs wholly to Partner and has no
            // payout dates or projections, and the BasisRente sets only RenteHochrechnung1. The
            // Direktversicherung and the Lebensversicherung reuse the same Leistungen classes as
            // the person insurances.
            fall.Altersvorsorgen = new System.Collections.Generic.List<Altersvorsorge3P_VI>()
            {
                new Altersvorsorge3P_VI()
                {
                    // The three entries that have payout dates share the same AuszahlungAb and
                    // AuszahlungBis literals, with the start before the end. Contributions are 200
                    // monthly here and in the Direktversicherung, 175 monthly for Riester and 1000
                    // yearly in the last entry.
                    ArtDerAltersvorsorge = eAltersvorsorge3P_VI.BasisRente,
                    ExternalID = "15",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    AuszahlungAb = new DateTime(2030, 2, 1),
                    AuszahlungBis = new DateTime(2050, 1, 1),
                    Beitrag = 200,
                    Gesellschaft = "Allianz",
                    Rente = 700,
                    RenteHochrechnung1 = 1000,
                    VersichertePersonen = new System.Collections.Generic.List<ePerson3P_VI>()
                    {
                        ePerson3P_VI.Kunde
                    },
                    Versicherungsbeginn = new DateTime(2020, 1, 1),
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    Vertragsnummer = "BR-120-100001",
                    Wertangabe = eWertangabe3P_VI.Vertrag
                },
                new Altersvorsorge3P_VI()
                {
                    ArtDerAltersvorsorge = eAltersvorsorge3P_VI.RiesterRentePrivat,
                    ExternalID = "16",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Beitrag = 175,
                    Gesellschaft = "Allianz",
                    Rente = 500,
                    Versicherungsnehmer = ePerson3P_VI.Partner,
                    VersichertePersonen = new System.Collections.Generic.List<ePerson3P_VI>()
                    {
                        ePerson3P_VI.Partner
                    },
                    Versicherungsbeginn = new DateTime(2016, 1, 1),
                    Vertragsnummer = "RR-120-100001",
                    Wertangabe = eWertangabe3P_VI.Vertrag
                },
                new Altersvorsorge3P_VI()
                {
                    ArtDerAltersvorsorge = eAltersvorsorge3P_VI.DirektversicherungNach363,
                    ExternalID = "17",
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    AuszahlungAb = new DateTime(2030, 2, 1),
                    AuszahlungBis = new DateTime(2050, 1, 1),
                    Beitrag = 200,
                    Gesellschaft = "Allianz",
                    LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_VI()
                    {
                        TodesfallleistungGarantiert = 100000,
                        TodesfallleistungUeberschuss = 150000
                    },
                    LeistungenEUBU = new LeistungenEUBU3P_VI()
                    {
                        AbstrakterVerweisungsverzicht = true,
                        BeitragsbefreiungImLeistungsfall = true,
                        Dienstunfaehigkeitsklausel = true,
                        LeistungAbPflegeGrad = ePflegegrad3P_VI.PflegeGrad3,
                        LeistungBeiBerufsunfall = true,
                        LeistungBeiDU = true,
                        LeistungBeiFreizeitunfall = true,
                        Leistungsdauer = new Dauer3P_VI() { Jahre = 20, Monate = 10 },
                        RenteGarantiert = 1000,
                        RenteUeberschuss = 1200,
                        SteigerungImLeistungsfall = 1.23,
                        Versicherungsdauer = new Dauer3P_VI() { Jahre = 20, Monate = 10 }
                    },
                    Rente = 1000,
                    RenteHochrechnung1 = 1000,
                    RenteHochrechnung2 = 1000,
                    VersichertePersonen = new System.Collections.Generic.List<ePerson3P_VI>()
                    {
                        ePerson3P_VI.Kind1,
                        ePerson3P_VI.Kind2
                    },
                    Versicherungsbeginn = new DateTime(2020, 1, 1),
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    Vertragsnummer = "DV-120-100001",
                    Wertangabe = eWertangabe3P_VI.Vertrag
                },
                new Altersvorsorge3P_VI()
                {
                    ArtDerAltersvorsorge = eAltersvorsorge3P_VI.LebensversicherungKapitalgebunden,
                    ExternalID = "18",
                    Zahlweise = eZahlweise3P_VI.jaehrlich,
                    AuszahlungAb = new DateTime(2030, 2, 1),
                    AuszahlungBis = new DateTime(2050, 1, 1),
                    Beitrag = 1000,
                    Gesellschaft = "Allianz",
                    LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_VI()
                    {
                        TodesfallleistungGarantiert = 100000,
                        TodesfallleistungUeberschuss = 100000
                    },
                    Rente = 1000,
                    RenteHochrechnung1 = 1000,
                    RenteHochrechnung2 = 1000,
                    VersichertePersonen = new System.Collections.Generic.List<ePerson3P_VI>()
                    {
                        ePerson3P_VI.Kunde
                    },
                    Versicherungsbeginn = new DateTime(2020, 1, 1),
                    Versicherungsnehmer = ePerson3P_VI.Kunde,
                    Vertragsnummer = "KL-120-100001",
                    Wertangabe = eWertangabe3P_VI.Vertrag
                }
            };

            // There is one participation, owned jointly by Kunde and Partner. Its Eigentuemer is a
            // list, whereas Vermoegenswerte, Fahrzeuge and Tiere below take a single ePerson3P_VI.
            // It sets no Institut and no WertZumAblauf values, and it uses RenditeKlasse1 where
            // the investments use RenditeKlasse2.
            fall.Beteiligungen = new System.Collections.Generic.List<Beteiligung3P_VI>()
            {
                new Beteiligung3P_VI()
                {
                    // ID 19 continues the short series after the pension contracts 15 to 18.
                    ExternalID = "19",
                    ArtderBeteiligung = eBeteiligung3P_VI.Immobilienbeteiligung,
                    Eigentuemer = new System.Collections.Generic.List<ePerson3P_VI>()
                    {
                        ePerson3P_VI.Kunde,
                        ePerson3P_VI.Partner
                    },
                    Einzahlung = 300,
                    Zahlweise = eZahlweise3P_VI.monatlich,
                    Wertangabe = eWertangabe3P_VI.geschaetzt,
                    AktuellerWert = 10000,
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_VI.RenditeKlasse1
                }
            };

            // The two loans differ in how complete they are. The property loan has a
            // Darlehensbetrag of 400000 and an AktuelleRestschuld of 200000, exactly half, dated
            // by RestschuldDatum, and a monthly Annuitaet of 800. The consumer credit sets only
            // Restschuld 5000, Annuitaet 200 and SollZinssatz 4.99. It leaves Darlehensbeginn,
            // Darlehensbetrag, ArtDerRueckzahlung, ZahlungsweiseAnnuitaet and ErsteRatenzahlung
            // unset.
            fall.Darlehen = new System.Collections.Generic.List<Darlehen3P_VI>()
            {
                new Darlehen3P_VI()
                {
                    // Darlehensnehmer is a list, but each loan here has one borrower: Kunde for
                    // the first, Partner for the second.
                    Darlehensnehmer = new System.Collections.Generic.List<ePerson3P_VI>()
                    {
                        ePerson3P_VI.Kunde
                    },
                    ArtDesDarlehens = eDarlehenTyp3P_VI.ImmobilienDarlehen,
                    ExternalID = "4718",
                    Darlehensbeginn = new DateTime(2010, 1, 1),
                    Darlehensbetrag = 400000,
                    SollZinssatz = 1.99,
                    ArtDerRueckzahlung = eVorgabeRueckzahlung3P_VI.AnfaenglicheTilgung,
                    AktuelleRestschuld = 200000,
                    RestschuldDatum = new DateTime(2023, 1, 1),
                    ZahlungsweiseAnnuitaet = eZahlweise3P_VI.monatlich,
                    ErsteRatenzahlung = new DateTime(2011, 1, 1),
                    Annuitaet = 800,
                    Darlehensgeber = "AXA",
                    Darlehensnummer = "0815 / 4711"
                },
                new Darlehen3P_VI()
                {
                    Darlehensnehmer = new System.Collections.Generic.List<ePerson3P_VI>()
                    {
                        ePerson3P_VI.Partner
                    },
                    Darlehensgeber = "Sparkasse",
                    AktuelleRestschuld = 5000,
                    Darlehensnummer = "122376",
                    Annuitaet = 200,
                    SollZinssatz = 4.99,
                    ArtDesDarlehens = eDarlehenTyp3P_VI.Konsumentenkredit,
                    ExternalID = "4719",
                }
            };

            // The two properties share one Anschrift. One is owned (Eigentum, Mietausgaben 0) and
            // one is rented (Miete, Mietausgaben 555), and they also differ in ExternalID,
            // Objektart and the flat's values. The rent of 555 equals BetragHeute of the Wohnen
            // entry in Haushaltsausgaben, and the Nebenkosten of 200 equals that budget entry.
            // Each property holds exactly one Wohnung3P_VI, and both list Kunde and Partner in
            // EigentuemerMieter.
            fall.Immobilien = new System.Collections.Generic.List<Immobilie3P_VI>()
            {
                new Immobilie3P_VI()
                {
                    // Verkehrswert and WertdesGebaudes are both 400000 on each property, the same
                    // figure as the first loan's Darlehensbetrag.
                    Eigentumsverhaeltnis = eEigentumsverhaeltnis3P_VI.Eigentum,
                    ExternalID = "20",
                    Anschrift = new Anschrift3P_VI(){Strasse = "Beispielstraße", Hausnummer = "1", PLZ = "54321", Ort = "Beispielort", Bundesland = eBundesland3P_VI.NordrheinWestfalen},
                    AnteilEigennutzung = 100,
                    Baujahr = 2000,
                    EigentuemerMieter = new System.Collections.Generic.List<ePerson3P_VI>(){ePerson3P_VI.Kunde, ePerson3P_VI.Partner},
                    ImmobilieImRuhestandEntschuldet = true,
                    JahrDerLetztenSanierung = 2020,
                    Mietausgaben = 0,
                    Mieteinnahmen = 0,
                    Nebenkosten = 200,
                    Objektart = eImmobilieObjektart3P_VI.Einfamilienhaus,
                    Oeltank = eImmobilieOeltank3P_VI.keinOeltank,
                    PhotovoltaikanlageVorhanden = true,
                    Verkehrswert = 400000,
                    WertdesGebaudes = 400000,
                    Wohnungen = new System.Collections.Generic.List<Wohnung3P_VI>()
                    {
                        new Wohnung3P_VI()
                        {
                            // NeuwertDesHausrats 65000 is half of the Hausrat contract's
                            // Versicherungssumme of 130000, and HausratGeschaetzt marks it as an
                            // estimate.
                            ExternalID = "4720",
                            HausratGeschaetzt = true,
                            NeuwertDesHausrats = 65000,
                            Wohnflaeche = 100
                        }
                    }
                },
                new Immobilie3P_VI()
                {
                    Eigentumsverhaeltnis = eEigentumsverhaeltnis3P_VI.Miete,
                    ExternalID = "21",
                    Anschrift = new Anschrift3P_VI(){Strasse = "Beispielstraße", Hausnummer = "1", PLZ = "54321", Ort = "Beispielort", Bundesland = eBundesland3P_VI.NordrheinWestfalen},
                    AnteilEigennutzung = 100,
                    Baujahr = 2000,
                    EigentuemerMieter = new System.Collections.Generic.List<ePerson3P_VI>(){ePerson3P_VI.Kunde, ePerson3P_VI.Partner},
                    ImmobilieImRuhestandEntschuldet = true,
                    JahrDerLetztenSanierung = 2020,
                    Mietausgaben = 555,
                    Mieteinnahmen = 0,
                    Nebenkosten = 200,
                    Objektart = eImmobilieObjektart3P_VI.Eigentumswohnung,
                    Oeltank = eImmobilieOeltank3P_VI.keinOeltank,
                    PhotovoltaikanlageVorhanden = true,
                    Verkehrswert = 400000,
                    WertdesGebaudes = 400000,
                    Wohnungen = new System.Collections.Generic.List<Wohnung3P_VI>()
                    {
                        new Wohnung3P_VI()
                        {
                            // Together with the other flat's 65000, this flat's 150000 brings the
                            // two estimated Hausrat values to 215000, compared with the single
                            // Hausrat contract's Versicherungssumme of 130000.
                            ExternalID = "4721",
                            HausratGeschaetzt = true,
                            NeuwertDesHausrats = 150000,
                            Wohnflaeche = 100
                        }
                    }
                }
            };

            // Vermoegenswerte, Fahrzeuge and Tiere each hold one entry that sets only ExternalID,
            // a type, a Beschreibung and a single Eigentuemer.
            fall.Vermoegenswerte = new System.Collections.Generic.List<Vermoegenswert3P_VI>()
            {
                new Vermoegenswert3P_VI()
                {
                    // The owner here is Partner, while the vehicle and the animal below belong to
                    // Kunde.
                    ExternalID = "22",
                    ArtVermoegenswert = eArtVermoegenswert3P_VI.Kunst,
                    Beschreibung = "Bild von Tochter",
                    Eigentuemer = ePerson3P_VI.Partner
                }
            };

            // The vehicle has type KFZ, but no field links it to the motor insurance with ID 2 in
            // Sachversicherungen.
            fall.Fahrzeuge = new System.Collections.Generic.List<Fahrzeug3P_VI>()
            {
                new Fahrzeug3P_VI()
                {
                    // IDs 23 and 24 close the short numeric series that starts with the first
                    // property contract's "1".
                    ExternalID = "23",
                    ArtFahrzeug = eArtFahrzeug3P_VI.KFZ,
                    Beschreibung = "Volvo V70",
                    Eigentuemer = ePerson3P_VI.Kunde
                }
            };

            // The single animal entry carries only its type, a Beschreibung and Kunde as owner.
            fall.Tiere = new System.Collections.Generic.List<Tier3P_VI>()
            {
                new Tier3P_VI()
                {
                    // Beschreibung holds the animal's name here, while in the sections above it
                    // holds a description or a model.
                    ExternalID = "24",
                    Beschreibung = "Spike",
                    ArtTier = eArtTier3P_VI.Hund,
                    Eigentuemer = ePerson3P_VI.Kunde
                }
            };

            // The budget has sixteen entries, each with a label, a current amount and a retirement
            // amount. BetragHeute adds up to 5455 and BetragRuhestand to 4966. The three entries
            // with RelevantImRuhestand false (LebenshaltungskostenKinder,
            // DarlehenVerbindlichkeiten, AnsparratenKurzMittelfristig) all have BetragRuhestand 0.
            // AnsparratenAltersvorsorge also has BetragRuhestand 0 yet stays flagged true, so the
            // flag and the amount are set independently.
            fall.Haushaltsausgaben = new Haushaltsausgaben3P_VI()
            {
                AnsparratenAltersvorsorge = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Fond", BetragHeute = 100, BetragRuhestand = 0, RelevantImRuhestand = true },
                Hobbys = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Hobbys", BetragHeute = 100, BetragRuhestand = 200, RelevantImRuhestand = true },
                Wohnen = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Miete", BetragHeute = 555, BetragRuhestand = 666, RelevantImRuhestand = true },
                Urlaub = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Urlaub", BetragHeute = 1000, BetragRuhestand = 1500, RelevantImRuhestand = true },
                Konsum = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Konsum", BetragHeute = 300, BetragRuhestand = 300, RelevantImRuhestand = true },
                SonstigeAusgaben = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Sonstiges", BetragHeute = 200, BetragRuhestand = 200, RelevantImRuhestand = true },
                Sachversicherungen = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Sachversicherungen", BetragHeute = 300, BetragRuhestand = 300, RelevantImRuhestand = true },
                Personenversicherungen = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Personenversicherungen", BetragHeute = 300, BetragRuhestand = 300, RelevantImRuhestand = true },
                Nebenkosten = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Nebenkosten", BetragHeute = 200, BetragRuhestand = 200, RelevantImRuhestand = true },
                LebenshaltungskostenKinder = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Lebenshaltungskosten Kinder", BetragHeute = 300, BetragRuhestand = 0, RelevantImRuhestand = false },
                LebenshaltungskostenSelbst = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Lebenshaltungskosten Selbst", BetragHeute = 200, BetragRuhestand = 200, RelevantImRuhestand = true },
                Mobilitaet = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Mobilitaet", BetragHeute = 200, BetragRuhestand = 200, RelevantImRuhestand = true },
                Krankenversicherungskosten = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Krankenversicherung", BetragHeute = 400, BetragRuhestand = 600, RelevantImRuhestand = true },
                DarlehenVerbindlichkeiten = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Darlehen", BetragHeute = 900, BetragRuhestand = 0, RelevantImRuhestand = false },
                BewirtschaftungskostenFremdgenutzteImmobilie = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Vermietetes Haus", BetragHeute = 300, BetragRuhestand = 300, RelevantImRuhestand = true },
                AnsparratenKurzMittelfristig = new BedarfLiquiditaetZahlung3P_VI()
                { Beschriftung = "Sparen", BetragHeute = 100, BetragRuhestand = 0, RelevantImRuhestand = false },
            };

            // The fully built case goes back to the caller, and the method keeps no reference to
            // it.
            return fall;
        }
    }
}
