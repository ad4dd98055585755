/*
 * Builds one fixed, fully populated sample case for the 3P V3 data model and hands it to the
 * caller. The method first creates the case object with its own top-level values, then assigns the
 * client, the partner and the children. After that it fills each list of contracts and assets, and
 * last the block of household expenses. Every call builds a new object graph from literals and
 * reads or changes no shared state, so a caller may change the result without affecting later
 * calls. Cross-references between entries go through the ePerson3P_V3 values Kunde, Partner, Kind1
 * and Kind2, not through object references.
 */
using Finanzplaner.Daten3P.V3;
using Finanzplaner.Daten3P.V3.Enums;
using System;

namespace Finanzplaner.Daten3P.V3.Beispiel
{
    /// <summary>
    /// Beispieldatensatz für die 3P V3 Schnittstelle auf Fallebene
    /// </summary>
    public sealed partial class BeispielFall3P_V3
    {
        /// <summary>
        /// Setzt die Daten des Beispielfalles 2a
        /// </summary>
        /// <returns>Fall mit Daten</returns>
        public Fall3P_V3 SetzeBeispiel2a()
        {
            // The case object is created with only its own top-level values; every nested part is
            // assigned afterwards as a separate property set on the same instance. The DateTime
            // constructor used here gives midnight with DateTimeKind.Unspecified. The leading
            // zeros in the month and day literals are ordinary decimal integers in C#, not octal.
            // ExternalID is a string, and across the whole graph every ExternalID value is
            // different, from "1" up to "4721" and including "7A", "7b" and "7c".
            Fall3P_V3 fall = new Fall3P_V3
            {
                ExternalID = "4711",

                Familienstand = eFamilienstand3P_V3.verheiratet,
                Hochzeitsdatum = new DateTime(2016, 06, 02)
            };

            // The client is an Erwachsener3P_V3 with personal data, contact data, additional
            // details, salary, health insurance and the net income block. It uses the same type as
            // the partner assigned below but is filled more fully: only this record sets Titel and
            // Namenszusatz. The state is set twice, once on the person and once on the nested
            // address, and both hold the same enum value. In the salary block the two VWL shares
            // add up to 40.00 (26.59 + 13.41). The health insurance sets both GKV_Beitragssatz
            // (14.60) and GKV_Zusatzbeitrag (1.30).
            fall.Kunde = new Erwachsener3P_V3
            {
                ExternalID = "4712",

                Anrede = eAnrede3P_V3.Herr,
                Vorname = "Hugo",
                Nachname = "Summers",
                Titel = "Dr.",
                Namenszusatz = "Von Testhausen",
                Geburtsdatum = new DateTime(2000, 2, 2),

                Berufsgruppe = eBerufsgruppe3P_V3.Angestellter,
                Kirchensteuerpflichtig = true,
                Bundesland = eBundesland3P_V3.NordrheinWestfalen,

                Kontaktdaten = new Kontaktdaten3P_V3
                {
                    Anschrift = new Anschrift3P_V3
                    {
                        Strasse = "Testweg",
                        Hausnummer = "23b",
                        PLZ = "12345",
                        Ort = "Musterstadt",
                        Bundesland = eBundesland3P_V3.NordrheinWestfalen
                    },

                    TelefonPrivat = "12345-12345",
                    TelefonGeschaeftlich = "12345-12346",
                    Mobil = "12345-12347",
                    EMailPrivat = "hugo@example.com",
                    EMailGeschaeftlich = "firma@example.com",
                },
                Zusatzangaben = new Zusatzangaben3P_V3
                {
                    Steuernummer = "12345678",

                    Berufsangaben = new Berufsangaben3P_V3
                    {
                        AusgeuebterBeruf = "Maler"
                    },

                    Bankverbindung = new Bankverbindung3P_V3
                    {
                        IBAN = "DE08 700 9 01 00 1 234 5678 90",
                        BIC = "GENODEF1M04",
                        Institut = "Hausbank München",
                        Inhaber = "Hugo Summers"
                    }

                },
                Gehaltsangaben = new Gehaltsangaben3P_V3
                {

                    Bruttogehalt = 4000.00,
                    VWL_AN_Anteil = 26.59,
                    VWL_AG_Anteil = 13.41,
                    GeldwerterVorteil = 500.00,
                    FreiHinzurechnungsBetrag = 200.00,
                    Steuerklasse = eSteuerklasse3P_V3.Drei
                }
                ,
                Krankenversicherung = new KV3P_V3
                {
                    Versicherungstyp = eKrankenversicherung3P_V3.Pflicht,
                    GKV_Beitragssatz = 14.60,
                    GKV_Zusatzbeitrag = 1.30,
                    Beschreibung = "Techniker Krankenkasse",
                }
                ,
                NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P_V3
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

            // The partner is built with the same shape as the client but with its own values. It
            // shares the client's street address as data only, since the Anschrift3P_V3 is a
            // separate instance, so changing one address leaves the other unchanged. Its health
            // insurance sets GKV_Zusatzbeitrag but assigns no GKV_Beitragssatz, so that property
            // keeps the type's default. In the net income block every field is written out, and
            // most of them are zero. The two non-zero values are the earned income of 1200.00 and
            // the business-related asset income of 200.00.
            fall.Partner = new Erwachsener3P_V3
            {
                ExternalID = "4713",

                Anrede = eAnrede3P_V3.Frau,
                Vorname = "Buffy",
                Nachname = "Summers",
                Geburtsdatum = new DateTime(2001, 3, 2),

                Berufsgruppe = eBerufsgruppe3P_V3.AngestellterOeffentlichenDienst,
                Kirchensteuerpflichtig = true,
                Bundesland = eBundesland3P_V3.NordrheinWestfalen,


                Kontaktdaten = new Kontaktdaten3P_V3
                {
                    Anschrift = new Anschrift3P_V3
                    {
                        Strasse = "Testweg",
                        Hausnummer = "23b",
                        PLZ = "12345",
                        Ort = "Musterstadt",
                        Bundesland = eBundesland3P_V3.NordrheinWestfalen
                    },

                    TelefonPrivat = "12345-12345",
                    TelefonGeschaeftlich = "12345-12346",
                    Mobil = "12345-12348",
                    EMailPrivat = "buffy@example.com",
                    EMailGeschaeftlich = "firma@example2.com",
                },
                Zusatzangaben = new Zusatzangaben3P_V3
                {
                    Steuernummer = "12345679",

                    Berufsangaben = new Berufsangaben3P_V3
                    {
                        AusgeuebterBeruf = "Sachbearbeiterin"
                    },

                    Bankverbindung = new Bankverbindung3P_V3
                    {
                        IBAN = "DE29 1001 0010 0987 6543 21",
                        BIC = "PBNKDEFFXXX",
                        Institut = "Postbank",
                        Inhaber = "Buffy Summers"
                    }
                },
                Gehaltsangaben = new Gehaltsangaben3P_V3
                {
                    Bruttogehalt = 1500.00,
                    VWL_AN_Anteil = 26.59,
                    VWL_AG_Anteil = 13.41,
                    GeldwerterVorteil = 200,
                    FreiHinzurechnungsBetrag = 0,
                    Steuerklasse = eSteuerklasse3P_V3.Fuenf,
                },

                Krankenversicherung = new KV3P_V3
                {
                    Versicherungstyp = eKrankenversicherung3P_V3.Pflicht,
                    GKV_Zusatzbeitrag = 1.30,
                    Beschreibung = "Techniker Krankenkasse"
                },
                NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P_V3
                {
                    Nettoerwerbseinkommen = 1200.00,
                    Nettorenteneinkommen = 0.00,
                    Nettovermoegenseinkommen = 0,
                    NettoeinkommenVermietungVerpachtung = 0,
                    NettoeinkommenVermietungVerpachtungImRuhestand = 0,
                    NettovermoegenseinkommenBetrieb = 200.00,
                    NettovermoegenseinkommenBetriebWegfall = 0,
                    NettovermoegenseinkommenSonstige = 0,
                    SonstigeNettoeinkommen = 0,
                    ZugesagteDispositionskredite = 0,
                    InanspruchgenommeneDispositionskredite = 0,
                    Buergschaft = 0,
                }
            };

            // Exactly two children are added, both with family co-insurance as their only health
            // insurance detail. The person lists later in this method refer to Kind1 and Kind2,
            // which are the two enum values that line up with the two entries here. Adding or
            // removing a child without also changing those references would leave those lists
            // pointing at a child who is not in the case.
            fall.Kinder = new System.Collections.Generic.List<Kind3P_V3>
            {
                new Kind3P_V3
                {
                    // A child record holds only its identifier, name, birth date, sex and health
                    // insurance type. It has no contact, salary or address data, because Kind3P_V3
                    // is assigned none of the properties that the adult records use.
                    ExternalID = "4716",

                    Vorname = "Hermine",
                    Nachname = "Summers",

                    Geburtsdatum = new DateTime(2018, 4, 4),
                    Geschlecht = eGeschlecht3P_V3.Weiblich,
                    Krankenversicherung = new KV3P_V3
                    {
                        Versicherungstyp = eKrankenversicherung3P_V3.FamilienMitversicherung
                    }
                },
                new Kind3P_V3
                {
                    ExternalID = "4717",

                    Vorname = "Max",
                    Nachname = "Summers",

                    Geburtsdatum = new DateTime(2020, 4, 4),
                    Geschlecht = eGeschlecht3P_V3.Maennlich,
                    Krankenversicherung = new KV3P_V3
                    {
                        Versicherungstyp = eKrankenversicherung3P_V3.FamilienMitversicherung
                    }
                }
            };

            // Six property and liability contracts are added in this order: private liability,
            // motor, building, household contents, accident and legal expenses. The ExternalIDs
            // appear as "1", "2", "3", "4", "8" and "5", so list position and ID do not follow
            // each other. Each entry fills only the benefit object that matches its line of
            // insurance. Every other Leistungen property is left unassigned.
            fall.Sachversicherungen = new System.Collections.Generic.List<Sachversicherung3P_V3>
            {
                new Sachversicherung3P_V3
                {
                    // Only the private liability and the legal expenses contracts assign
                    // VersichertePersonen, both with all four persons. Only the legal expenses
                    // contract also names a Versicherungsnehmer. The motor contract uses the
                    // detailed cover-sum variant with three separate sums (10,000,000 / 10,000,000
                    // / 5,000,000). The liability contract uses the flat variant with a single sum
                    // of 3,000,000. The household contents area of 200 equals the two flats' 100
                    // each in the properties further down. The accident contract's waiting time of
                    // 43 matches the first sickness-benefit waiting time in the private health
                    // contract below.
                    VersichertePersonen = new System.Collections.Generic.List<ePerson3P_V3>
                    { ePerson3P_V3.Kunde, ePerson3P_V3.Partner, ePerson3P_V3.Kind1, ePerson3P_V3.Kind2},
                    Versicherungssparte = eSachversicherung3P_V3.PrivatHaftpflicht,
                    Beitrag = 100,
                    ExternalID = "1",
                    Gesellschaft = "Allianz",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "PH-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    LeistungenHaftpflicht = new LeistungenHaftpflicht3P_V3
                    {
                        DeckungssummeArt = eDeckungssummeArt3P_V3.pauschal,
                        DeckungssummePauschal = 3000000,
                        Kaskoversicherung = eKaskoversicherung3P_V3.Teilkasko
                    }
                },
                new Sachversicherung3P_V3
                {
                    Versicherungssparte = eSachversicherung3P_V3.KFZ,
                    Beitrag = 390,
                    ExternalID = "2",
                    Gesellschaft = "HUk Coburg",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "00001",
                    Zahlweise = eZahlweise3P_V3.halbjaehrlich,
                    LeistungenHaftpflicht = new LeistungenHaftpflicht3P_V3
                    {
                        DeckungssummeArt = eDeckungssummeArt3P_V3.detailliert,
                        DeckungssummePersonenschaeden = 10000000,
                        DeckungssummeSachschaeden = 10000000,
                        DeckungssummeVermoegensschaeden = 5000000,
                        Kaskoversicherung = eKaskoversicherung3P_V3.Vollkasko
                    }
                },
                new Sachversicherung3P_V3
                {
                    Versicherungssparte = eSachversicherung3P_V3.Wohngebaeudeversicherung,
                    Beitrag = 670,
                    ExternalID = "3",
                    Gesellschaft = "Allianz",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "rt35 / jdfgj",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    LeistungenWohngebaeude = new LeistungenWohngebaeude3P_V3
                    {
                        Versicherungssumme = 400000,
                        GleitenderNeuwert = true,
                        Unterversicherungsverzicht = false
                    }
                },
                new Sachversicherung3P_V3
                {

                    Versicherungssparte = eSachversicherung3P_V3.Hausrat,
                    Beitrag = 123,
                    ExternalID = "4",
                    Gesellschaft = "Allianz",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "HR-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    LeistungenHausrat = new LeistungenHausrat3P_V3
                    {
                        Wohnflaeche = 200,
                        Versicherungssumme = 130000
                    }
                },
                new Sachversicherung3P_V3
                {
                    Versicherungssparte = eSachversicherung3P_V3.Unfallversicherung,
                    Beitrag = 98.88,
                    ExternalID = "8",
                    Gesellschaft = "Europa",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "UV-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    LeistungenUnfall = new LeistungenUnfall3P_V3
                    {
                        Invaliditaetsgrundsumme = 100000,
                        Progression = eUnfallProgression3P_V3.Variante225,
                        UnfallRente = 500,
                        Krankengeld = 20,
                        KrankengeldKarenzzeit = 43,
                        Todesfallleistung = 25000
                    }
                },
                new Sachversicherung3P_V3
                {
                    Versicherungssparte = eSachversicherung3P_V3.Rechtsschutzversicherung,
                    Beitrag = 450,
                    ExternalID = "5",
                    Gesellschaft = "Advocard",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "RS-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    VersichertePersonen = new System.Collections.Generic.List<ePerson3P_V3>
                    { ePerson3P_V3.Kunde, ePerson3P_V3.Partner, ePerson3P_V3.Kind1, ePerson3P_V3.Kind2},
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    LeistungenRechtsschutz = new LeistungenRechtsschutz3P_V3 {
                        Deckungssumme = 20000,
                        DeckungssummeArt = eDeckungssummeArt3P_V3.pauschal,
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

            // Eight personal insurance contracts are added. The list holds two separate
            // long-term-care daily allowance contracts, "7" and "7c", with the same premium of
            // 47.78 and the same benefit tables, told apart by ExternalID and contract number. The
            // private health contract "7A" carries a care benefit block as well as its health
            // benefits. The contract "7b" is the only one here that assigns no
            // Versicherungsbeginn. Like the property contracts, each entry fills only the benefit
            // objects that fit its line of insurance.
            fall.Personenversicherungen = new System.Collections.Generic.List<Personenversicherung3P_V3>()
            {
                new Personenversicherung3P_V3
                {
                    // The disability contract gives both its benefit period and its policy term as
                    // Dauer3P_V3 values that set only Jahre (65 and 63), leaving Monate
                    // unassigned. Benefits start from care grade 3. The guaranteed pension of 500
                    // and the bonus pension of 1000 are kept in two separate properties.
                    // SteigerungImLeistungsfall is the plain double 1.23, with no unit stated in
                    // this code. The same block of benefit values, with different amounts and
                    // durations, appears again inside the direct insurance under the pension
                    // contracts.
                    Versicherungssparte = ePersonenversicherung3P_V3.Berufsunfaehigkeit,
                    Gesellschaft = "Stuttgarter Versicherung",
                    ExternalID = "6",
                    Vertragsnummer = "BU-120-100001",
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 78.77,
                    LeistungenEUBU = new LeistungenEUBU3P_V3
                    {
                        AbstrakterVerweisungsverzicht = true,
                        BeitragsbefreiungImLeistungsfall = true,
                        Dienstunfaehigkeitsklausel = true,
                        LeistungAbPflegeGrad = ePflegegrad3P_V3.PflegeGrad3,
                        LeistungBeiBerufsunfall = true,
                        LeistungBeiDU = true,
                        LeistungBeiFreizeitunfall = true,
                        Leistungsdauer = new Dauer3P_V3
                        {
                            Jahre = 65
                        },
                        RenteGarantiert = 500,
                        RenteUeberschuss = 1000,
                        SteigerungImLeistungsfall = 1.23,
                        Versicherungsdauer = new Dauer3P_V3
                        {
                            Jahre = 63
                        }
                    }
                },
                new Personenversicherung3P_V3
                {
                    Versicherungssparte = ePersonenversicherung3P_V3.Pflegetagegeldversicherung,
                    Beitrag = 47.78,
                    ExternalID = "7",
                    Gesellschaft = "Arag",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "PT-120-100001",
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    LeistungenPflege = new LeistungenPflege3P_V3
                    {
                        Stationaer = new LeistungenPflegeDetails3P_V3
                        {
                            BetragPG5 = 2700.00,
                            BetragPG4 = 2700.00,
                            BetragPG3 = 2000.00,
                            BetragPG2 = 1500.00,
                            BetragPG1 = 0.00
                        },
                        AmbulantPflegedienst = new LeistungenPflegeDetails3P_V3
                        {
                            BetragPG5 = 2700.00,
                            BetragPG4 = 2700.00,
                            BetragPG3 = 2000.00,
                            BetragPG2 = 1500.00,
                            BetragPG1 = 0.00
                        }
                    }
                },
                new Personenversicherung3P_V3
                {
                    Versicherungssparte = ePersonenversicherung3P_V3.RisikoLebensversicherung,
                    Beitrag = 45,
                    ExternalID = "9",
                    Gesellschaft = "Hannoversche",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "RL-120-100001",
                    Zahlweise = eZahlweise3P_V3.quartalsweise,
                    LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_V3
                    {
                        TodesfallleistungGarantiert = 75000,
                        TodesfallleistungUeberschuss = 125000
                    }
                },
                new Personenversicherung3P_V3
                {
                    Versicherungssparte = ePersonenversicherung3P_V3.KrankenversicherungPrivat,
                    Beitrag = 47.78,
                    ExternalID = "7A",
                    Gesellschaft = "LVM",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "PK-120-100001",
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    LeistungenKV = new LeistungenKV3P_V3
                    {
                        Krankengeld1 = 50,
                        Krankengeld1Karenzzeit = 43,
                        Krankengeld2 = 20,
                        Krankengeld2Karenzzeit = 100,
                        StationaereLeistungen = true,
                        StationaerZusatz = eKVStationaerZusatz3P_V3.EinOderZweiBettZimmer,
                        Zahnzusatzversicherung = true,
                        Heilpraktiker = true,
                        ChefarztBehandlung = true,
                        Sehhilfen = true,
                    },
                    LeistungenPflege = new LeistungenPflege3P_V3
                    {
                        Stationaer = new LeistungenPflegeDetails3P_V3
                        {
                            BetragPG5 = 3000.00,
                            BetragPG4 = 2700.00,
                            BetragPG3 = 2000.00,
                            BetragPG2 = 1500.00,
                            BetragPG1 = 0.00
                        },
                        AmbulantPflegedienst = new LeistungenPflegeDetails3P_V3
                        {
                            BetragPG5 = 3000.00,
                            BetragPG4 = 2700.00,
                            BetragPG3 = 2000.00,
                            BetragPG2 = 1500.00,
                            BetragPG1 = 0.00
                        }
                    }
                },
                new Personenversicherung3P_V3
                {
                    Versicherungssparte = ePersonenversicherung3P_V3.DreadDisease,
                    Beitrag = 55,
                    ExternalID = "7b",
                    Gesellschaft = "Nürnberger",
                    Vertragsnummer = "0815 234876234",
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    LeistungenDD = new LeistungenDD3P_V3
                    {
                        Versicherungssumme = 100000,
                        TodesfallleistungGarantiert = 50000,
                        TodesfallleistungUeberschuss = 75000
                    }
                },
                new Personenversicherung3P_V3
                {
                    Versicherungssparte = ePersonenversicherung3P_V3.Grundfaehigkeit,
                    Beitrag = 50,
                    ExternalID = "4714",
                    Gesellschaft = "Allianz",
                    Versicherungsbeginn = new DateTime(2020, 5, 5),
                    Vertragsnummer = "GF-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    LeistungenGrundfaehigkeit = new LeistungenGrundfaehigkeit3P_V3
                    {
                        Rente = 1500
                    }
                },
                new Personenversicherung3P_V3
                {
                    Versicherungssparte = ePersonenversicherung3P_V3.KinderInvaliditaet,
                    Beitrag = 60,
                    ExternalID = "4715",
                    Gesellschaft = "LVM",
                    Versicherungsbeginn = new DateTime(2020, 6, 6),
                    Vertragsnummer = "KI-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    LeistungenInvaliditaet = new LeistungenInvaliditaet3P_V3
                    {
                        Rente = 1600
                    }
                },
                new Personenversicherung3P_V3
                {
                    Versicherungssparte = ePersonenversicherung3P_V3.Pflegetagegeldversicherung,
                    Beitrag = 47.78,
                    ExternalID = "7c",
                    Gesellschaft = "Arag",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Vertragsnummer = "PT-120-100002",
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    LeistungenPflege = new LeistungenPflege3P_V3
                    {
                        Stationaer = new LeistungenPflegeDetails3P_V3
                        {
                            BetragPG5 = 2700.00,
                            BetragPG4 = 2700.00,
                            BetragPG3 = 2000.00,
                            BetragPG2 = 1500.00,
                            BetragPG1 = 0.00
                        },
                        AmbulantPflegedienst = new LeistungenPflegeDetails3P_V3
                        {
                            BetragPG5 = 2700.00,
                            BetragPG4 = 2700.00,
                            BetragPG3 = 2000.00,
                            BetragPG2 = 1500.00,
                            BetragPG1 = 0.00
                        }
                    }
                }
            };

            // Three investments are added with identical money values: a deposit of 100 paid
            // yearly, a current value of 10000, and maturity values of 20000, with 22000 and 18000
            // as the two alternatives. They differ only in the type of investment, their
            // ExternalID and, for the building savings contract, an added benefit block with a
            // savings sum of 20000. All three list only the client as account holder.
            fall.Geldanlagen = new System.Collections.Generic.List<Geldanlage3P_V3>()
            {
                new Geldanlage3P_V3
                {
                    // Each investment gives three maturity values next to each other. The two
                    // alternatives here lie on either side of the main value, 2000 above and 2000
                    // below 20000. Wertangabe is set to the estimated variant, and the same return
                    // class is used for all three entries.
                    ExternalID = "10",

                    ArtDerGeldanlage = eGeldanlage3P_V3.Aktien,
                    Kontoinhaber = new System.Collections.Generic.List<ePerson3P_V3>
                    { ePerson3P_V3.Kunde},
                    Institut = "On Vista",
                    Einzahlung = 100,
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Wertangabe = eWertangabe3P_V3.geschaetzt,
                    AktuellerWert = 10000,
                    WertZumAblauf = 20000,
                    WertZumAblaufAlternative1 = 22000,
                    WertZumAblaufAlternative2 = 18000,
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse2
                },
                new Geldanlage3P_V3
                {
                    ExternalID = "11",

                    ArtDerGeldanlage = eGeldanlage3P_V3.Festgeld,
                    Kontoinhaber = new System.Collections.Generic.List<ePerson3P_V3>
                    { ePerson3P_V3.Kunde},
                    Institut = "On Vista",
                    Einzahlung = 100,
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Wertangabe = eWertangabe3P_V3.geschaetzt,
                    AktuellerWert = 10000,
                    WertZumAblauf = 20000,
                    WertZumAblaufAlternative1 = 22000,
                    WertZumAblaufAlternative2 = 18000,
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse2
                },
                new Geldanlage3P_V3
                {
                    ExternalID = "12",

                    ArtDerGeldanlage = eGeldanlage3P_V3.Bausparvertrag,
                    Kontoinhaber = new System.Collections.Generic.List<ePerson3P_V3>
                    { ePerson3P_V3.Kunde},
                    Institut = "On Vista",
                    Einzahlung = 100,
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Wertangabe = eWertangabe3P_V3.geschaetzt,
                    AktuellerWert = 10000,
                    WertZumAblauf = 20000,
                    WertZumAblaufAlternative1 = 22000,
                    WertZumAblaufAlternative2 = 18000,
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse2,
                    LeistungenBausparvertrag = new LeistungenBausparvertrag3P_V3
                    {
                        Bausparsumme = 20000
                    }
                }
            };

            // Two statutory or professional pension entries are added, both assigned to the
            // client. The first has no Zahlweise, Beitrag or Versicherungsbeginn. The second sets
            // all three, with a monthly contribution of 1000. In both entries the two projections
            // rise above the base pension: 1000, 1200 and 1450 in the first, and 2000, 2500 and
            // 3000 in the second. Disability and reduced-earning-capacity pensions are set equal
            // to the base pension in each entry.
            fall.GesetzlicheAltersvorsorgen = new System.Collections.Generic.List<GesetzlicheAltersvorsorge3P_V3>
            {
                new GesetzlicheAltersvorsorge3P_V3
                {
                    // The person this entry belongs to is set through Zuordnung with a single
                    // ePerson3P_V3 value. Contracts and investments use person lists instead, so
                    // this single value is a different pattern from the lists elsewhere in the
                    // case. Rentenbeginn is a DateTime with no time part, and Traeger and
                    // Vertragsnummer are free text.
                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_V3.GesetzlicheAltersrente,
                    ExternalID = "13",

                    Altersrente = 1000,
                    AltersrenteHochrechnung1 = 1200,
                    AltersrenteHochrechnung2 = 1450,
                    Berufsunfaehigkeitsrente = 1000,
                    Erwerbsminderungsrente = 1000,
                    Rentenbeginn = new DateTime(2040, 2, 1),
                    Traeger = "Deutsche Rentenversicherung",
                    Vertragsnummer = "121212",
                    Wertangabe = eWertangabe3P_V3.geschaetzt,
                    Zuordnung = ePerson3P_V3.Kunde
                },
                new GesetzlicheAltersvorsorge3P_V3
                {
                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_V3.BerufsstaendigeVersorgung,
                    ExternalID = "14",
                    Zahlweise = eZahlweise3P_V3.monatlich,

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
                    Wertangabe = eWertangabe3P_V3.geschaetzt,
                    Zuordnung = ePerson3P_V3.Kunde
                }
            };

            // Four private pension contracts are added. The second belongs to the partner, who is
            // both policyholder and only insured person, and it sets no AuszahlungAb,
            // AuszahlungBis or projections. The third names the client as policyholder but insures
            // the two children, and it carries both survivor benefits and a full disability
            // benefit block. The fourth is paid yearly with a contribution of 1000 and carries
            // only survivor benefits. The first, third and fourth share the same payout window.
            fall.Altersvorsorgen = new System.Collections.Generic.List<Altersvorsorge3P_V3>
            {
                new Altersvorsorge3P_V3
                {
                    // The first pension contract sets Rente (700) and only the first projection
                    // (1000), leaving RenteHochrechnung2 unassigned. Its Wertangabe uses the
                    // contract value variant rather than an estimate, the same as the other three
                    // entries in this list. The client is both policyholder and the only insured
                    // person.
                    ArtDerAltersvorsorge = eAltersvorsorge3P_V3.BasisRente,
                    ExternalID = "15",

                    Zahlweise = eZahlweise3P_V3.monatlich,
                    AuszahlungAb = new DateTime(2030, 2, 1),
                    AuszahlungBis = new DateTime(2050, 1, 1),
                    Beitrag = 200,
                    Gesellschaft = "Allianz",
                    Rente = 700,
                    RenteHochrechnung1 = 1000,
                    VersichertePersonen = new System.Collections.Generic.List<ePerson3P_V3>
                    {ePerson3P_V3.Kunde},
                    Versicherungsbeginn = new DateTime(2020, 1, 1),
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    Vertragsnummer = "BR-120-100001",
                    Wertangabe = eWertangabe3P_V3.Vertrag
                },
                new Altersvorsorge3P_V3
                {
                    ArtDerAltersvorsorge = eAltersvorsorge3P_V3.RiesterRentePrivat,
                    ExternalID = "16",

                    Zahlweise = eZahlweise3P_V3.monatlich,
                    Beitrag = 175,
                    Gesellschaft = "Allianz",
                    Rente = 500,
                    Versicherungsnehmer = ePerson3P_V3.Partner,
                    VersichertePersonen = new System.Collections.Generic.List<ePerson3P_V3>
                    {ePerson3P_V3.Partner},
                    Versicherungsbeginn = new DateTime(2016, 1, 1),
                    Vertragsnummer = "RR-120-100001",
                    Wertangabe = eWertangabe3P_V3.Vertrag
                },
                new Altersvorsorge3P_V3
                {
                    ArtDerAltersvorsorge = eAltersvorsorge3P_V3.DirektversicherungNach363,
                    ExternalID = "17",

                    Zahlweise = eZahlweise3P_V3.monatlich,
                    AuszahlungAb = new DateTime(2030, 2, 1),
                    AuszahlungBis = new DateTime(2050, 1, 1),
                    Beitrag = 200,
                    Gesellschaft = "Allianz",
                    LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_V3
                    {
                        TodesfallleistungGarantiert = 100000,
                        TodesfallleistungUeberschuss = 150000
                    },
                    LeistungenEUBU = new LeistungenEUBU3P_V3
                    {
                        AbstrakterVerweisungsverzicht = true,
                        BeitragsbefreiungImLeistungsfall = true,
                        Dienstunfaehigkeitsklausel = true,
                        LeistungAbPflegeGrad = ePflegegrad3P_V3.PflegeGrad3,
                        LeistungBeiBerufsunfall = true,
                        LeistungBeiDU = true,
                        LeistungBeiFreizeitunfall = true,
                        Leistungsdauer = new Dauer3P_V3
                        {
                            Jahre = 20,
                            Monate = 10
                        },
                        RenteGarantiert = 1000,
                        RenteUeberschuss = 1200,
                        SteigerungImLeistungsfall = 1.23,
                        Versicherungsdauer = new Dauer3P_V3
                        {
                            Jahre = 20,
                            Monate = 10
                        }
                    },
                    Rente = 1000,
                    RenteHochrechnung1 = 1000,
                    RenteHochrechnung2 = 1000,
                    VersichertePersonen = new System.Collections.Generic.List<ePerson3P_V3>
                    { ePerson3P_V3.Kind1, ePerson3P_V3.Kind2},
                    Versicherungsbeginn = new DateTime(2020, 1, 1),
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    Vertragsnummer = "DV-120-100001",
                    Wertangabe = eWertangabe3P_V3.Vertrag
                },
                new Altersvorsorge3P_V3
                {
                    ArtDerAltersvorsorge = eAltersvorsorge3P_V3.LebensversicherungKapitalgebunden,
                    ExternalID = "18",

                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    AuszahlungAb = new DateTime(2030, 2, 1),
                    AuszahlungBis = new DateTime(2050, 1, 1),
                    Beitrag = 1000,
                    Gesellschaft = "Allianz",
                    LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_V3
                    {
                        TodesfallleistungGarantiert = 100000,
                        TodesfallleistungUeberschuss = 100000
                    },
                    Rente = 1000,
                    RenteHochrechnung1 = 1000,
                    RenteHochrechnung2 = 1000,
                    VersichertePersonen = new System.Collections.Generic.List<ePerson3P_V3>
                    { ePerson3P_V3.Kunde},
                    Versicherungsbeginn = new DateTime(2020, 1, 1),
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    Vertragsnummer = "KL-120-100001",
                    Wertangabe = eWertangabe3P_V3.Vertrag
                }
            };

            // A single participation is added, owned jointly by the client and the partner through
            // a two-entry owner list. It is paid monthly at 300, has an estimated current value of
            // 10000, and uses a return class different from the one chosen for the investments
            // above.
            fall.Beteiligungen = new System.Collections.Generic.List<Beteiligung3P_V3>
            {
                new Beteiligung3P_V3
                {
                    // Unlike the investments, this entry sets no maturity values. Its owner list
                    // is named Eigentuemer rather than Kontoinhaber.
                    ExternalID = "19",

                    ArtderBeteiligung = eBeteiligung3P_V3.Immobilienbeteiligung,
                    Eigentuemer = new System.Collections.Generic.List<ePerson3P_V3>
                    {ePerson3P_V3.Kunde, ePerson3P_V3.Partner},
                    Einzahlung = 300,
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    Wertangabe = eWertangabe3P_V3.geschaetzt,
                    AktuellerWert = 10000,
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse1
                }
            };

            // Two loans are added. The first is fully described with start date, amount, interest,
            // repayment mode, current remaining debt with its reference date, payment frequency,
            // first instalment and instalment amount. The second, held by the partner, sets only
            // the lender, remaining debt, loan number, instalment and interest, plus its type, and
            // leaves the rest unassigned. Together the two instalments come to 1000 (800 + 200).
            fall.Darlehen = new System.Collections.Generic.List<Darlehen3P_V3>
            {
                new Darlehen3P_V3
                {
                    // The borrowers are given as a list of ePerson3P_V3 values, the same pattern
                    // used for owners and insured persons. The first loan's numbers follow each
                    // other: of the 400000 borrowed, 200000 is still owed, at 1.99 interest with a
                    // monthly instalment of 800 under initial-repayment terms.
                    Darlehensnehmer = new System.Collections.Generic.List<ePerson3P_V3>
                    { ePerson3P_V3.Kunde},
                    ArtDesDarlehens = eDarlehenTyp3P_V3.ImmobilienDarlehen,
                    ExternalID = "4718",

                    Darlehensbeginn = new DateTime(2010, 1, 1),
                    Darlehensbetrag = 400000,
                    SollZinssatz = 1.99,
                    ArtDerRueckzahlung = eVorgabeRueckzahlung3P_V3.AnfaenglicheTilgung,
                    AktuelleRestschuld = 200000,
                    RestschuldDatum = new DateTime(2023, 1, 1),
                    ZahlungsweiseAnnuitaet = eZahlweise3P_V3.monatlich,
                    ErsteRatenzahlung = new DateTime(2011, 1, 1),
                    Annuitaet = 800,
                    Darlehensgeber = "AXA",
                    Darlehensnummer = "0815 / 4711",
                },
                new Darlehen3P_V3
                {
                    Darlehensnehmer = new System.Collections.Generic.List<ePerson3P_V3>
                    { ePerson3P_V3.Partner},
                    ExternalID = "4719",

                    Darlehensgeber = "Sparkasse",
                    AktuelleRestschuld = 5000,
                    Darlehensnummer = "122376",
                    Annuitaet = 200,
                    SollZinssatz = 4.99,
                    ArtDesDarlehens = eDarlehenTyp3P_V3.Konsumentenkredit
                }
            };

            // Two properties are added. The first is owned and the second is rented, and both use
            // the same street address through separate Anschrift3P_V3 instances. The rented one
            // has Mietausgaben of 555, the same amount as the current housing item in the
            // household expenses below. Both have Nebenkosten of 200, which matches the
            // ancillary-costs expense item. Each property holds exactly one flat.
            fall.Immobilien = new System.Collections.Generic.List<Immobilie3P_V3>
            {
                new Immobilie3P_V3
                {
                    // The owned property has a market value and a building value of 400000 each,
                    // is used entirely by the owners (AnteilEigennutzung 100), and has no rental
                    // income or rent expense. Both client and partner appear in EigentuemerMieter.
                    // The same list name is used for the rented property, where it lists the
                    // tenants.
                    ExternalID = "20",
                    Eigentumsverhaeltnis = eEigentumsverhaeltnis3P_V3.Eigentum,
                    Anschrift = new Anschrift3P_V3
                    {
                        Strasse = "Ahornweg",
                        Hausnummer = "1",
                        PLZ = "54321",
                        Ort = "Beispielstadt",
                        Bundesland = eBundesland3P_V3.NordrheinWestfalen
                    },
                    AnteilEigennutzung = 100,
                    Baujahr = 2000,
                    EigentuemerMieter = new System.Collections.Generic.List<ePerson3P_V3>
                    { ePerson3P_V3.Kunde, ePerson3P_V3.Partner},
                    ImmobilieImRuhestandEntschuldet = true,
                    JahrDerLetztenSanierung = 2020,
                    Mietausgaben = 0,
                    Mieteinnahmen = 0,
                    Nebenkosten = 200,
                    Objektart = eImmobilieObjektart3P_V3.Einfamilienhaus,
                    Oeltank = eImmobilieOeltank3P_V3.keinOeltank,
                    PhotovoltaikanlageVorhanden = true,
                    Verkehrswert = 400000,
                    WertdesGebaudes = 400000,
                    Wohnungen = new System.Collections.Generic.List<Wohnung3P_V3>
                    {
                        new Wohnung3P_V3{
                            // The flat marks its household contents value as estimated. Its new
                            // value of 65000 is lower than the 130000 insured in the household
                            // contents contract above, and lower than the 150000 given for the
                            // flat in the rented property.
                            ExternalID = "4720",
                            HausratGeschaetzt = true,
                            NeuwertDesHausrats = 65000,
                            Wohnflaeche = 100
                        }
                    }
                },
                new Immobilie3P_V3
                {
                    ExternalID = "21",

                    Eigentumsverhaeltnis = eEigentumsverhaeltnis3P_V3.Miete,
                    Anschrift = new Anschrift3P_V3
                    {
                        Strasse = "Ahornweg",
                        Hausnummer = "1",
                        PLZ = "54321",
                        Ort = "Beispielstadt",
                        Bundesland = eBundesland3P_V3.NordrheinWestfalen
                    },
                    AnteilEigennutzung = 100,
                    Baujahr = 2000,
                    EigentuemerMieter = new System.Collections.Generic.List<ePerson3P_V3>
                    { ePerson3P_V3.Kunde, ePerson3P_V3.Partner},
                    ImmobilieImRuhestandEntschuldet = true,
                    JahrDerLetztenSanierung = 2020,
                    Mietausgaben = 555,
                    Mieteinnahmen = 0,
                    Nebenkosten = 200,
                    Objektart = eImmobilieObjektart3P_V3.Eigentumswohnung,
                    Oeltank = eImmobilieOeltank3P_V3.keinOeltank,
                    PhotovoltaikanlageVorhanden = true,
                    Verkehrswert = 400000,
                    WertdesGebaudes = 400000,
                    Wohnungen = new System.Collections.Generic.List<Wohnung3P_V3>
                    {
                        new Wohnung3P_V3{
                            // This flat belongs to the rented property and repeats the first
                            // flat's area of 100, with an estimated household contents value of
                            // 150000. With two flats of 100 each, the total living area in the
                            // case is 200.
                            ExternalID = "4721",
                            HausratGeschaetzt = true,
                            NeuwertDesHausrats = 150000,
                            Wohnflaeche = 100
                        }
                    }
                }
            };

            // A single asset entry is added, owned by the partner. Its owner is one ePerson3P_V3
            // value, not a list, so a jointly owned asset could not be expressed through this
            // property as it is used here.
            fall.Vermoegenswerte = new System.Collections.Generic.List<Vermoegenswert3P_V3>
            {
                new Vermoegenswert3P_V3
                {
                    // The asset is identified by its kind from eArtVermoegenswert3P_V3 plus a
                    // free-text description. No monetary value is assigned in this entry.
                    ExternalID = "22",
                    ArtVermoegenswert = eArtVermoegenswert3P_V3.Kunst,
                    Beschreibung = "Bild von Tochter",
                    Eigentuemer = ePerson3P_V3.Partner
                }
            };

            // A single vehicle is added, owned by the client, again through a single owner value.
            // The motor contract among the property insurances is not linked to this vehicle by
            // any reference; the two connect only through their shared context within the case.
            fall.Fahrzeuge = new System.Collections.Generic.List<Fahrzeug3P_V3>
            {
                new Fahrzeug3P_V3
                {
                    // The vehicle gets only its kind, a free-text description and an owner. It has
                    // no value, registration or contract reference.
                    ExternalID = "23",
                    ArtFahrzeug = eArtFahrzeug3P_V3.KFZ,
                    Beschreibung = "Volvo V70",
                     Eigentuemer = ePerson3P_V3.Kunde
                }
            };

            // A single animal is added, owned by the client, with the same three-part shape as the
            // asset and vehicle entries: kind, description and one owner.
            fall.Tiere = new System.Collections.Generic.List<Tier3P_V3>
            {
                new Tier3P_V3
                {
                    // Beschreibung holds the animal's name as free text, and ArtTier picks the
                    // species from the enum.
                    ExternalID = "24",
                    Beschreibung = "Spike",
                    ArtTier = eArtTier3P_V3.Hund,
                    Eigentuemer = ePerson3P_V3.Kunde
                }
            };

            // The household expenses are sixteen BedarfLiquiditaetZahlung3P_V3 items, each with a
            // label, a current monthly amount, an amount for retirement and a flag. The current
            // amounts add up to 5455. The retirement amounts add up to 4966. The three items with
            // RelevantImRuhestand set to false (children's living costs, loans and short- to
            // medium-term savings) all have BetragRuhestand 0. The pension savings item also has
            // BetragRuhestand 0 but keeps the flag true, so a zero retirement amount does not by
            // itself mean the flag is false.
            fall.Haushaltsausgaben = new Haushaltsausgaben3P_V3
            {
                AnsparratenAltersvorsorge = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Fond",
                    BetragHeute = 100,
                    BetragRuhestand = 0,
                    RelevantImRuhestand = true
                },
                Hobbys = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Hobbys",
                    BetragHeute = 100,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true
                },
                Wohnen = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Miete",
                    BetragHeute = 555,
                    BetragRuhestand = 666,
                    RelevantImRuhestand = true
                },
                Urlaub = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Urlaub",
                    BetragHeute = 1000,
                    BetragRuhestand = 1500,
                    RelevantImRuhestand = true
                },
                Konsum = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Konsum",
                    BetragHeute = 300,
                    BetragRuhestand = 300,
                    RelevantImRuhestand = true
                },
                SonstigeAusgaben = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Sonstiges",
                    BetragHeute = 200,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true
                },
                Sachversicherungen = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Sachversicherungen",
                    BetragHeute = 300,
                    BetragRuhestand = 300,
                    RelevantImRuhestand = true
                },
                Personenversicherungen = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Personenversicherungen",
                    BetragHeute = 300,
                    BetragRuhestand = 300,
                    RelevantImRuhestand = true
                },
                Nebenkosten = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Nebenkosten",
                    BetragHeute = 200,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true
                },
                LebenshaltungskostenKinder = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Lebenshaltungskosten Kinder",
                    BetragHeute = 300,
                    BetragRuhestand = 0,
                    RelevantImRuhestand = false
                },
                LebenshaltungskostenSelbst = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Lebenshaltungskosten Selbst",
                    BetragHeute = 200,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true
                },
                Mobilitaet = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Mobilitaet",
                    BetragHeute = 200,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true
                },
                Krankenversicherungskosten = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Krankenversicherung",
                    BetragHeute = 400,
                    BetragRuhestand = 600,
                    RelevantImRuhestand = true
                },
                DarlehenVerbindlichkeiten = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Darlehen",
                    BetragHeute = 900,
                    BetragRuhestand = 0,
                    RelevantImRuhestand = false
                },
                BewirtschaftungskostenFremdgenutzteImmobilie = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Vermietetes Haus",
                    BetragHeute = 300,
                    BetragRuhestand = 300,
                    RelevantImRuhestand = true
                },
                AnsparratenKurzMittelfristig = new BedarfLiquiditaetZahlung3P_V3
                {
                    Beschriftung = "Sparen",
                    BetragHeute = 100,
                    BetragRuhestand = 0,
                    RelevantImRuhestand = false
                }
            };


            // The fully built case is returned without any validation. Every list and nested
            // object is a new instance created during this call, so changes the caller makes to
            // the result do not carry over into the next call.
            return fall;
        }
    }
}
