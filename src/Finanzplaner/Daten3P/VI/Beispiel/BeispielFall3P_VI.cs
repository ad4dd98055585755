/*
 * Builds one sample household case in memory and returns it as a Fall3P_VI. The case holds a
 * married adult pair with salary, tax, contact, bank, liability, health-insurance and DIN income
 * data, two children, and lists of property, personal, statutory pension, private pension,
 * investment and participation contracts. Each part is first built as a local variable and is
 * joined into the result only at the end, so the blocks can be reordered as long as all of them
 * exist before the final initializer runs. Contracts point at household members through
 * ePerson3P_VI values, never through the person objects themselves.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.VI.Enums;

namespace Finanzplaner.Daten3P.VI.Beispiel
{
    public sealed partial class BeispielFall3P_VI
    {
        /// <summary>
        /// Builds a new object graph on each call and reads no instance state, so callers may
        /// change the returned case freely without affecting later calls. The only input,
        /// alleFelderUeberschreibbar, is copied into the AlleFelderUeberschreibbar property of
        /// every contract that has one. Those are the 21 property contracts, the 8 personal
        /// contracts, the 3 statutory pension entries and the 5 private pension entries. Calling
        /// with true therefore marks 37 contracts. The persons, the Geldanlage entry, the
        /// Beteiligung entry and the Fall itself never receive the flag, so they keep whatever
        /// default their own types give that property.
        /// </summary>
        public Fall3P_VI AendereVollstaendigesBeispiel(Boolean alleFelderUeberschreibbar)
        {
            // Kunde
            Erwachsener3P_VI kunde = new Erwachsener3P_VI
                                                {
                                                    ExternalID = "XP100001",
                                                    EvtatiaID = "200001",
                                                    Anrede = eAnrede3P_VI.Herr,
                                                    Titel = "Dr.",
                                                    Vorname = "Max",
                                                    Nachname = "Mustermann",
                                                    Namenszusatz = "von Musterhausen",
                                                    Geburtsdatum = new DateTime(1990, 1, 1),
                                                    Bundesland = eBundesland3P_VI.NordrheinWestfalen,
                                                    Kirchensteuerpflichtig = true,
                                                    RVBruttoVorjahr = 800,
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
                                                        Sonderzahlungen = new List<Sonderzahlung3P_VI>
                                                        {
                                                            new Sonderzahlung3P_VI
                                                            {
                                                                // The Sonderzahlungen list exists only for the
                                                                // client. The partner's Gehaltsangaben leave it
                                                                // unset, so any code that reads special payments
                                                                // must handle both a filled list and a missing one.
                                                                // Each entry pairs a month value with an amount.
                                                                // Here the client gets 500 in June and 1000 in
                                                                // December, which adds 1500 a year on top of the
                                                                // regular salary figures set above. Both adults
                                                                // leave SteuerklasseIVFaktor null while using tax
                                                                // classes Drei and Fuenf. Their VWL shares are
                                                                // identical: 13.41 from the employer and 26.59 from
                                                                // the employee, which together make 40.
                                                                Beschreibung = "Urlaubsgeld",
                                                                SonderzahlungMonat = eMonat3P_VI.Juni,
                                                                Betrag = 500
                                                            },
                                                            new Sonderzahlung3P_VI
                                                            {
                                                                Beschreibung = "Bonus",
                                                                SonderzahlungMonat = eMonat3P_VI.Dezember,
                                                                Betrag = 1000
                                                            }
                                                        }
                                                    },
                                                    Kontaktdaten = new Kontaktdaten3P_VI
                                                    {
                                                        Anschrift = new Anschrift3P_VI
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
                                                        EMailPrivat = "max.mustermann@example.com",
                                                        EMailGeschaeftlich = "firma@example.com"
                                                    },
                                                    Berufsgruppe = eBerufsgruppe3P_VI.Angestellter,
                                                    Zusatzangaben = new Zusatzangaben3P_VI
                                                    {
                                                        Steuernummer = "12345678",
                                                        Berufsangaben = new Berufsangaben3P_VI()
                                                        {
                                                            AusgeuebterBeruf = "Unfallsachverständiger"
                                                        },
                                                        Bankverbindung = new Bankverbindung3P_VI()
                                                        {
                                                            IBAN = "DE08 700 9 01 00 1 234 5678 90",
                                                            BIC = "GENODEF1M04",
                                                            Institut = "Hausbank München",
                                                            Inhaber = "Max Mustermann"
                                                        },
                                                        HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_VI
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
                                                    Krankenversicherung = new KV3P_VI
                                                    {
                                                        Versicherungstyp = eKrankenversicherung3P_VI.Pflicht,
                                                        PKV_BeitragBasisleistungen = 50,
                                                        PKV_BeitragKomfortleistungen = 40,
                                                        PKV_BeitragPflege = 60,
                                                        GKV_Zusatzbeitrag = 0.7,
                                                        GKV_KinderlosAb23 = false,
                                                        Beschreibung = "Techniker Krankenkasse"
                                                    },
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
                                                        Buergschaft = 0
                                                    }

                                                };

            // Partner
            Erwachsener3P_VI partner = new Erwachsener3P_VI
                                                {
                                                    ExternalID = "XP100002",
                                                    EvtatiaID = "200002",
                                                    Anrede = eAnrede3P_VI.Frau,
                                                    Titel = "",
                                                    Vorname = "Mandy",
                                                    Nachname = "Mustermann",
                                                    Namenszusatz = "von Musterhausen",
                                                    Geburtsdatum = new DateTime(2001, 3, 2),
                                                    Bundesland = eBundesland3P_VI.NordrheinWestfalen,
                                                    Kirchensteuerpflichtig = true,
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
                                                        FreiHinzurechnungsBetrag = 0
                                                    },
                                                    Kontaktdaten = new Kontaktdaten3P_VI
                                                    {
                                                        Anschrift = new Anschrift3P_VI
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
                                                        EMailPrivat = "mandy.mustermann@example.com",
                                                        EMailGeschaeftlich = "firma2@example.com"
                                                    },
                                                    Berufsgruppe = eBerufsgruppe3P_VI.AngestellterOeffentlichenDienst,
                                                    Zusatzangaben = new Zusatzangaben3P_VI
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
                                                            Inhaber = "Mandy Mustermann"
                                                        },
                                                        HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_VI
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
                                                    Krankenversicherung = new KV3P_VI
                                                    {
                                                        Versicherungstyp = eKrankenversicherung3P_VI.Pflicht,
                                                        PKV_BeitragBasisleistungen = 123.45,
                                                        PKV_BeitragKomfortleistungen = 10,
                                                        PKV_BeitragPflege = 15,
                                                        GKV_Zusatzbeitrag = 0.7,
                                                        GKV_KinderlosAb23 = false,
                                                        Beschreibung = "Techniker Krankenkasse"
                                                    },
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
                                                        Buergschaft = 0
                                                    }
                                                };

            // Erstes Kind
            Kind3P_VI kind1 = new Kind3P_VI
                                    {
                                        ExternalID = "XP100003",
                                        EvtatiaID = "100003",
                                        Vorname = "Mary",
                                        Nachname = "Mustermann",
                                        Geburtsdatum = new DateTime(2018, 4, 4),
                                        Geschlecht = eGeschlecht3P_VI.Weiblich,
                                        Kindergeldnummer = "123789456",
                                        JagdAusuebung = false,
                                        AuslandsaufenthaltAusgeschlossen = false,
                                        Krankenversicherung = new KV3P_VI()
                                        {
                                            Versicherungstyp = eKrankenversicherung3P_VI.FamilienMitversicherung,
                                            PKV_BeitragBasisleistungen = 10,
                                            PKV_BeitragKomfortleistungen = 15
                                        },
                                        HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_VI
                                        {
                                            AngestellterMitBesonderenAufgaben = false,
                                            OrganEinerJuristichenPerson = false,
                                            OeffentlicherDienstBeamter = false,
                                            SyndikusanwaltAngestellterArzt = false,
                                            Ehrenamt = false
                                        }
                                    };

            // Zweites Kind
            Kind3P_VI kind2 = new Kind3P_VI
                                    {
                                        ExternalID = "XP100004",
                                        EvtatiaID = "200004",
                                        Vorname = "Moritz",
                                        Nachname = "Mustermann",
                                        Geburtsdatum = new DateTime(2020, 4, 4),
                                        Geschlecht = eGeschlecht3P_VI.Maennlich,
                                        Kindergeldnummer = "123894560",
                                        JagdAusuebung = false,
                                        AuslandsaufenthaltAusgeschlossen = false,
                                        Krankenversicherung = new KV3P_VI()
                                        {
                                            Versicherungstyp = eKrankenversicherung3P_VI.FamilienMitversicherung,
                                            PKV_BeitragBasisleistungen = 10,
                                            PKV_BeitragKomfortleistungen = 15
                                        },
                                        HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_VI
                                        {
                                            AngestellterMitBesonderenAufgaben = false,
                                            OrganEinerJuristichenPerson = false,
                                            OeffentlicherDienstBeamter = false,
                                            SyndikusanwaltAngestellterArzt = false,
                                            Ehrenamt = false
                                        }
                                    };


            // Sachvers1
            List<Sachversicherung3P_VI> sv = new List<Sachversicherung3P_VI>
            {
                new Sachversicherung3P_VI
                            {
                                // Every contract below refers to people through ePerson3P_VI
                                // values, not through the kunde, partner, kind1 or kind2 objects.
                                // Editing those objects therefore leaves the contracts unchanged.
                                // Renaming or removing an enum member breaks the contracts
                                // instead. The policyholder does not have to be among the insured
                                // persons. For example, the Wohngebaeudeversicherung entry has Kunde as holder but
                                // insures only Partner and Kind1. Several entries carry Beitrag =
                                // 0, and the Hausrat entry gives its reason in
                                // the comments on that entry. The Leistungen block depends on
                                // DeckungssummeArt. "pauschal" fills only DeckungssummePauschal,
                                // for example 3,500,000. "detailliert" fills the three separate
                                // sums instead, for example 15,000,000 / 15,000,000 / 5,500,000.
                                // "unbegrenzt" fills no sum at all. Entries from
                                // Bauleistungsversicherung onward set no Leistungen object, so any
                                // reader of those entries has to cope with it being left unset.
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.BerufHP,
                                ExternalID = "XSV100001",
                                Vertragsnummer = "PH-120-100101",
                                Zahlweise = eZahlweise3P_VI.monatlich,
                                Versicherungsbeginn = new DateTime(2020, 5, 5),
                                Beitrag = 100,
                                Gesellschaft = "LVM",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind1
                                                  },
                                LeistungenHaftpflicht = new LeistungenHaftpflicht3P_VI
                                                            {
                                                                DeckungssummeArt = eDeckungssummeArt3P_VI.pauschal,
                                                                DeckungssummePauschal = 3500000,
                                                            }
                            },
                new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.KFZ,
                                ExternalID = "XSV100002",
                                Vertragsnummer = "KH-120-100101",
                                Zahlweise = eZahlweise3P_VI.halbjaehrlich,
                                Versicherungsbeginn = new DateTime(2020, 4, 4),
                                Beitrag = 390,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Partner,
                                                  },
                                LeistungenHaftpflicht = new LeistungenHaftpflicht3P_VI
                                                            {
                                                                Kaskoversicherung = eKaskoversicherung3P_VI.Teilkasko,
                                                                DeckungssummeArt = eDeckungssummeArt3P_VI.detailliert,
                                                                DeckungssummePersonenschaeden = 15000000,
                                                                DeckungssummeSachschaeden = 15000000,
                                                                DeckungssummeVermoegensschaeden =  5500000
                                                            }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.PrivatHaftpflicht,
                                ExternalID = "XSV100003",
                                Vertragsnummer = "BH-120-100101",
                                Zahlweise = eZahlweise3P_VI.monatlich,
                                Versicherungsbeginn = new DateTime(2020, 5, 5),
                                Beitrag = 0,
                                Gesellschaft = "HUK COBURG",
                                Versicherungsnehmer = ePerson3P_VI.Partner,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind1
                                                  },
                                LeistungenHaftpflicht = new LeistungenHaftpflicht3P_VI
                                                            {
                                                                DeckungssummeArt = eDeckungssummeArt3P_VI.detailliert,
                                                                DeckungssummePersonenschaeden = 3000000,
                                                                DeckungssummeSachschaeden = 2500000,
                                                                DeckungssummeVermoegensschaeden = 2000000

                                                            }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.TierhalterHaftpflicht,
                                ExternalID = "XSV100004",
                                Vertragsnummer = "HP-120-100101",
                                Zahlweise = eZahlweise3P_VI.quartalsweise,
                                Versicherungsbeginn = new DateTime(2020, 5, 5),
                                Beitrag = 0,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde
                                                  },
                                LeistungenHaftpflicht = new LeistungenHaftpflicht3P_VI
                                                            {
                                                                DeckungssummeArt = eDeckungssummeArt3P_VI.unbegrenzt,
                                                            }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.Hausrat,
                                ExternalID = "XSV100005",
                                Vertragsnummer = "HR-120-100101",
                                Zahlweise = eZahlweise3P_VI.halbjaehrlich,
                                Versicherungsbeginn = new DateTime(2020, 5, 5),
                                Beitrag = 0,  //#WG274: Keine Beitragsangabe da, Finanzmanager-Zusatzmodul 
                                Gesellschaft = "LVM",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Kind2
                                                  },
                                LeistungenHausrat = new LeistungenHausrat3P_VI
                                                        {
                                                            Wohnflaeche = 0,   //#WG274: Keine Wohnflaeche da, Finanzmanager-Zusatzmodul
                                                            Versicherungssumme = 0,  //#WG274: Keine Versicherungssumme da, Finanzmanager-Zusatzmodul
                                                            UnbegrenzteDeckung = true
                                                        }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.Wohngebaeudeversicherung,
                                ExternalID = "XSV100006",
                                Vertragsnummer = "WGH-120-100101",
                                Zahlweise = eZahlweise3P_VI.monatlich,
                                Versicherungsbeginn = new DateTime(2020, 5, 5),
                                Beitrag = 680,
                                Gesellschaft = "LVM",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind1
                                                  },
                                LeistungenWohngebaeude = new LeistungenWohngebaeude3P_VI
                                                             {
                                                                 Versicherungssumme = 450000,
                                                                 GleitenderNeuwert = false,
                                                                 Unterversicherungsverzicht = true
                                                             }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.Rechtsschutzversicherung,
                                ExternalID = "XSV100007",
                                Vertragsnummer = "RS-120-100101",
                                Zahlweise = eZahlweise3P_VI.monatlich,
                                Versicherungsbeginn = new DateTime(2020, 5, 5),
                                Beitrag = 500,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Partner,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind2
                                                  },
                                LeistungenRechtsschutz = new LeistungenRechtsschutz3P_VI
                                                             {
                                                                 DeckungssummeArt = eDeckungssummeArt3P_VI.pauschal,
                                                                 Deckungssumme = 25000,
                                                                 UnbegrenzteDeckung = false,
                                                                 PrivatRechtsschutz = false,
                                                                 VerkehrsRechtsschutz = false,
                                                                 ArbeitsRechtsschutz = false,
                                                                 MieterRechtsschutz = false,
                                                                 VermieterRechtsschutz = false,
                                                                 FamilienRechtsschutz = true,
                                                                 WohnungGrundstueckRechtsschutz = true
                                                             }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.Unfallversicherung,
                                ExternalID = "XPV100004",
                                Gesellschaft = "Allianz",
                                Vertragsnummer = "UV-120-100101",
                                Versicherungsbeginn = new DateTime(2020, 5, 5),
                                Beitrag = 100,
                                Zahlweise = eZahlweise3P_VI.monatlich,
                                Versicherungsnehmer = ePerson3P_VI.Partner,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  },
                                LeistungenUnfall = new LeistungenUnfall3P_VI
                                                       {
                                                           Invaliditaetsgrundsumme = 110000,
                                                           UnfallRente = 550,
                                                           Krankengeld = 21,
                                                           KrankengeldKarenzzeit = 44,
                                                           Todesfallleistung = 26000,
                                                           Progression = eUnfallProgression3P_VI.Variante225
                                                       }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.Bauleistungsversicherung,
                                ExternalID = "XSV100008",
                                Vertragsnummer = "BL-120-100101",
                                Zahlweise = eZahlweise3P_VI.jaehrlich,
                                Versicherungsbeginn = new DateTime(2020, 4, 4),
                                Beitrag = 100,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.Feuerrohbauversicherung,
                                ExternalID = "XSV100009",
                                Vertragsnummer = "FRB-120-100101",
                                Zahlweise = eZahlweise3P_VI.jaehrlich,
                                Versicherungsbeginn = new DateTime(2020, 4, 4),
                                Beitrag = 150,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.Elementar,
                                ExternalID = "XSV100010",
                                Vertragsnummer = "EV-120-100101",
                                Zahlweise = eZahlweise3P_VI.jaehrlich,
                                Versicherungsbeginn = new DateTime(2020, 4, 4),
                                Beitrag = 160,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kind1
                                                  }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.Glasbruch,
                                ExternalID = "XSV100011",
                                Vertragsnummer = "G-120-100101",
                                Zahlweise = eZahlweise3P_VI.jaehrlich,
                                Versicherungsbeginn = new DateTime(2020, 4, 4),
                                Beitrag = 100,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.Elektronik,
                                ExternalID = "XSV100012",
                                Vertragsnummer = "EV-120-100101",
                                Zahlweise = eZahlweise3P_VI.jaehrlich,
                                Versicherungsbeginn = new DateTime(2020, 4, 4),
                                Beitrag = 100,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kind2
                                                  }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.Inhalt,
                                ExternalID = "XSV100013",
                                Vertragsnummer = "IV-120-100101",
                                Zahlweise = eZahlweise3P_VI.jaehrlich,
                                Versicherungsbeginn = new DateTime(2020, 4, 4),
                                Beitrag = 100,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  }

                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.Sammlungen,
                                ExternalID = "XSV100014",
                                Vertragsnummer = "S-120-100101",
                                Zahlweise = eZahlweise3P_VI.jaehrlich,
                                Versicherungsbeginn = new DateTime(2020, 4, 4),
                                Beitrag = 100,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.Oldtimer,
                                ExternalID = "XSV100015",
                                Vertragsnummer = "OT-120-100101",
                                Zahlweise = eZahlweise3P_VI.jaehrlich,
                                Versicherungsbeginn = new DateTime(2020, 4, 4),
                                Beitrag = 100,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  }

                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.AuslandsUnfall,
                                ExternalID = "XSV100016",
                                Vertragsnummer = "AU-120-100101",
                                Zahlweise = eZahlweise3P_VI.jaehrlich,
                                Versicherungsbeginn = new DateTime(2020, 4, 4),
                                Beitrag = 100,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.Reiserücktritt,
                                ExternalID = "XSV100017",
                                Vertragsnummer = "RR-120-100101",
                                Zahlweise = eZahlweise3P_VI.jaehrlich,
                                Versicherungsbeginn = new DateTime(2020, 4, 4),
                                Beitrag = 100,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.Reisegepäck,
                                ExternalID = "XSV100018",
                                Vertragsnummer = "RG-120-100101",
                                Zahlweise = eZahlweise3P_VI.jaehrlich,
                                Versicherungsbeginn = new DateTime(2020, 4, 4),
                                Beitrag = 100,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.TierKV,
                                ExternalID = "XSV100019",
                                Vertragsnummer = "TKV-120-100101",
                                Zahlweise = eZahlweise3P_VI.jaehrlich,
                                Versicherungsbeginn = new DateTime(2020, 4, 4),
                                Beitrag = 100,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  }
                            },
                                      new Sachversicherung3P_VI
                            {
                                AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                Versicherungssparte = eSachversicherung3P_VI.TierLeben,
                                ExternalID = "XSV100020",
                                Vertragsnummer = "TL-120-100101",
                                Zahlweise = eZahlweise3P_VI.jaehrlich,
                                Versicherungsbeginn = new DateTime(2020, 4, 4),
                                Beitrag = 100,
                                Gesellschaft = "Allianz",
                                Versicherungsnehmer = ePerson3P_VI.Kunde,
                                VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  }
                            }
            };


            // PersVers2
            List<Personenversicherung3P_VI> pv = new List<Personenversicherung3P_VI>
            {
              new Personenversicherung3P_VI()
                             {
                                 // Personal contracts can carry several independent benefit blocks
                                 // at the same time. Most entries set one block that fits their
                                 // Versicherungssparte. The private health entry sets both
                                 // LeistungenKV and LeistungenPflege. The MultiRiskPolice entry at
                                 // the end fills all seven block types together. A block a
                                 // contract does not set stays unset, so readers should pick
                                 // blocks by presence and not by the kind of contract alone.
                                 // Dauer3P_VI values here carry only Jahre: insurance runs 62
                                 // years and payment runs 66. The two rent figures are a
                                 // guaranteed 600 and a surplus figure of 1100.
                                 AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                 Versicherungssparte = ePersonenversicherung3P_VI.Erwerbsunfaehigkeit,
                                 ExternalID = "XPV100001",
                                 Vertragsnummer = "EU-120-100101",
                                 Zahlweise = eZahlweise3P_VI.jaehrlich,
                                 Versicherungsbeginn = new DateTime(2020, 5, 5),
                                 Beitrag = 100,
                                 Gesellschaft = "Allianz",
                                 Versicherungsnehmer = ePerson3P_VI.Partner,
                                 VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Partner
                                                  },
                                 LeistungenEUBU = new LeistungenEUBU3P_VI()
                                                      {
                                                          Versicherungsdauer = new Dauer3P_VI()
                                                                                   {
                                                                                       Jahre = 62
                                                                                   },
                                                          Leistungsdauer = new Dauer3P_VI()
                                                                               {
                                                                                   Jahre = 66
                                                                               },
                                                          RenteGarantiert = 600,
                                                          RenteUeberschuss = 1100,
                                                          SteigerungImLeistungsfall = 1.32,
                                                          AbstrakterVerweisungsverzicht = false,
                                                          BeitragsbefreiungImLeistungsfall = false,
                                                          Dienstunfaehigkeitsklausel = false,
                                                          LeistungAbPflegeGrad =
                                                              ePflegegrad3P_VI.PflegeGrad2,
                                                          LeistungBeiBerufsunfall = true,
                                                          LeistungBeiFreizeitunfall = true,
                                                          LeistungBeiDU = true
                                                      }
                             },
                              new Personenversicherung3P_VI()
                             {
                                 AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                 Versicherungssparte = ePersonenversicherung3P_VI.Pflegetagegeldversicherung,
                                 ExternalID = "XPV100002",
                                 Gesellschaft = "ARAG",
                                 Vertragsnummer = "PT-120-100101",
                                 Versicherungsbeginn = new DateTime(2020, 4, 4),
                                 Beitrag = 47.78,
                                 Zahlweise = eZahlweise3P_VI.monatlich,
                                 Versicherungsnehmer = ePerson3P_VI.Kunde,
                                 LeistungenPflege = new LeistungenPflege3P_VI()
                                                        {
                                                            Einmalzahlung =
                                                                3000,
                                                            BeitragsfreiheitImPflegefallPG =
                                                                ePflegegrad3P_VI.PflegeGrad3,
                                                            Laienpflege = true,
                                                            EingabeProzentWerte = true,
                                                            AmbulantPflegedienst =
                                                                new LeistungenPflegeDetails3P_VI()
                                                                    {
                                                                        BetragPG5 =
                                                                            2700,
                                                                        BetragPG4 =
                                                                            2700,
                                                                        BetragPG3 =
                                                                            2000,
                                                                        BetragPG2 =
                                                                            1500,
                                                                        BetragPG1 =
                                                                            0
                                                                    },
                                                            Stationaer =
                                                                new LeistungenPflegeDetails3P_VI()
                                                                    {
                                                                        BetragPG5 =
                                                                            2700,
                                                                        BetragPG4 =
                                                                            2700,
                                                                        BetragPG3 =
                                                                            2000,
                                                                        BetragPG2 =
                                                                            1500,
                                                                        BetragPG1 =
                                                                            0
                                                                    }
                                                        }
                             },
                              new Personenversicherung3P_VI()
                             {
                                 AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                 Versicherungssparte = ePersonenversicherung3P_VI.KrankenversicherungPrivat,
                                 ExternalID = "XPV100003",
                                 Gesellschaft = "LVM",
                                 Vertragsnummer = "PK-120-100101",
                                 Versicherungsbeginn = new DateTime(2020, 5, 5),
                                 Beitrag  = 50,
                                 Zahlweise = eZahlweise3P_VI.halbjaehrlich,
                                 Versicherungsnehmer = ePerson3P_VI.Kunde,
                                 VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Partner,
                                                      ePerson3P_VI.Kind2
                                                  },
                                 LeistungenKV = new LeistungenKV3P_VI()
                                                    {
                                                        Krankengeld1 = 51,
                                                        Krankengeld1Karenzzeit = 44,
                                                        Krankengeld2 = 36,
                                                        Krankengeld2Karenzzeit = 71,
                                                        Krankengeld3 = 21,
                                                        Krankengeld3Karenzzeit = 110,
                                                        Zahnzusatzversicherung = true,
                                                        Sehhilfen = false,
                                                        Heilpraktiker = false,
                                                        StationaereLeistungen = true,
                                                        ChefarztBehandlung = true,
                                                        StationaerZusatz =
                                                            eKVStationaerZusatz3P_VI.EinOderZweiBettZimmer
                                                    },
                                 LeistungenPflege = new LeistungenPflege3P_VI()
                                                        {
                                                            Einmalzahlung =
                                                                3600,
                                                            BeitragsfreiheitImPflegefallPG =
                                                                ePflegegrad3P_VI.PflegeGrad2,
                                                            Laienpflege = true,
                                                            EingabeProzentWerte = true,
                                                            Stationaer =
                                                                new LeistungenPflegeDetails3P_VI()
                                                                    {
                                                                        BetragPG5 =
                                                                            3100,
                                                                        BetragPG4 =
                                                                            2800,
                                                                        BetragPG3 =
                                                                            2100,
                                                                        BetragPG2 =
                                                                            1600,
                                                                        BetragPG1 =
                                                                            800
                                                                    },
                                                            AmbulantPflegedienst =
                                                                new LeistungenPflegeDetails3P_VI()
                                                                    {
                                                                        BetragPG5 =
                                                                            3100,
                                                                        BetragPG4 =
                                                                            2800,
                                                                        BetragPG3 =
                                                                            2100,
                                                                        BetragPG2 =
                                                                            1600,
                                                                        BetragPG1 =
                                                                            800
                                                                    }
                                                        }
                             },
                              new Personenversicherung3P_VI()
                             {
                                 AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                 Versicherungssparte = ePersonenversicherung3P_VI.DreadDisease,
                                 ExternalID = "XPV100005",
                                 Gesellschaft = "LVM",
                                 Vertragsnummer = "DD-120-100101",
                                 Beitrag   = 56,
                                 Zahlweise = eZahlweise3P_VI.monatlich,
                                 Versicherungsbeginn = new DateTime(2020, 4, 4),
                                 Versicherungsnehmer = ePerson3P_VI.Kunde,
                                 VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  },
                                 LeistungenDD = new LeistungenDD3P_VI()
                                                    {
                                                        Versicherungssumme =
                                                            100000,
                                                        TodesfallleistungGarantiert =
                                                            50000,
                                                        TodesfallleistungUeberschuss =
                                                            75000
                                                    }
                             },
                              new Personenversicherung3P_VI()
                             {
                                 AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                 Versicherungssparte = ePersonenversicherung3P_VI.RisikoLebensversicherung,
                                 ExternalID = "XPV100006",
                                 Vertragsnummer = "RL-120-100101",
                                 Versicherungsbeginn = new DateTime(2020, 4, 4),
                                 Zahlweise = eZahlweise3P_VI.quartalsweise,
                                 Beitrag    = 45,
                                 Gesellschaft = "Hannoversche",
                                 Versicherungsnehmer = ePerson3P_VI.Kunde,
                                 VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  },
                                 LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_VI()
                                                                            {
                                                                                TodesfallleistungGarantiert =
                                                                                    75000,
                                                                                TodesfallleistungUeberschuss =
                                                                                    125000
                                                                            }
                             },
                              new Personenversicherung3P_VI()
                             {
                                 AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                 Versicherungssparte = ePersonenversicherung3P_VI.Grundfaehigkeit,
                                 ExternalID = "XPV100007",
                                 Vertragsnummer = "GF-120-100101",
                                 Versicherungsbeginn = new DateTime(2020, 5, 5),
                                 Zahlweise = eZahlweise3P_VI.jaehrlich,
                                 Beitrag    = 50,
                                 Gesellschaft = "LVM",
                                 Versicherungsnehmer = ePerson3P_VI.Kunde,
                                 VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  },
                                 LeistungenGrundfaehigkeit = new LeistungenGrundfaehigkeit3P_VI()
                                                                 {
                                                                     Rente = 1500
                                                                 }
                             },
                              new Personenversicherung3P_VI()
                             {
                                 AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                 Versicherungssparte = ePersonenversicherung3P_VI.KinderInvaliditaet,
                                 ExternalID = "XPV100008",
                                 Vertragsnummer = "KI-120-100101",
                                 Versicherungsbeginn = new DateTime(2020, 6, 6),
                                 Zahlweise = eZahlweise3P_VI.jaehrlich,
                                 Beitrag    = 60,
                                 Gesellschaft = "LVM",
                                 Versicherungsnehmer = ePerson3P_VI.Kunde,
                                 VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  },
                                 LeistungenInvaliditaet = new LeistungenInvaliditaet3P_VI()
                                                              {
                                                                  Rente = 1600
                                                              }
                             },
                              new Personenversicherung3P_VI()
                             {
                                 AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                                 Versicherungssparte = ePersonenversicherung3P_VI.MultiRiskPolice,
                                 ExternalID = "XPV100009",
                                 Gesellschaft = "Allianz",
                                 Vertragsnummer = "MR-120-100101",
                                 Versicherungsbeginn = new DateTime(2020, 4, 4),
                                 Beitrag = 50,
                                 Zahlweise = eZahlweise3P_VI.monatlich,
                                 Versicherungsnehmer = ePerson3P_VI.Kunde,
                                 VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde,
                                                      ePerson3P_VI.Kind1,
                                                      ePerson3P_VI.Kind2
                                                  },
                                 LeistungenEUBU = new LeistungenEUBU3P_VI()
                                                      {
                                                          Versicherungsdauer = new Dauer3P_VI()
                                                                                   {
                                                                                       Jahre = 63
                                                                                   },
                                                          Leistungsdauer = new Dauer3P_VI()
                                                                               {
                                                                                   Jahre = 65
                                                                               },
                                                          RenteGarantiert = 500,
                                                          RenteUeberschuss = 1000,
                                                          SteigerungImLeistungsfall = 1.23,
                                                          AbstrakterVerweisungsverzicht =
                                                              true,
                                                          BeitragsbefreiungImLeistungsfall =
                                                              true,
                                                          Dienstunfaehigkeitsklausel = true,
                                                          LeistungAbPflegeGrad =
                                                              ePflegegrad3P_VI.PflegeGrad3,
                                                          LeistungBeiBerufsunfall = true,
                                                          LeistungBeiFreizeitunfall = true,
                                                          LeistungBeiDU = true
                                                      },
                                 LeistungenPflege = new LeistungenPflege3P_VI()
                                                        {
                                                            Einmalzahlung =
                                                                3000,
                                                            BeitragsfreiheitImPflegefallPG =
                                                                ePflegegrad3P_VI.PflegeGrad3,
                                                            Laienpflege = true,
                                                            EingabeProzentWerte = true,
                                                            AmbulantPflegedienst =
                                                                new LeistungenPflegeDetails3P_VI()
                                                                    {
                                                                        BetragPG5 =
                                                                            2700,
                                                                        BetragPG4 =
                                                                            2700,
                                                                        BetragPG3 =
                                                                            2000,
                                                                        BetragPG2 =
                                                                            1500,
                                                                        BetragPG1 =
                                                                            0
                                                                    },
                                                            Stationaer =
                                                                new LeistungenPflegeDetails3P_VI()
                                                                    {
                                                                        BetragPG5 =
                                                                            2700,
                                                                        BetragPG4 =
                                                                            2700,
                                                                        BetragPG3 =
                                                                            2000,
                                                                        BetragPG2 =
                                                                            1500,
                                                                        BetragPG1 =
                                                                            0
                                                                    }
                                                        },
                                 LeistungenKV = new LeistungenKV3P_VI()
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
                                                        StationaerZusatz =
                                                            eKVStationaerZusatz3P_VI.EinOderZweiBettZimmer
                                                    },
                                 LeistungenDD = new LeistungenDD3P_VI()
                                                    {
                                                        Versicherungssumme =
                                                            100000,
                                                        TodesfallleistungGarantiert =
                                                            50000,
                                                        TodesfallleistungUeberschuss =
                                                            75000
                                                    },
                                 LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_VI()
                                                                            {
                                                                                TodesfallleistungGarantiert =
                                                                                    75000,
                                                                                TodesfallleistungUeberschuss =
                                                                                    125000
                                                                            },
                                 LeistungenGrundfaehigkeit = new LeistungenGrundfaehigkeit3P_VI()
                                                                 {
                                                                     Rente = 1500
                                                                 },
                                 LeistungenInvaliditaet = new LeistungenInvaliditaet3P_VI()
                                                              {
                                                                  Rente = 1600
                                                              }
                             }
            };

            // Geldanlage2
            List<Geldanlage3P_VI> ga = new List<Geldanlage3P_VI>
            {
                new Geldanlage3P_VI()
                                {
                                    // The single investment sets no AlleFelderUeberschreibbar, so
                                    // the method's flag does not reach it. A one-off deposit of
                                    // 10000 matches the current value of 10000. The three maturity
                                    // figures act as scenarios around the base value WertZumAblauf
                                    // of 10100: a lower alternative of 10050 and a higher one of
                                    // 10250. Ownership goes through Kontoinhaber, a list of
                                    // ePerson3P_VI that names both adults. Insurance-type entries
                                    // use Versicherungsnehmer and VersichertePersonen instead, so
                                    // code that walks every asset has to handle both ways of
                                    // assigning an owner.
                                    ArtDerGeldanlage = eGeldanlage3P_VI.Festgeld,
                                    ExternalID = "XGA100002",
                                    Institut = "On Vista",
                                    Vertragsnummer = "FG-120-100001",
                                    Einzahlung = 10000,
                                    Zahlweise = eZahlweise3P_VI.einmalig,
                                    Wertangabe = eWertangabe3P_VI.Vertrag,
                                    AktuellerWert = 10000,
                                    WertZumAblauf = 10100,
                                    WertZumAblaufAlternative1 = 10050,
                                    WertZumAblaufAlternative2 = 10250,

                                    // #WG112
                                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_VI.RenditeKlasse1,

                                    Kontoinhaber = new List<ePerson3P_VI>
                                                       {
                                                           ePerson3P_VI.Kunde, ePerson3P_VI.Partner
                                                       }
                                }
            };

            // GesAV1
            List<GesetzlicheAltersvorsorge3P_VI> gesAV = new List<GesetzlicheAltersvorsorge3P_VI>
            {
                new GesetzlicheAltersvorsorge3P_VI()
                    {
                        // Statutory pension entries assign their person through the single
                        // Zuordnung value rather than through a holder and an insured list, so
                        // each entry belongs to exactly one adult. The first two entries set no
                        // Beitrag, and only the professional pension scheme sets one, at 1000 a
                        // month. The projected pensions rise step by step. For the statutory
                        // pension they go from 1100 to 1300 to 1500, and for the civil-servant
                        // pension from 2000 to 2600 to 3100. Every entry marks its values as
                        // geschaetzt, which sets them apart from the contract-based values used in
                        // the private pension list.
                        AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                        ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_VI.GesetzlicheAltersrente,
                        ExternalID = "XGAV100001",
                        Traeger = "Deutsche Rentenversicherung",
                        Vertragsnummer = "GAV-120-100101",
                        Zahlweise = eZahlweise3P_VI.quartalsweise,
                        Versicherungsbeginn = new DateTime(2020, 2, 2),
                        Wertangabe = eWertangabe3P_VI.geschaetzt,
                        Altersrente = 1100,
                        AltersrenteHochrechnung1 = 1300,
                        AltersrenteHochrechnung2 = 1500,
                        Erwerbsminderungsrente = 1100,
                        Berufsunfaehigkeitsrente = 1100,
                        Rentenbeginn = new DateTime(2040, 1, 2),
                        Zuordnung = ePerson3P_VI.Partner,

                    },
                new GesetzlicheAltersvorsorge3P_VI()
                    {
                        AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                        ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_VI.Beamtenpension,
                        ExternalID = "XGAV100002",
                        Traeger = "kvw - Kommunale Versorgungskassen Westfalen-Lippe",
                        Vertragsnummer = "GAV-120-100102",
                        Zahlweise = eZahlweise3P_VI.monatlich,
                        Versicherungsbeginn = new DateTime(2020, 1, 1),
                        Wertangabe = eWertangabe3P_VI.geschaetzt,
                        Altersrente = 2000,
                        AltersrenteHochrechnung1 = 2600,
                        AltersrenteHochrechnung2 = 3100,
                        Erwerbsminderungsrente = 2100,
                        Berufsunfaehigkeitsrente = 2100,
                        Rentenbeginn = new DateTime(2040, 2, 1),
                        Zuordnung = ePerson3P_VI.Kunde
                    },
                 new GesetzlicheAltersvorsorge3P_VI()
                     {
                         AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                         ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_VI.BerufsstaendigeVersorgung,
                         ExternalID = "XGAV100003",
                         Traeger = "Versorgungswerk für Architekten",
                         Vertragsnummer = "GAV-120-100103",
                         Beitrag = 1000,
                         Zahlweise = eZahlweise3P_VI.monatlich,
                         Versicherungsbeginn = new DateTime(2020, 1, 1),
                         Wertangabe = eWertangabe3P_VI.geschaetzt,
                         Altersrente = 2000,
                         AltersrenteHochrechnung1 = 2500,
                         AltersrenteHochrechnung2 = 3000,
                         Erwerbsminderungsrente = 2000,
                         Berufsunfaehigkeitsrente = 2000,
                         Rentenbeginn = new DateTime(2040, 2, 1),
                         Zuordnung = ePerson3P_VI.Kunde


                     }
            };

            // Altersv2
            List<Altersvorsorge3P_VI> alv = new List<Altersvorsorge3P_VI>
            {
                new  Altersvorsorge3P_VI()
                        {
                            // Private pension entries fill different subsets of their optional
                            // fields. The BasisRente entry gives only the first projection,
                            // RenteHochrechnung1. The Riester entry sets no payout window and no
                            // projections, only Rente 500. The direct insurance entry is the only
                            // one that adds an EUBU block. Its Dauer3P_VI values combine Jahre and
                            // Monate, 20 years and 10 months each, while the personal contracts
                            // above use only Jahre. Holder and insured person differ in two
                            // entries: the partner holds the BasisRente that insures the client,
                            // and the client holds the Generali policy that insures the partner.
                            AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                            ArtDerAltersvorsorge = eAltersvorsorge3P_VI.BasisRente,
                            ExternalID = "XAV100001",
                            Gesellschaft = "LVM",
                            Vertragsnummer = "BR-120-100101",
                            Versicherungsbeginn = new DateTime(2020, 2, 2),
                            Beitrag = 210,
                            Zahlweise = eZahlweise3P_VI.jaehrlich,
                            AuszahlungAb = new DateTime(2030, 1, 2),
                            AuszahlungBis = new DateTime(2050, 2, 2),
                            Wertangabe = eWertangabe3P_VI.Vertrag,
                            Rente = 800,
                            RenteHochrechnung1 = 1100,
                            Versicherungsnehmer = ePerson3P_VI.Partner,
                            VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde
                                                  }
                        },
                new  Altersvorsorge3P_VI()
                        {
                            AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                            ArtDerAltersvorsorge = eAltersvorsorge3P_VI.DirektversicherungNach363,
                            ExternalID = "XAV100002",
                            Gesellschaft = "Allianz",
                            Vertragsnummer = "DV-120-100101",
                            Versicherungsbeginn = new DateTime(2020, 1, 1),
                            Beitrag = 200,
                            Zahlweise = eZahlweise3P_VI.monatlich,
                            AuszahlungAb = new DateTime(2030, 2, 1),
                            AuszahlungBis = new DateTime(2050, 1, 1),
                            Wertangabe = eWertangabe3P_VI.Vertrag,
                            Rente = 1000,
                            RenteHochrechnung1 = 1000,
                            RenteHochrechnung2 = 1000,
                            Versicherungsnehmer = ePerson3P_VI.Kunde,
                            VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde
                                                  },
                            LeistungenEUBU = new LeistungenEUBU3P_VI()
                                                 {
                                                     Versicherungsdauer = new Dauer3P_VI()
                                                                              {
                                                                                  Jahre = 20,
                                                                                  Monate = 10
                                                                              },
                                                     Leistungsdauer = new Dauer3P_VI()
                                                                          {
                                                                              Jahre = 20,
                                                                              Monate = 10
                                                                          },
                                                     RenteGarantiert = 1000,
                                                     RenteUeberschuss = 1200,
                                                     SteigerungImLeistungsfall = 1.23,
                                                     AbstrakterVerweisungsverzicht = true,
                                                     BeitragsbefreiungImLeistungsfall = true,
                                                     Dienstunfaehigkeitsklausel = true,
                                                     LeistungAbPflegeGrad =
                                                         ePflegegrad3P_VI.PflegeGrad3,
                                                     LeistungBeiBerufsunfall = true,
                                                     LeistungBeiFreizeitunfall = true,
                                                     LeistungBeiDU = true
                                                 },
                            LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_VI()
                                                                        {
                                                                            TodesfallleistungGarantiert
                                                                                = 100000,
                                                                            TodesfallleistungUeberschuss
                                                                                = 150000
                                                                        }

                        },
                new  Altersvorsorge3P_VI()
                        {
                            AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                            ArtDerAltersvorsorge = eAltersvorsorge3P_VI.RiesterRentePrivat,
                            ExternalID = "XAV100003",
                            Gesellschaft = "Allianz",
                            Vertragsnummer = "RR-120-100101",
                            Versicherungsbeginn = new DateTime(2016, 1, 1),
                            Beitrag = 175,
                            Zahlweise = eZahlweise3P_VI.monatlich,
                            Rente = 500,
                            Versicherungsnehmer = ePerson3P_VI.Partner,
                            Wertangabe = eWertangabe3P_VI.Vertrag,
                            VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Partner
                                                  }

                        },
                new  Altersvorsorge3P_VI()
                        {
                            AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                            ArtDerAltersvorsorge = eAltersvorsorge3P_VI.LebensversicherungFondsgebunden,
                            ExternalID = "XAV100004",
                            Gesellschaft = "LVM",
                            Vertragsnummer = "KL-120-100101",
                            Versicherungsbeginn = new DateTime(2020, 1, 1),
                            Beitrag = 1000,
                            Zahlweise = eZahlweise3P_VI.jaehrlich,
                            AuszahlungAb = new DateTime(2030, 2, 1),
                            AuszahlungBis = new DateTime(2050, 1, 1),
                            Wertangabe = eWertangabe3P_VI.Vertrag,
                            Rente = 1000,
                            RenteHochrechnung1 = 1000,
                            RenteHochrechnung2 = 1000,
                            Versicherungsnehmer = ePerson3P_VI.Kunde,
                            VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Kunde
                                                  },
                            LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_VI()
                                                                        {
                                                                            TodesfallleistungGarantiert
                                                                                = 100000,
                                                                            TodesfallleistungUeberschuss
                                                                                = 100000
                                                                        }

                        },
                new  Altersvorsorge3P_VI()
                        {
                            AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                            ArtDerAltersvorsorge = eAltersvorsorge3P_VI.LebensversicherungKapitalgebunden,
                            ExternalID = "XAV100005",
                            Gesellschaft = "Generali",
                            Vertragsnummer = "KL-120-100002",
                            Versicherungsbeginn = new DateTime(2021, 1, 1),
                            Beitrag = 500,
                            Zahlweise = eZahlweise3P_VI.jaehrlich,
                            AuszahlungAb = new DateTime(2030, 2, 1),
                            AuszahlungBis = new DateTime(2050, 1, 1),
                            Wertangabe = eWertangabe3P_VI.Vertrag,
                            Rente = 500,
                            RenteHochrechnung1 = 500,
                            RenteHochrechnung2 = 500,
                            Versicherungsnehmer = ePerson3P_VI.Kunde,
                            VersichertePersonen = new List<ePerson3P_VI>
                                                  {
                                                      ePerson3P_VI.Partner
                                                  },
                            LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_VI()
                                                                        {TodesfallleistungGarantiert = 50000, TodesfallleistungUeberschuss = 50000}
                        }
            };

            // Beteilg1
            List<Beteiligung3P_VI> bet = new List<Beteiligung3P_VI>
            {
                new Beteiligung3P_VI()
                    {
                        // The participation entry names its owners through Eigentuemer, which is a
                        // third list shape next to Kontoinhaber and VersichertePersonen. It
                        // receives no AlleFelderUeberschreibbar. Payments are 300 monthly.
                        // AktuellerWert, WertZumAblauf and both alternatives all equal 10000, so
                        // every scenario computed from this entry yields the same value. Only the
                        // investment entry shows a spread between its scenarios. As in the
                        // Geldanlage entry, the RenditeKlasse is set just under the existing WG112
                        // marker, using the same RenditeKlasse1 value.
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

                        // #WG112
                        RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_VI.RenditeKlasse1,
                        
                        Eigentuemer = new List<ePerson3P_VI>()
                                          {
                                              ePerson3P_VI.Kunde,
                                              ePerson3P_VI.Partner
                                          }
                    }
            };


            // Zusammenbauen des Gesamtfalls
            Fall3P_VI result = new Fall3P_VI
                                    {
                                        ExternalID = "XF100001",
                                        Familienstand =
                                            eFamilienstand3P_VI.verheiratet,
                                        Prognosedatum = DateTime.Today,
                                        Hochzeitsdatum = new DateTime(2014, 5, 2),
                                        Kunde = kunde,
                                        Partner = partner,
                                        Kinder = new List<Kind3P_VI>
                                                 {
                                                     kind1,
                                                     kind2
                                                 },
                                        Sachversicherungen = sv,
                                        Personenversicherungen = pv,
                                        Geldanlagen = ga,
                                        GesetzlicheAltersvorsorgen = gesAV,
                                        Altersvorsorgen = alv,
                                        Beteiligungen = bet

                                    };

            // The Fall takes over the local lists and person objects built above directly, so
            // later changes to result.Kinder or any contract list change the same objects that the
            // locals referenced. Kinder holds kind1 first and kind2 second. Familienstand is
            // verheiratet and a Hochzeitsdatum is set, which matches the presence of a partner.
            // Prognosedatum comes from DateTime.Today, the only value here that depends on when
            // the method runs. Two calls on different days therefore return cases that differ in
            // that field, and any test comparing the whole case against stored data must leave
            // that field out of the comparison.
            return result;
        }

    }
}
