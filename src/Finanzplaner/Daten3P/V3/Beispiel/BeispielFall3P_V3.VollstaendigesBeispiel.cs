/*
 * Builds a complete sample planning case in memory and returns it as one Fall3P_V3 graph. The
 * single method first creates each part as a local variable: two adults, two children, the
 * property and person contracts, investments, statutory and private pensions, participations, a
 * loan, a property with one dwelling, other assets, a vehicle, a pet and the household budget.
 * Only the final initializer joins these locals into the case. No object is shared between two
 * parts of the graph; links between a contract and a person exist only as ePerson3P_V3 role
 * values. The method reads no instance state, so calls need no particular order.
 */
using Finanzplaner.Daten3P.V3.Enums;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Daten3P.V3.Beispiel
{
    /// <summary>
    /// Builds one fixed, fully populated sample case for data exchange version 3 of the interface.
    /// </summary>
    public sealed partial class BeispielFall3P_V3
    {
        /// <summary>
        /// Every call returns a new object graph with the same contents, apart from the prognosis
        /// date, which is taken from the current day.
        /// </summary>
        public Fall3P_V3 SetzeVollstaendigesBeispiel()
        {
            #region Erwachsener 1

            // The first adult becomes Kunde in the case. Contracts that name ePerson3P_V3.Kunde as
            // policyholder or insured person therefore refer to this object. The two VWL shares
            // add up to 13.41 + 26.59 = 40 per month. SteuerklasseIVFaktor stays null because the
            // tax class is Drei, not Vier.
            var erwachsener1 = new Erwachsener3P_V3()
            {
                ExternalID = "123456",
                EvtatiaID = "200001",
                Anrede = eAnrede3P_V3.Herr,
                Titel = "Dr.",
                Vorname = "Max",
                Nachname = "Mustermann",
                Namenszusatz = "von Musterhausen",
                Geburtsdatum = new(1990, 1, 1),
                Bundesland = eBundesland3P_V3.NordrheinWestfalen,
                Kirchensteuerpflichtig = true,
                RVBruttoVorjahr = 800,
                Gehaltsangaben = new()
                {
                    Steuerklasse = eSteuerklasse3P_V3.Drei,
                    SteuerklasseIVFaktor = null,
                    Kinderfreibetrag = eKinderfreibetragGesamt3P_V3.Freibetrag35,
                    Bruttogehalt = 4000,
                    Einkuenfte = 500,
                    AbweichendesNettogehalt = 3200,
                    VWL_AG_Anteil = 13.41,
                    VWL_AN_Anteil = 26.59,
                    GeldwerterVorteil = 500,
                    FreiHinzurechnungsBetrag = 200,
                    Sonderzahlungen = new()
                    {
                        new ()
                        {
                            // Two one-off payments are added on top of the monthly gross salary of
                            // 4000: 500 in June and 1000 in December, so 1500 a year in extra
                            // payments. Each payment is tied to a month through eMonat3P_V3.
                            Beschreibung = "Urlaubsgeld",
                            SonderzahlungMonat = eMonat3P_V3.Juni,
                            Betrag = 500
                        },
                        new()
                        {
                            Beschreibung = "Bonus",
                            SonderzahlungMonat = eMonat3P_V3.Dezember,
                            Betrag = 1000
                        }
                    }
                },
                Kontaktdaten = new()
                {
                    Anschrift = new()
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
                    EMailPrivat = "max.mustermann@example.com",
                    EMailGeschaeftlich = "firma@example.com"
                },
                Berufsgruppe = eBerufsgruppe3P_V3.Angestellter,
                Zusatzangaben = new()
                {
                    Berufsangaben = new()
                    {
                        AusgeuebterBeruf = "Unfallsachverständiger"
                    },
                    Steuernummer = "12345678",
                    Bankverbindung = new()
                    {
                        IBAN = "DE08 700 9 01 00 1 234 5678 90",
                        BIC = "GENODEF1M04",
                        Institut = "Hausbank München",
                        Inhaber = "Max Mustermann",
                    },
                    HaftungsrisikoAusTaetigkeitUndEhrenamt = new()
                    {
                        AngestellterMitBesonderenAufgaben = false,
                        OrganEinerJuristichenPerson = false,
                        OeffentlicherDienstBeamter = false,
                        SyndikusanwaltAngestellterArzt = false,
                        Ehrenamt = true
                    },
                    JagdAusuebung = true,
                    AuslandsaufenthaltAusgeschlossen = false
                },
                Krankenversicherung = new()
                {
                    Versicherungstyp = eKrankenversicherung3P_V3.Pflicht,
                    PKV_BeitragBasisleistungen = 50.0,
                    PKV_BeitragKomfortleistungen = 40.0,
                    PKV_BeitragPflege = 60,
                    GKV_Zusatzbeitrag = 0.7,
                    GKV_KinderlosAb23 = false,
                    Beschreibung = "Techniker Krankenkasse",
                },
                NettoeinnahmenVerbindlichkeitenDIN = new()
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
                    Buergschaft = 0
                }
            };

            #endregion

            #region Erwachsener 2

            // The second adult becomes Partner in the case. She uses tax class Fuenf alongside the
            // first adult's Drei. RVBruttoVorjahr and Sonderzahlungen are not set for her, so
            // those fields keep their defaults. The same VWL split of 13.41 + 26.59 = 40 is used
            // as for the first adult.
            var erwachsener2 = new Erwachsener3P_V3()
            {
                ExternalID = "XP100002",
                EvtatiaID= "200002",
                Anrede = eAnrede3P_V3.Frau,
                Titel = "",
                Vorname = "Mandy",
                Nachname = "Mustermann",
                Namenszusatz = "von Musterhausen",
                Geburtsdatum = new(2001, 3, 2),
                Bundesland = eBundesland3P_V3.NordrheinWestfalen,
                Kirchensteuerpflichtig = true,
                Gehaltsangaben = new()
                {
                    Steuerklasse = eSteuerklasse3P_V3.Fuenf,
                    SteuerklasseIVFaktor = null,
                    Kinderfreibetrag = eKinderfreibetragGesamt3P_V3.Freibetrag00,
                    Bruttogehalt = 1500,
                    Einkuenfte = 200,
                    AbweichendesNettogehalt = 1200,
                    VWL_AG_Anteil = 13.41,
                    VWL_AN_Anteil = 26.59,
                    GeldwerterVorteil = 200,
                    FreiHinzurechnungsBetrag = 0,
                },
                Kontaktdaten = new()
                {
                    Anschrift = new()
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
                    EMailPrivat = "mandy.mustermann@example.com",
                    EMailGeschaeftlich = "firma2@example.com"
                },
                Berufsgruppe = eBerufsgruppe3P_V3.AngestellterOeffentlichenDienst,
                Zusatzangaben = new()
                {
                    Berufsangaben = new()
                    {
                        AusgeuebterBeruf = "Sachbearbeiterin"
                    },
                    Steuernummer = "12345679",
                    Bankverbindung = new()
                    {
                        IBAN = "DE29 1001 0010 0987 6543 21",
                        BIC = "PBNKDEFFXXX",
                        Institut = "Postbank",
                        Inhaber = "Mandy Mustermann",
                    },
                    HaftungsrisikoAusTaetigkeitUndEhrenamt = new()
                    {
                        AngestellterMitBesonderenAufgaben = false,
                        OrganEinerJuristichenPerson = false,
                        OeffentlicherDienstBeamter = true,
                        SyndikusanwaltAngestellterArzt = false,
                        Ehrenamt = true
                    },
                    JagdAusuebung = false,
                    AuslandsaufenthaltAusgeschlossen = false
                },
                Krankenversicherung = new()
                {
                    Versicherungstyp = eKrankenversicherung3P_V3.Pflicht,
                    PKV_BeitragBasisleistungen = 123.45,
                    PKV_BeitragKomfortleistungen = 10,
                    PKV_BeitragPflege = 15,
                    GKV_Zusatzbeitrag = 0.7,
                    GKV_KinderlosAb23 = false,
                    Beschreibung = "Techniker Krankenkasse",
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

            #endregion

            #region Kind 1

            // The first child fills the Kind1 role, because it is listed first in Kinder when the
            // case is assembled. The family insurance type is combined with private contribution
            // amounts, so both kinds of health insurance field are populated for a child.
            var kind1 = new Kind3P_V3()
            {
                ExternalID = "XP100003",
                EvtatiaID= "100003",
                Vorname = "Mary",
                Nachname = "Mustermann",
                Geburtsdatum = new(2018, 4, 4),
                Geschlecht = eGeschlecht3P_V3.Weiblich,
                Kindergeldnummer = "123789456",
                Krankenversicherung = new()
                {
                    Versicherungstyp = eKrankenversicherung3P_V3.FamilienMitversicherung,
                    PKV_BeitragBasisleistungen = 10,
                    PKV_BeitragKomfortleistungen = 15
                },
                JagdAusuebung = false,
                AuslandsaufenthaltAusgeschlossen = false,
                HaftungsrisikoAusTaetigkeitUndEhrenamt = new()
                {
                    AngestellterMitBesonderenAufgaben = false,
                    OrganEinerJuristichenPerson = false,
                    OeffentlicherDienstBeamter = false,
                    SyndikusanwaltAngestellterArzt = false,
                    Ehrenamt = false
                }
            };

            #endregion

            #region Kind 2

            // The second child fills the Kind2 role, through its second position in Kinder. Its
            // EvtatiaID follows a different prefix from the first child's; the values are taken
            // as they stand.
            var kind2 = new Kind3P_V3()
            {
                ExternalID = "XP100004",
                EvtatiaID ="200004",
                Vorname = "Moritz",
                Nachname = "Mustermann",
                Geburtsdatum = new(2020, 4, 4),
                Geschlecht = eGeschlecht3P_V3.Maennlich,
                Kindergeldnummer = "123894560",
                Krankenversicherung = new()
                {
                    Versicherungstyp = eKrankenversicherung3P_V3.FamilienMitversicherung,
                    PKV_BeitragBasisleistungen = 10,
                    PKV_BeitragKomfortleistungen = 15
                },
                JagdAusuebung = false,
                AuslandsaufenthaltAusgeschlossen = false,
                HaftungsrisikoAusTaetigkeitUndEhrenamt = new()
                {
                    AngestellterMitBesonderenAufgaben = false,
                    OrganEinerJuristichenPerson = false,
                    OeffentlicherDienstBeamter = false,
                    SyndikusanwaltAngestellterArzt = false,
                    Ehrenamt = false
                }
            };

            #endregion

            #region Sachversicherungen

            // Property and liability contracts. ExternalID values run XSV100001 upward, except for
            // the accident insurance entry, which uses an XPV identifier. Vertragsnummer values
            // are not unique across this list: the Elementar and Elektronik entries share one.
            // Consumers should not key on Vertragsnummer alone.
            var sachversicherungen = new List<Sachversicherung3P_V3>()
            {
                #region PrivatHaftpflicht

                new()
                {
                    // Contracts never hold person objects. They name persons by role through
                    // ePerson3P_V3, and those roles are resolved against the Kunde, Partner and
                    // Kinder slots of the finished case. Each contract fills only the Leistungen
                    // block that matches its Versicherungssparte. Here that is
                    // LeistungenHaftpflicht for a liability line; the other blocks stay unset.
                    // Entries further down with no Leistungen block at all carry only the common
                    // contract fields.
                    Versicherungssparte = eSachversicherung3P_V3.PrivatHaftpflicht,
                    ExternalID = "XSV100001",
                    Vertragsnummer = "PH-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    LeistungenHaftpflicht = new()
                    {
                        DeckungssummeArt = eDeckungssummeArt3P_V3.pauschal,
                        DeckungssummePauschal = 3_000_000
                    }
                },

                #endregion

                #region KFZ

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.KFZ,
                    ExternalID = "XSV100002",
                    Vertragsnummer = "KH-120-100001",
                    Zahlweise = eZahlweise3P_V3.halbjaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 390,
                    Gesellschaft = "HUK COBURG",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    LeistungenHaftpflicht = new()
                    {
                        Kaskoversicherung = eKaskoversicherung3P_V3.Vollkasko,
                        DeckungssummeArt = eDeckungssummeArt3P_V3.detailliert,
                        DeckungssummePersonenschaeden = 10_000_000,
                        DeckungssummeSachschaeden = 10_000_000,
                        DeckungssummeVermoegensschaeden = 5_000_000,
                    }
                },

                #endregion

                #region Haftpflicht

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.BerufHP,
                    ExternalID = "XSV100003",
                    Vertragsnummer = "BH-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    LeistungenHaftpflicht = new()
                    {
                        DeckungssummeArt = eDeckungssummeArt3P_V3.pauschal,
                        DeckungssummePauschal = 3_000_000
                    }
                },

                #endregion

                #region Tierhalter-Haftpflicht

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.TierhalterHaftpflicht,
                    ExternalID = "XSV100004",
                    Vertragsnummer = "HP-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    LeistungenHaftpflicht = new()
                    {
                        DeckungssummeArt = eDeckungssummeArt3P_V3.pauschal,
                        DeckungssummePauschal = 3_000_000
                    }
                },

                #endregion

                #region Hausrat

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.Hausrat,
                    ExternalID = "XSV100005",
                    Vertragsnummer = "HR-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 123,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    LeistungenHausrat = new()
                    {
                        Wohnflaeche = 200,
                        Versicherungssumme = 130_000,
                        UnbegrenzteDeckung = true
                    }
                },

                #endregion

                #region Wohngebäudeversicherung

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.Wohngebaeudeversicherung,
                    ExternalID = "XSV100006",
                    Vertragsnummer = "WGH-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 670,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    LeistungenWohngebaeude = new()
                    {
                        Versicherungssumme = 400_000,
                        GleitenderNeuwert = true,
                        Unterversicherungsverzicht = false
                    }
                },

                #endregion

                #region Unfallversicherung

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.Unfallversicherung,
                    ExternalID = "XPV100004",
                    Gesellschaft = "Europa",
                    Vertragsnummer = "UV-120-100001",
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 98.88,
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    LeistungenUnfall = new()
                    {
                        Invaliditaetsgrundsumme = 100_000,
                        UnfallRente = 500,
                        Krankengeld = 20,
                        KrankengeldKarenzzeit = 43,
                        Todesfallleistung = 25_000,
                        Progression = eUnfallProgression3P_V3.Variante225
                    }
                },

                #endregion

                #region Rechtsschutzversicherung

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.Rechtsschutzversicherung,
                    ExternalID = "XSV100007",
                    Vertragsnummer = "RS-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 450,
                    Gesellschaft = "ADVOCARD Rechtsschutzversicherung AG ",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    LeistungenRechtsschutz = new()
                    {
                        DeckungssummeArt = eDeckungssummeArt3P_V3.pauschal,
                        Deckungssumme = 20_000,
                        UnbegrenzteDeckung = true,
                        PrivatRechtsschutz = true,
                        VerkehrsRechtsschutz = true,
                        ArbeitsRechtsschutz = true,
                        MieterRechtsschutz = true,
                        VermieterRechtsschutz = true,
                        FamilienRechtsschutz = true,
                        WohnungGrundstueckRechtsschutz = true
                    }
                },

                #endregion

                #region Bauleistungsversicherung

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.Bauleistungsversicherung,
                    ExternalID = "XSV100008",
                    Vertragsnummer = "BL-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                },

                #endregion

                #region Feuerrohbauversicherung

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.Feuerrohbauversicherung,
                    ExternalID = "XSV100009",
                    Vertragsnummer = "FRB-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                },

                #endregion

                #region Elementar-Versicherung

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.Elementar,
                    ExternalID = "XSV100010",
                    Vertragsnummer = "EV-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                },

                #endregion

                #region Glasbruchversicherung

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.Glasbruch,
                    ExternalID = "XSV100011",
                    Vertragsnummer = "G-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde
                },

                #endregion

                #region Computer- und Elektronikversicherung

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.Elektronik,
                    ExternalID = "XSV100012",
                    Vertragsnummer = "EV-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde
                },

                #endregion

                #region Inhaltsversicherung

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.Inhalt,
                    ExternalID = "XSV100013",
                    Vertragsnummer = "IV-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde
                },

                #endregion

                #region Sammlungsversicherung

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.Sammlungen,
                    ExternalID = "XSV100014",
                    Vertragsnummer = "S-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde
                },

                #endregion

                #region Oldtimerversicherung

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.Oldtimer,
                    ExternalID = "XSV100015",
                    Vertragsnummer = "OT-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde
                },

                #endregion

                #region Zusatz-Reisekranken

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.AuslandsUnfall,
                    ExternalID = "XSV100016",
                    Vertragsnummer = "AU-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde
                },

                #endregion

                #region Reise-Rücktritt

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.Reiserücktritt,
                    ExternalID = "XSV100017",
                    Vertragsnummer = "RR-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde
                },

                #endregion

                #region Reisegepäckversicherung

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.Reisegepäck,
                    ExternalID = "XSV100018",
                    Vertragsnummer = "RG-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde
                },

                #endregion

                #region Kranken- und Unfallversicherung-Tiere

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.TierKV,
                    ExternalID = "XSV100019",
                    Vertragsnummer = "TKV-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde
                },

                #endregion

                #region Tierlebensversicherung

                new()
                {
                    Versicherungssparte = eSachversicherung3P_V3.TierLeben,
                    ExternalID = "XSV100020",
                    Vertragsnummer = "TL-120-100001",
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 100,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde
                }

                #endregion
            };

            #endregion

            #region Personenversicherungen

            // These are person-related contracts. As with the property contracts, each entry fills
            // the Leistungen blocks that match its Versicherungssparte. The MultiRiskPolice at the
            // end is the one entry that fills every block at once: EUBU, Pflege, KV, DD,
            // Hinterbliebenenabsicherung, Grundfaehigkeit and Invaliditaet. It therefore exercises
            // all nested structures in a single contract.
            var personenversicherungen = new List<Personenversicherung3P_V3>()
            {
                #region EU//BU

                new()
                {
                    // The occupational disability values here reappear unchanged in the
                    // MultiRiskPolice entry. Keep the two in step when one is edited, if both are
                    // meant to test the same block.
                    Versicherungssparte = ePersonenversicherung3P_V3.Erwerbsunfaehigkeit,
                    ExternalID = "XPV100001",
                    Vertragsnummer = "EU-120-100001",
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 78.77,
                    Gesellschaft = "Stuttgarter Versicherung",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    LeistungenEUBU = new()
                    {
                        Versicherungsdauer = new()
                        {
                            Jahre = 63,
                        },
                        Leistungsdauer = new()
                        {
                            Jahre = 65
                        },
                        RenteGarantiert = 500.0,
                        RenteUeberschuss = 1000.0,
                        SteigerungImLeistungsfall = 1.23,
                        AbstrakterVerweisungsverzicht = true,
                        BeitragsbefreiungImLeistungsfall = true,
                        Dienstunfaehigkeitsklausel = true,
                        LeistungAbPflegeGrad = ePflegegrad3P_V3.PflegeGrad3,
                        LeistungBeiBerufsunfall = true,
                        LeistungBeiFreizeitunfall = true,
                        LeistungBeiDU = true
                    }   
                },

                #endregion

                #region Pflegetagegeld

                new()
                {
                    Versicherungssparte = ePersonenversicherung3P_V3.Pflegetagegeldversicherung,
                    ExternalID = "XPV100002",
                    Gesellschaft = "ARAG",
                    Vertragsnummer = "PT-120-100001",
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 47.78,
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    LeistungenPflege = new()
                    {
                        Einmalzahlung = 3_000.00,
                        BeitragsfreiheitImPflegefallPG = ePflegegrad3P_V3.PflegeGrad3,
                        Laienpflege = true,
                        EingabeProzentWerte = true,
                        AmbulantPflegedienst = new()
                        {
                            BetragPG5 = 2700,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 0
                        },

                        Stationaer = new()
                        {
                            BetragPG5 = 2700,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 0
                        }
                    }
                },

                #endregion

                #region KV

                new()
                {
                    Versicherungssparte = ePersonenversicherung3P_V3.KrankenversicherungPrivat,
                    ExternalID = "XPV100003",
                    Gesellschaft = "LVM",
                    Vertragsnummer = "PK-120-100001",
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 47.78,
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    LeistungenKV = new()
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
                        StationaerZusatz = eKVStationaerZusatz3P_V3.EinOderZweiBettZimmer
                    },
                    LeistungenPflege = new()
                    {
                        Einmalzahlung = 3_500,
                        BeitragsfreiheitImPflegefallPG = ePflegegrad3P_V3.PflegeGrad1,
                        Laienpflege = false,
                        EingabeProzentWerte = false,
                        AmbulantPflegedienst = new()
                        {
                            BetragPG5 = 3000,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 700
                        },

                        Stationaer = new()
                        {
                            BetragPG5 = 3000,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 700
                        }
                    }
                },

                #endregion

                #region Dread Disease

                new()
                {
                    Versicherungssparte = ePersonenversicherung3P_V3.DreadDisease,
                    ExternalID = "XPV100005",
                    Gesellschaft = "Nürnberger",
                    Vertragsnummer = "DD-120-100001",
                    Beitrag = 55,
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    Versicherungsbeginn = new(2020, 4, 4),
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    LeistungenDD = new()
                    {
                        Versicherungssumme = 100_000,
                        TodesfallleistungGarantiert = 50_000,
                        TodesfallleistungUeberschuss = 75_000
                    }
                },

                #endregion

                #region Risiko-Lebensversicherung
                new()
                {
                    Versicherungssparte = ePersonenversicherung3P_V3.RisikoLebensversicherung,
                    ExternalID = "XPV100006",
                    Vertragsnummer = "RL-120-100001",
                    Versicherungsbeginn = new(2020, 4, 4),
                    Zahlweise = eZahlweise3P_V3.quartalsweise,
                    Beitrag = 45,
                    Gesellschaft = "Hannoversche",
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    LeistungenHinterbliebenenabsicherung = new()
                    {
                        TodesfallleistungGarantiert = 75_000,
                        TodesfallleistungUeberschuss = 125_000
                    }
                },
                #endregion

                #region Grundfähigkeitsversicherung
                new()
                {
                    Versicherungssparte = ePersonenversicherung3P_V3.Grundfaehigkeit,
                    ExternalID = "XPV100007",
                    Vertragsnummer = "GF-120-100001",
                    Versicherungsbeginn = new(2020, 5, 5),
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Beitrag = 50,
                    Gesellschaft = "Allianz",
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    VersichertePersonen = new()
                    {
                    ePerson3P_V3.Kunde,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    LeistungenGrundfaehigkeit = new()
                    {
                        Rente = 1500
                    }
                },
                #endregion

                #region Kinderinvalidität
                new()
                {
                    Versicherungssparte = ePersonenversicherung3P_V3.KinderInvaliditaet,
                    ExternalID = "XPV100008",
                    Vertragsnummer = "KI-120-100001",
                    Versicherungsbeginn = new(2020, 6, 6),
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Beitrag = 60,
                    Gesellschaft = "LVM",
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    LeistungenInvaliditaet = new()
                    {
                        Rente = 1600
                    }
                },
                #endregion

                #region MultiRiskPolice
                new()
                {
                    Versicherungssparte = ePersonenversicherung3P_V3.MultiRiskPolice,
                    ExternalID = "XPV100009",
                    Gesellschaft = "Allianz",
                    Vertragsnummer = "MR-120-100001",
                    Versicherungsbeginn = new(2020, 4, 4),
                    Beitrag = 50,
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Kind1,
                        ePerson3P_V3.Kind2
                    },
                    LeistungenEUBU = new()
                    {
                        Versicherungsdauer = new()
                        {
                            Jahre = 63,
                        },
                        Leistungsdauer = new()
                        {
                            Jahre = 65
                        },
                        RenteGarantiert = 500.0,
                        RenteUeberschuss = 1000.0,
                        SteigerungImLeistungsfall = 1.23,
                        AbstrakterVerweisungsverzicht = true,
                        BeitragsbefreiungImLeistungsfall = true,
                        Dienstunfaehigkeitsklausel = true,
                        LeistungAbPflegeGrad = ePflegegrad3P_V3.PflegeGrad3,
                        LeistungBeiBerufsunfall = true,
                        LeistungBeiFreizeitunfall = true,
                        LeistungBeiDU = true
                    },
                    LeistungenPflege = new()
                    {
                        Einmalzahlung = 3_000,
                        BeitragsfreiheitImPflegefallPG = ePflegegrad3P_V3.PflegeGrad3,
                        Laienpflege = true,
                        EingabeProzentWerte = true,
                        AmbulantPflegedienst = new()
                        {
                            BetragPG5 = 2700,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 0
                        },

                        Stationaer = new()
                        {
                            BetragPG5 = 2700,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 0
                        }
                    },
                    LeistungenKV = new()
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
                        StationaerZusatz = eKVStationaerZusatz3P_V3.EinOderZweiBettZimmer
                    },
                    LeistungenDD = new()
                    {
                        Versicherungssumme = 100_000,
                        TodesfallleistungGarantiert = 50_000,
                        TodesfallleistungUeberschuss = 75_000
                    },
                    LeistungenHinterbliebenenabsicherung = new()
                    {
                        TodesfallleistungGarantiert = 75_000,
                        TodesfallleistungUeberschuss = 125_000
                    },
                    LeistungenGrundfaehigkeit = new()
                    {
                        Rente = 1500
                    },
                    LeistungenInvaliditaet = new()
                    {
                        Rente = 1600
                    },
                }
                #endregion
            };
            #endregion

            #region Geldanlagen

            // Investments. Festgeld is paid once (Zahlweise einmalig) with an amount equal to its
            // current value of 10000. Its three maturity values, 10100, 10050 and 10250, give the
            // main projection and two alternatives.
            var geldanlagen = new List<Geldanlage3P_V3>()
            {
                #region Bauspar

                new()
                {
                    // Only the Bausparvertrag fills LeistungenBausparvertrag. Its Bausparsumme of
                    // 20000 equals WertZumAblauf here. It belongs to Kunde alone, while the
                    // Festgeld below is held jointly by Kunde and Partner.
                    ArtDerGeldanlage = eGeldanlage3P_V3.Bausparvertrag,
                    ExternalID = "XGA100001",
                    Institut = "On Vista",
                    Vertragsnummer = "BSV-120-100001",
                    Einzahlung = 100.0,
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    Wertangabe = eWertangabe3P_V3.geschaetzt,
                    AktuellerWert = 10_000.0,
                    WertZumAblauf = 20_000.0,
                    WertZumAblaufAlternative1 = 22_000.0,
                    WertZumAblaufAlternative2 = 18_000.0,
                    Kontoinhaber = new()
                    {
                        ePerson3P_V3.Kunde
                    },
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse2,
                    LeistungenBausparvertrag = new()
                    {
                        Bausparsumme = 20_000.0
                    }
                },

                #endregion

                #region Festgeld

                new()
                {
                    ArtDerGeldanlage = eGeldanlage3P_V3.Festgeld,
                    ExternalID = "XGA100002",
                    Institut = "On Vista",
                    Vertragsnummer = "FG-120-100001",
                    Einzahlung = 10000.0,
                    Zahlweise = eZahlweise3P_V3.einmalig,
                    Wertangabe = eWertangabe3P_V3.Vertrag,
                    AktuellerWert = 10000.0,
                    WertZumAblauf = 10100.0,
                    WertZumAblaufAlternative1 = 10050.0,
                    WertZumAblaufAlternative2 = 10250.0,
                    Kontoinhaber = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner
                    },
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse1
                }
                #endregion
            };

            #endregion

            #region Gesetzliche Altersvorsorgen

            // Statutory and civil-service pensions. Each entry is assigned to one person through
            // Zuordnung, not through a list. The entries project the pension at two levels, for
            // example 1000, then 1200 and 1450, and all three share the same Rentenbeginn.
            var gesetzlicheAltersvorsorgen = new List<GesetzlicheAltersvorsorge3P_V3>()
            {
                #region Gesetzliche Altersrente

                new()
                {
                    // The statutory pension is assigned to Partner, while the civil-service
                    // pension and the professional scheme below are assigned to Kunde.
                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_V3.GesetzlicheAltersrente,
                    ExternalID = "XGAV100001",
                    Traeger = "Deutsche Rentenversicherung",
                    Vertragsnummer = "GAV-120-100001",
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    Versicherungsbeginn = new(2020, 1, 1),
                    Wertangabe = eWertangabe3P_V3.geschaetzt,
                    Altersrente = 1000.0,
                    AltersrenteHochrechnung1 = 1200.0,
                    AltersrenteHochrechnung2 = 1450.0,
                    Erwerbsminderungsrente = 1000.0,
                    Berufsunfaehigkeitsrente = 1000.0,
                    Rentenbeginn = new(2040, 2, 1),
                    Zuordnung = ePerson3P_V3.Partner
                },

                #endregion

                #region Beamtenpension

                new()
                {
                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_V3.Beamtenpension,
                    ExternalID = "XGAV100002",
                    Traeger = "kvw - Kommunale Versorgungskassen Westfalen-Lippe",
                    Vertragsnummer = "GAV-120-100002",
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    Versicherungsbeginn = new(2020, 1, 1),
                    Wertangabe = eWertangabe3P_V3.geschaetzt,
                    Altersrente = 2000.0,
                    AltersrenteHochrechnung1 = 2600.0,
                    AltersrenteHochrechnung2 = 3100.0,
                    Erwerbsminderungsrente = 2100.0,
                    Berufsunfaehigkeitsrente = 2100.0,
                    Rentenbeginn = new(2040, 2, 1),
                    Zuordnung = ePerson3P_V3.Kunde
                },

                #endregion

                #region Berufsständische

                new()
                {
                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_V3.BerufsstaendigeVersorgung,
                    ExternalID = "XGAV100003",
                    Traeger = "Versorgungswerk für Architekten",
                    Vertragsnummer = "GAV-120-100003",
                    Beitrag = 1000.0,
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    Versicherungsbeginn = new(2020, 1, 1),
                    Wertangabe = eWertangabe3P_V3.geschaetzt,
                    Altersrente = 2000.0,
                    AltersrenteHochrechnung1 = 2500.0,
                    AltersrenteHochrechnung2 = 3000.0,
                    Erwerbsminderungsrente = 2000.0,
                    Berufsunfaehigkeitsrente = 2000.0,
                    Rentenbeginn = new(2040, 2, 1),
                    Zuordnung = ePerson3P_V3.Kunde
                }

                #endregion
            };

            #endregion

            #region Altersvorsorgen
            
            // Private and occupational pension contracts. Only some entries set AuszahlungAb,
            // AuszahlungBis and the second projection. The Riester entry leaves these unset, so
            // consumers must accept contracts without a payout window.
            var altersvorsorgen = new List<Altersvorsorge3P_V3>()
            {
                #region BasisRente

                new()
                {
                    // The BasisRente sets only RenteHochrechnung1, so its second projection keeps
                    // the default value.
                    ArtDerAltersvorsorge = eAltersvorsorge3P_V3.BasisRente,
                    ExternalID = "XAV100001",
                    Gesellschaft = "Allianz",
                    Vertragsnummer = "BR-120-100001",
                    Versicherungsbeginn = new(2020, 1, 1),
                    Beitrag = 200,
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    AuszahlungAb = new(2030, 2, 1),
                    AuszahlungBis = new(2050, 1, 1),
                    Wertangabe = eWertangabe3P_V3.Vertrag,
                    Rente = 700,
                    RenteHochrechnung1 = 1000,
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde
                },

                #endregion

                #region Direktversicherung

                new()
                {
                    ArtDerAltersvorsorge = eAltersvorsorge3P_V3.DirektversicherungNach363,
                    ExternalID = "XAV100002",
                    Gesellschaft = "Allianz",
                    Vertragsnummer = "DV-120-100001",
                    Versicherungsbeginn = new(2020, 1, 1),
                    Beitrag = 200.0,
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    AuszahlungAb = new(2030, 2, 1),
                    AuszahlungBis = new(2050, 1, 1),
                    Wertangabe = eWertangabe3P_V3.Vertrag,
                    Rente = 1000,
                    RenteHochrechnung1 = 1000,
                    RenteHochrechnung2 = 1000,
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    LeistungenEUBU = new()
                    {
                        Versicherungsdauer = new()
                        {
                            Jahre = 20, 
                            Monate = 10,
                        },
                        Leistungsdauer = new()
                        {
                            Jahre = 20,
                            Monate = 10
                        },
                        RenteGarantiert = 1000.0,
                        RenteUeberschuss = 1200.0,
                        SteigerungImLeistungsfall = 1.23,
                        AbstrakterVerweisungsverzicht = true,
                        BeitragsbefreiungImLeistungsfall = true,
                        Dienstunfaehigkeitsklausel = true,
                        LeistungAbPflegeGrad = ePflegegrad3P_V3.PflegeGrad3,
                        LeistungBeiBerufsunfall = true,
                        LeistungBeiFreizeitunfall = true,
                        LeistungBeiDU = true
                    },
                    LeistungenHinterbliebenenabsicherung = new()
                    {
                        TodesfallleistungGarantiert = 100_000,
                        TodesfallleistungUeberschuss= 150_000
                    }
                },

                #endregion

                #region Riester-Rente

                new()
                {
                    ArtDerAltersvorsorge = eAltersvorsorge3P_V3.RiesterRentePrivat,
                    ExternalID = "XAV100003",
                    Gesellschaft = "Allianz",
                    Vertragsnummer = "RR-120-100001",
                    Versicherungsbeginn = new(2016, 1 ,1),
                    Beitrag = 175,
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    Rente = 500,
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Partner,
                    },
                    Versicherungsnehmer = ePerson3P_V3.Partner,
                    Wertangabe = eWertangabe3P_V3.Vertrag
                },

                #endregion

                #region Klassische Lebensversicherung

                new()
                {
                    ArtDerAltersvorsorge = eAltersvorsorge3P_V3.LebensversicherungKapitalgebunden,
                    ExternalID = "XAV100004",
                    Gesellschaft = "Allianz",
                    Vertragsnummer = "KL-120-100001",
                    Versicherungsbeginn = new(2020, 1, 1),
                    Beitrag = 1000.0,
                    Zahlweise = eZahlweise3P_V3.jaehrlich,
                    AuszahlungAb = new(2030, 2, 1),
                    AuszahlungBis = new(2050, 1, 1),
                    Wertangabe = eWertangabe3P_V3.Vertrag,
                    Rente = 1000,
                    RenteHochrechnung1 = 1000,
                    RenteHochrechnung2 = 1000,
                    VersichertePersonen = new()
                    {
                        ePerson3P_V3.Kunde
                    },
                    Versicherungsnehmer = ePerson3P_V3.Kunde,
                    LeistungenHinterbliebenenabsicherung = new()
                    {
                        TodesfallleistungGarantiert = 100_000,
                        TodesfallleistungUeberschuss = 100_000
                    }
                }

                #endregion
            };

            #endregion

            #region Beteiligungen

            // Participations list several owners in Eigentuemer. This differs from Vermoegenswerte
            // and Fahrzeuge, where Eigentuemer is a single person.
            var beteiligungen = new List<Beteiligung3P_V3>()
            {
                #region Immobilienbeteiligung

                new()
                {
                    // Current value and all three maturity values are the same 10000, so the
                    // projection has no growth for this holding.
                    ArtderBeteiligung = eBeteiligung3P_V3.Immobilienbeteiligung,
                    ExternalID = "XB100001",
                    Gesellschaft = "Beispiel GmbH & Co. KG",
                    Vertragsnummer = "IB-120-100001",
                    Einzahlung = 300.0,
                    Zahlweise = eZahlweise3P_V3.monatlich,
                    Wertangabe = eWertangabe3P_V3.geschaetzt,
                    AktuellerWert = 10000.0,
                    WertZumAblauf = 10000.0,
                    WertZumAblaufAlternative1 = 10000.0,
                    WertZumAblaufAlternative2 = 10000.0,
                    Eigentuemer = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner
                    },
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse1
                }

                #endregion
            };

            #endregion

            #region Darlehen

            // Loans. Darlehensnehmer is a list, so joint borrowers are possible. This loan names
            // only Kunde.
            var darlehen = new List<Darlehen3P_V3>()
            {
                #region Immobiliendarlehen

                new()
                {
                    // With a remaining debt of 75000 at 1.99 percent, the interest is about
                    // 1492.50 a year, or about 124.38 per month, measured against the Annuitaet of
                    // 800.
                    ArtDesDarlehens= eDarlehenTyp3P_V3.ImmobilienDarlehen,
                    ExternalID = "XD100001",
                    Darlehensgeber = "KFW",
                    Darlehensnummer = "ID-120-100001",
                    Annuitaet = 800,
                    SollZinssatz = 1.99,
                    AktuelleRestschuld = 75_000,
                    Darlehensnehmer = new()
                    {
                        ePerson3P_V3.Kunde,
                    }
                }

                #endregion
            };

            #endregion

            #region Immobilien

            // Real estate. Each property has its own address, separate from the adults' contact
            // address, and a nested list of dwellings.
            var immobilien = new List<Immobilie3P_V3>()
            {
                #region Zweifamilienhaus
                new()
                {
                    // Verkehrswert and WertdesGebaudes are both 400000. This matches the
                    // Versicherungssumme of the residential building insurance above.
                    Objektart = eImmobilieObjektart3P_V3.Zweifamilienhaus,
                    ExternalID = "XI100001",
                    Anschrift = new()
                    {
                        Strasse = "Lindenallee",
                        Hausnummer = "1",
                        PLZ = "12345",
                        Ort = "Beispielhausen",
                        Bundesland = eBundesland3P_V3.NordrheinWestfalen
                    },
                    Eigentumsverhaeltnis = eEigentumsverhaeltnis3P_V3.Eigentum,
                    AnteilEigennutzung = 100,
                    ImmobilieImRuhestandEntschuldet = true,
                    Baujahr = 2000,
                    JahrDerLetztenSanierung = 2020,
                    Verkehrswert = 400000.00,
                    WertdesGebaudes = 400000.00,
                    Mieteinnahmen = 750,
                    Mietausgaben = 0,
                    Nebenkosten = 200,
                    PhotovoltaikanlageVorhanden = true,
                    Oeltank = eImmobilieOeltank3P_V3.Kellertank,
                    EigentuemerMieter = new()
                    {
                        ePerson3P_V3.Kunde,
                        ePerson3P_V3.Partner
                    },

                    #region Wohnungen
                    Wohnungen = new()
                    {
                        new()
                        {
                            // Each dwelling carries its own contents estimate. The Neuwert of
                            // 65000 and 100 square metres sit alongside the Hausrat contract's
                            // 130000 for 200 square metres, which is the same 650 per square
                            // metre.
                            ExternalID = "XW100001",
                            HausratGeschaetzt = true,
                            NeuwertDesHausrats = 65_000,
                            Wohnflaeche = 100
                        }
                    }
                    #endregion
                }

                #endregion
            };

            #endregion

            #region Vermögen

            // Other assets. Each entry has one owner and a single value.
            var vermoegenswerte = new List<Vermoegenswert3P_V3>()
            {
                #region Kunst
                new()
                {
                    // The asset carries only a kind, free text in Beschreibung and a flat Wert of
                    // 1500. Unlike Geldanlagen and Beteiligungen, it has no current value,
                    // maturity values or payment plan, so it can enter a projection only as a
                    // fixed amount. Its owner is Partner. The Immobilienbeteiligung also lists
                    // Partner, but only alongside Kunde, so this is the one asset in the graph
                    // held by her alone. Any calculation that splits wealth by owner will
                    // therefore book these 1500 on her side only.
                    ArtVermoegenswert = eArtVermoegenswert3P_V3.Kunst,
                    ExternalID = "XVW100001",
                    Beschreibung = "Bild von Tochter",
                    Eigentuemer = ePerson3P_V3.Partner,
                    Wert = 1500
                }
                #endregion
            };

            #endregion

            #region Fahrzeuge

            // Vehicles. When ErsatzinvestitionNotwendig is true, a replacement date and amount are
            // given as well. Here a car worth 30000 is to be replaced for 45000.
            var fahrzeuge = new List<Fahrzeug3P_V3>()
            {
                #region KFZ

                new()
                {
                    // The vehicle gives the case a planned future outlay. The replacement costs
                    // 45000 − 30000 = 15000 more than the car's present Wert. The replacement date
                    // is a fixed constructor value, while Prognosedatum follows the current day,
                    // so which of the two comes first depends on when the method runs. No field
                    // ties this vehicle to the KFZ contract in Sachversicherungen. They share only
                    // the Kunde role, once as Eigentuemer and once as Versicherungsnehmer. Editing
                    // one of them does not change the other.
                    ArtFahrzeug = eArtFahrzeug3P_V3.KFZ,
                    ExternalID = "XFZ100001",
                    Beschreibung = "Volvo V70",
                    Eigentuemer = ePerson3P_V3.Kunde,
                    Wert = 30_000,
                    ErsatzinvestitionNotwendig = true,
                    ErsatzinvestitionZeitpunkt = new(2023, 5, 2),
                    ErsatzinvestitionBetrag = 45_000
                }


                #endregion
            };

            #endregion

            #region Tiere

            // Pets carry only a type, a description and one owner, with no value field set.
            var tiere = new List<Tier3P_V3>()
            {
                #region Hund

                new()
                {
                    // The pet has a single owner, Kunde, and no value or cost fields are set. The
                    // TierhalterHaftpflicht, TierKV and TierLeben contracts above do not point to
                    // this entry. Like the vehicle, they relate to it only because Kunde appears
                    // in both places. If this entry is removed, those contracts stay in the case
                    // unchanged, and the reverse also holds.
                    ArtTier = eArtTier3P_V3.Hund,
                    ExternalID = "XT100001",
                    Beschreibung = "Spike",
                    Eigentuemer = ePerson3P_V3.Kunde
                }

                #endregion
            };

            #endregion

            #region Haushaltsausgaben

            // Each expense line carries a current amount and a retirement amount. Lines that drop
            // away in retirement (children, short-term saving, loans) have RelevantImRuhestand set
            // to false and a retirement amount of zero, so the two fields agree. Summing the shown
            // values gives 5455 per month today and 5066 in retirement. Any change to a line
            // shifts these totals in tests that check them.
            var haushaltsausgaben = new Haushaltsausgaben3P_V3()
            {
                Wohnen = new()
                {
                    Beschriftung = "Miete",
                    BetragHeute = 555,
                    BetragRuhestand = 666,
                    RelevantImRuhestand = true
                },

                Nebenkosten = new()
                {
                    Beschriftung = "Nebenkosten",
                    BetragHeute = 200,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true
                },

                LebenshaltungskostenSelbst = new()
                {
                    Beschriftung = "Lebenshaltungskosten Selbst",
                    BetragHeute = 200,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true
                },

                LebenshaltungskostenKinder = new()
                {
                    Beschriftung = "Lebenshaltungskosten Kinder",
                    BetragHeute = 300,
                    BetragRuhestand = 0.0,
                    RelevantImRuhestand = false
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

                Urlaub = new()
                {
                    Beschriftung = "Urlaub",
                    BetragHeute = 1_000,
                    BetragRuhestand = 1_500,
                    RelevantImRuhestand = true
                },

                Hobbys = new()
                {
                    Beschriftung = "Hobbys",
                    BetragHeute = 100,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true
                },

                AnsparratenKurzMittelfristig = new()
                {
                    Beschriftung = "Sparen",
                    BetragHeute = 100.00,
                    BetragRuhestand = 000.00,
                    RelevantImRuhestand = false
                },

                AnsparratenAltersvorsorge = new()
                {
                    Beschriftung = "Fond",
                    BetragHeute = 100.00,
                    BetragRuhestand = 100.00,
                    RelevantImRuhestand = true
                },

                Sachversicherungen = new()
                {
                    Beschriftung = "Sachversicherungen",
                    BetragHeute = 300.00,
                    BetragRuhestand = 300.00,
                    RelevantImRuhestand = true
                },

                Personenversicherungen = new()
                {
                    Beschriftung = "Personenversicherungen",
                    BetragHeute = 300.00,
                    BetragRuhestand = 300.00,
                    RelevantImRuhestand = true
                },

                DarlehenVerbindlichkeiten = new()
                {
                    Beschriftung = "Darlehen",
                    BetragHeute = 900,
                    BetragRuhestand = 0.0,
                    RelevantImRuhestand = false
                },

                BewirtschaftungskostenFremdgenutzteImmobilie = new()
                {
                    Beschriftung = "Vermietetes Haus",
                    BetragHeute = 300,
                    BetragRuhestand = 300,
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
                }
            };

            #endregion

            // The case ties the separate parts together. Kunde and Partner receive the two adults,
            // and Kinder lists the children in a fixed order: kind1 first, then kind2. The
            // ePerson3P_V3 values used in every contract below (Kunde, Partner, Kind1, Kind2)
            // refer to these slots, so swapping the adults or reordering the children changes whom
            // each contract belongs to. Prognosedatum comes from DateTime.Today, so two runs on
            // different days produce different cases. Tests that compare serialized output must
            // pin or ignore this field.
            var fall = new Fall3P_V3()
            {
                ExternalID = "XF100001",
                Familienstand = eFamilienstand3P_V3.verheiratet,
                Prognosedatum = DateTime.Today,
                Hochzeitsdatum = new(2014, 5, 2),
                Kunde = erwachsener1,
                Partner = erwachsener2,
                Kinder = new()
                {
                    kind1,
                    kind2
                },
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
                Haushaltsausgaben = haushaltsausgaben
            };

            // The caller receives the only reference to the new graph. No state is kept in this
            // class between calls.
            return fall;
        }
    }
}
