/*
 * Assembles one complete, hard-coded Fall3P_V3 case through object initializers. It takes no input
 * and uses no state outside the local result. Control runs straight down: the root object first,
 * then the two adults, then each list section created and filled in turn, and finally the
 * Haushaltsausgaben object with one entry per expense field. Contracts, holdings and assets never
 * hold object references to persons; they name them through ePerson3P_V3 values, so persons and
 * the entries that point at them are tied only by those values. The method uses no other member of
 * the partial class BeispielFall3P_V3.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.V3;
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.SharedEnums;
using Finanzplaner.Ressourcen;
using System.Xml.Serialization;

namespace Finanzplaner.Daten3P.V3.Beispiel
{
    public sealed partial class BeispielFall3P_V3
    {
        /// <summary>
        /// Builds a fully populated case for a married couple with two children, covering nearly
        /// every section of Fall3P_V3: persons, property and personal insurance, investments,
        /// statutory and private pensions, holdings, loans, real estate, other assets and household
        /// spending. Every call returns a new object graph, so callers may change the result
        /// without affecting later calls.
        /// </summary>
        public Fall3P_V3 SetzeBeispiel2b()
        {
            // The root is a fresh instance, and each section below gets a newly built list or
            // object before anything is added to it. So the method does not depend on whether the
            // Fall3P_V3 constructor creates these collections, and any list the constructor might
            // make is replaced rather than appended to. Building everything from new objects is
            // also what keeps two results from sharing a list or a nested object.
            Fall3P_V3 result = new Fall3P_V3();

            // The ExternalID values act as identifiers in the data exchange. They differ across
            // the case ("4711" to "4721", "1" to "24", "7A", "7b", "7c"), so any new entry should
            // use a value not already used here to keep them apart.
            result.ExternalID = "4711";
            // Familienstand, the Hochzeitsdatum and the Partner object describe the same couple
            // but are set on their own, and nothing here checks that they agree. Changing the
            // status to a single one would still leave the wedding date and the Partner in the
            // case unless those are removed as well.
            result.Familienstand = eFamilienstand3P_V3.verheiratet;
            // The wedding date falls after both partners' birth dates and before the children's,
            // so the example stays consistent in time with the Geburtsdatum values set below.
            result.Hochzeitsdatum = new DateTime(2016, 6, 2);

            // The Kunde is the main person of the case. Entries below that name
            // ePerson3P_V3.Kunde, as policyholder, account holder, borrower or owner, refer to
            // this object.
            result.Kunde = new Erwachsener3P_V3()
            {
                ExternalID = "4712",
                Anrede = eAnrede3P_V3.Herr,
                Vorname = "Hugo",
                Nachname = "Summers",
                Titel = "Dr.",
                Namenszusatz = "Von Testhausen",
                Geburtsdatum = new System.DateTime(2000, 2, 2),
                Berufsgruppe = eBerufsgruppe3P_V3.Angestellter,
                Kirchensteuerpflichtig = true,
                Bundesland = eBundesland3P_V3.NordrheinWestfalen,
                Kontaktdaten = new Kontaktdaten3P_V3()
                {
                    Anschrift = new Anschrift3P_V3()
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
                    EMailGeschaeftlich = "firma@example.com"
                },
                Zusatzangaben = new Zusatzangaben3P_V3()
                {
                    Steuernummer = "12345678",
                    Berufsangaben = new Berufsangaben3P_V3()
                    {
                        AusgeuebterBeruf = "Maler"
                    },
                    Bankverbindung = new Bankverbindung3P_V3()
                    {
                        IBAN = "DE08 700 9 01 00 1 234 5678 90",
                        BIC = "GENODEF1M04",
                        Institut = "Hausbank München",
                        Inhaber = "Hugo Summers"
                    }
                },
                Gehaltsangaben = new Gehaltsangaben3P_V3()
                {
                    Bruttogehalt = 4000,
                    VWL_AN_Anteil = 26.59,
                    VWL_AG_Anteil = 13.41,
                    GeldwerterVorteil = 500,
                    FreiHinzurechnungsBetrag = 200,
                    Kinderfreibetrag = eKinderfreibetragGesamt3P_V3.Freibetrag35,
                    Steuerklasse = eSteuerklasse3P_V3.Vier,
                    SteuerklasseIVFaktor = 0.7
                },
                Krankenversicherung = new KV3P_V3()
                {
                    Versicherungstyp = eKrankenversicherung3P_V3.Pflicht,
                    GKV_Zusatzbeitrag = 1.3,
                    Beschreibung = "Techniker Krankenkasse"
                },
                NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P_V3()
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
                    Buergschaft = 7,
                }
            };

            // The Partner carries fewer salary fields than the Kunde: there is no Steuerklasse,
            // factor or Kinderfreibetrag. This gives the case a second adult with a sparser set of
            // values beside a complete one. It also holds both GKV and PKV amounts under a Pflicht
            // cover, so both groups of fields are present.
            result.Partner = new Erwachsener3P_V3()
            {
                ExternalID = "4713",
                Anrede = eAnrede3P_V3.Frau,
                Vorname = "Buffy",
                Nachname = "Summers",
                Geburtsdatum = new System.DateTime(2001, 3, 2),
                Berufsgruppe = eBerufsgruppe3P_V3.AngestellterOeffentlichenDienst,
                Kirchensteuerpflichtig = true,
                Bundesland = eBundesland3P_V3.NordrheinWestfalen,
                Kontaktdaten = new Kontaktdaten3P_V3()
                {
                    Anschrift = new Anschrift3P_V3()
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
                    EMailGeschaeftlich = "firma@example2.com"
                },
                Zusatzangaben = new Zusatzangaben3P_V3()
                {
                    Steuernummer = "12345679",
                    Berufsangaben = new Berufsangaben3P_V3()
                    {
                        AusgeuebterBeruf = "Sachbearbeiterin"
                    },
                    Bankverbindung = new Bankverbindung3P_V3()
                    {
                        IBAN = "DE29 1001 0010 0987 6543 21",
                        BIC = "PBNKDEFFXXX",
                        Institut = "Postbank",
                        Inhaber = "Buffy Summers"
                    }
                },
                Gehaltsangaben = new Gehaltsangaben3P_V3()
                {
                    Bruttogehalt = 1500,
                    VWL_AN_Anteil = 26.59,
                    VWL_AG_Anteil = 13.41,
                    GeldwerterVorteil = 200,
                    FreiHinzurechnungsBetrag = 0
                },
                Krankenversicherung = new KV3P_V3()
                {
                    Versicherungstyp = eKrankenversicherung3P_V3.Pflicht,
                    GKV_Zusatzbeitrag = 1.3,
                    Beschreibung = "Techniker Krankenkasse",
                    PKV_BeitragBasisleistungen = 123.45,
                    PKV_BeitragKomfortleistungen = 10,
                    PKV_BeitragPflege = 15,
                    GKV_KinderlosAb23 = false
                },
                NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P_V3()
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

            // The list starts empty and gets two Adds. Each child sets only ExternalID, names,
            // Geburtsdatum, Geschlecht and a Krankenversicherung holding just the Versicherungstyp
            // FamilienMitversicherung. None of the contribution or PKV fields seen on the adults'
            // KV3P_V3 objects are set for them.
            result.Kinder = new List<Kind3P_V3>();
            // Kinder are matched to ePerson3P_V3.Kind1 and Kind2 by their position in this list,
            // so insurances, contracts and holdings that name Kind1 or Kind2 refer to the first
            // and second child added here. Reordering or removing a child changes whom those
            // references point to.
            result.Kinder.Add(new Kind3P_V3()
            {
                ExternalID = "4716",
                Vorname = "Hermine",
                Nachname = "Summers",
                Geburtsdatum = new DateTime(2018, 4, 4),
                Geschlecht = eGeschlecht3P_V3.Weiblich,
                Krankenversicherung = new KV3P_V3()
                {
                    Versicherungstyp = eKrankenversicherung3P_V3.FamilienMitversicherung,
                }
            });
            // The second child's ExternalID follows the first (4716, 4717). The 47xx range is not
            // kept for persons: 4714 and 4715 appear on two Personenversicherungen, and 4718 to
            // 4721 on the loans and flats. A new person therefore needs a value checked against
            // the whole method.
            result.Kinder.Add(new Kind3P_V3()
            {
                ExternalID = "4717",
                Vorname = "Max",
                Nachname = "Summers",
                Geburtsdatum = new DateTime(2020, 4, 4),
                Geschlecht = eGeschlecht3P_V3.Maennlich,
                Krankenversicherung = new KV3P_V3()
                {
                    Versicherungstyp = eKrankenversicherung3P_V3.FamilienMitversicherung,
                }
            });

            // Every Sachversicherung sets a different Zahlweise or a different benefit block
            // (Haftpflicht, Wohngebaeude, Hausrat, Unfall, Rechtsschutz). Together they fill each
            // Leistungen type at least once.
            result.Sachversicherungen = new List<Sachversicherung3P_V3>();
            // This policy and the Rechtsschutz policy list all four persons as insured. The other
            // property policies set no VersichertePersonen or Versicherungsnehmer, so both the
            // filled and the unset form appear in the data.
            result.Sachversicherungen.Add(new Sachversicherung3P_V3()
            {
                VersichertePersonen = new List<ePerson3P_V3>() { ePerson3P_V3.Kunde, ePerson3P_V3.Partner, ePerson3P_V3.Kind1, ePerson3P_V3.Kind2 },
                Versicherungsnehmer = ePerson3P_V3.Kunde,
                Versicherungssparte = eSachversicherung3P_V3.PrivatHaftpflicht,
                Beitrag = 100,
                ExternalID = "1",
                Gesellschaft = "Allianz",
                Versicherungsbeginn = new DateTime(2020, 4, 4),
                Vertragsnummer = "PH-120-100001",
                Zahlweise = eZahlweise3P_V3.jaehrlich,
                LeistungenHaftpflicht = new LeistungenHaftpflicht3P_V3()
                {
                    DeckungssummeArt = eDeckungssummeArt3P_V3.pauschal,
                    DeckungssummePauschal = 3000 * 1000,
                    Kaskoversicherung = eKaskoversicherung3P_V3.Teilkasko
                }
            });
            // The detailed Deckungssumme form fills the three separate sums in place of
            // DeckungssummePauschal. This gives the detailed branch of eDeckungssummeArt3P_V3 an
            // example next to the pauschal one above.
            result.Sachversicherungen.Add(new Sachversicherung3P_V3()
            {
                Versicherungssparte = eSachversicherung3P_V3.KFZ,
                Beitrag = 390,
                ExternalID = "2",
                Gesellschaft = "HUk Coburg",
                Versicherungsbeginn = new DateTime(2020, 4, 4),
                Vertragsnummer = "00001",
                Zahlweise = eZahlweise3P_V3.halbjaehrlich,
                LeistungenHaftpflicht = new LeistungenHaftpflicht3P_V3()
                {
                    DeckungssummeArt = eDeckungssummeArt3P_V3.detailliert,
                    DeckungssummePersonenschaeden = 10 * 1000 * 1000,
                    DeckungssummeSachschaeden = 10 * 1000 * 1000,
                    DeckungssummeVermoegensschaeden = 5 * 1000 * 1000,
                    Kaskoversicherung = eKaskoversicherung3P_V3.Vollkasko
                }
            });
            // The Versicherungssumme of 400 * 1000 = 400,000 equals both the Verkehrswert and the
            // WertdesGebaudes given on each of the two Immobilien further down. Like the KFZ,
            // Hausrat and Unfall policies, this entry names no Versicherungsnehmer and no
            // VersichertePersonen. It fills only LeistungenWohngebaeude and leaves the other
            // benefit blocks unset.
            result.Sachversicherungen.Add(new Sachversicherung3P_V3()
            {
                Versicherungssparte = eSachversicherung3P_V3.Wohngebaeudeversicherung,
                Beitrag = 670,
                ExternalID = "3",
                Gesellschaft = "Allianz",
                Versicherungsbeginn = new DateTime(2020, 4, 4),
                Vertragsnummer = "rt35 / jdfgj",
                Zahlweise = eZahlweise3P_V3.jaehrlich,
                LeistungenWohngebaeude = new LeistungenWohngebaeude3P_V3()
                {
                    Versicherungssumme = 400 * 1000,
                    GleitenderNeuwert = true,
                    Unterversicherungsverzicht = false
                }
            });
            // Wohnflaeche 200 equals the two flats below together (100 + 100). The insured sum
            // 1000 * 130 = 130,000 spread over 200 square metres gives 650 per square metre. That
            // is the same rate as the first flat's Neuwert of 65,000 over its 100 square metres.
            result.Sachversicherungen.Add(new Sachversicherung3P_V3()
            {
                Versicherungssparte = eSachversicherung3P_V3.Hausrat,
                Beitrag = 123,
                ExternalID = "4",
                Gesellschaft = "Allianz",
                Versicherungsbeginn = new DateTime(2020, 4, 4),
                Vertragsnummer = "HR-120-100001",
                Zahlweise = eZahlweise3P_V3.jaehrlich,
                LeistungenHausrat = new LeistungenHausrat3P_V3()
                {
                    Wohnflaeche = 200,
                    Versicherungssumme = 1000 * 130,
                    UnbegrenzteDeckung = true
                }
            });
            // The ExternalID "8" is out of sequence with its neighbours ("4" before, "5" after).
            // Only the values need to differ; their order in the list does not matter.
            result.Sachversicherungen.Add(new Sachversicherung3P_V3()
            {
                Versicherungssparte = eSachversicherung3P_V3.Unfallversicherung,
                Beitrag = 98.88,
                ExternalID = "8",
                Gesellschaft = "Europa",
                Versicherungsbeginn = new DateTime(2020, 4, 4),
                Vertragsnummer = "UV-120-100001",
                Zahlweise = eZahlweise3P_V3.jaehrlich,
                LeistungenUnfall = new LeistungenUnfall3P_V3()
                {
                    Invaliditaetsgrundsumme = 100 * 1000,
                    Progression = eUnfallProgression3P_V3.Variante225,
                    UnfallRente = 500,
                    Krankengeld = 20,
                    KrankengeldKarenzzeit = 43,
                    Todesfallleistung = 25 * 1000
                }
            });
            // This block sets a pauschal Deckungssumme of 20 * 1000 = 20,000 together with
            // UnbegrenzteDeckung true, so the policy carries both a stated sum and the unlimited
            // flag. All eight Rechtsschutz areas are switched on. It is the only property policy
            // besides the Haftpflicht that names insured persons and a policyholder.
            result.Sachversicherungen.Add(new Sachversicherung3P_V3()
            {
                Versicherungssparte = eSachversicherung3P_V3.Rechtsschutzversicherung,
                Beitrag = 450,
                ExternalID = "5",
                VersichertePersonen = new List<ePerson3P_V3>() { ePerson3P_V3.Kunde, ePerson3P_V3.Partner, ePerson3P_V3.Kind1, ePerson3P_V3.Kind2 },
                Versicherungsnehmer = ePerson3P_V3.Kunde,
                Gesellschaft = "Advocard",
                Versicherungsbeginn = new DateTime(2020, 4, 4),
                Vertragsnummer = "RS-120-100001",
                Zahlweise = eZahlweise3P_V3.jaehrlich,
                LeistungenRechtsschutz = new LeistungenRechtsschutz3P_V3()
                {
                    Deckungssumme = 20 * 1000,
                    DeckungssummeArt = eDeckungssummeArt3P_V3.pauschal,
                    UnbegrenzteDeckung = true,
                    ArbeitsRechtsschutz = true,
                    FamilienRechtsschutz = true,
                    MieterRechtsschutz = true,
                    PrivatRechtsschutz = true,
                    VerkehrsRechtsschutz = true,
                    VermieterRechtsschutz = true,
                    WohnungGrundstueckRechtsschutz = true
                }
            });

            // The personal insurances cover every Leistungen type of Personenversicherung3P_V3 at
            // least once. Some entries leave optional parts empty, such as the missing
            // Versicherungsbeginn on the DreadDisease policy and the missing Einmalzahlung on the
            // last Pflegetagegeld policy.
            result.Personenversicherungen = new List<Personenversicherung3P_V3>();
            // The monthly Beitrag of 78.77 comes to 12 * 78.77 = 945.24 a year. Both Dauer3P_V3
            // values set only Jahre (63 and 65) and leave Monate unset, unlike the
            // Direktversicherung further down, which sets both. The insured persons are the Kunde
            // and both children, but not the Partner. The guaranteed and surplus Rente together
            // come to 500 + 1000 = 1,500.
            result.Personenversicherungen.Add(new Personenversicherung3P_V3()
            {
                Versicherungssparte = ePersonenversicherung3P_V3.Berufsunfaehigkeit,
                Gesellschaft = "Stuttgarter Versicherung",
                VersichertePersonen = new List<ePerson3P_V3>() { ePerson3P_V3.Kunde, ePerson3P_V3.Kind1, ePerson3P_V3.Kind2 },
                Versicherungsnehmer = ePerson3P_V3.Kunde,
                ExternalID = "6",
                Vertragsnummer = "BU-120-100001",
                Zahlweise = eZahlweise3P_V3.monatlich,
                Versicherungsbeginn = new DateTime(2020, 4, 4),
                Beitrag = 78.77,
                LeistungenEUBU = new LeistungenEUBU3P_V3()
                {
                    Versicherungsdauer = new Dauer3P_V3() { Jahre=63 },
                    Leistungsdauer = new Dauer3P_V3() { Jahre=65 },
                    RenteGarantiert = 500,
                    RenteUeberschuss = 1000,
                    SteigerungImLeistungsfall = 1.23,
                    AbstrakterVerweisungsverzicht = true,
                    BeitragsbefreiungImLeistungsfall = true,
                    Dienstunfaehigkeitsklausel = true,
                    LeistungAbPflegeGrad = ePflegegrad3P_V3.PflegeGrad3,
                    LeistungBeiBerufsunfall = true,
                    LeistungBeiDU = true,
                    LeistungBeiFreizeitunfall = true
                }
            });
            // The Pflegetagegeld amounts per Pflegegrad rise from PG1 to PG5. With
            // EingabeProzentWerte set to true, the same fields are paired with the percent input
            // mode, while the private health policy below pairs similar amounts with false.
            result.Personenversicherungen.Add(new Personenversicherung3P_V3()
            {
                Versicherungssparte = ePersonenversicherung3P_V3.Pflegetagegeldversicherung,
                Beitrag = 47.78,
                ExternalID = "7",
                Gesellschaft = "Arag",
                Versicherungsbeginn = new DateTime(2020, 4, 4),
                Vertragsnummer = "PT-120-100001",
                Zahlweise = eZahlweise3P_V3.monatlich,
                LeistungenPflege = new LeistungenPflege3P_V3()
                {
                    Stationaer = new LeistungenPflegeDetails3P_V3()
                    {
                        BetragPG5 = 2700,
                        BetragPG4 = 2700,
                        BetragPG3 = 2000,
                        BetragPG2 = 1500,
                        BetragPG1 = 0
                    },
                    AmbulantPflegedienst = new LeistungenPflegeDetails3P_V3()
                    {
                        BetragPG5 = 2700,
                        BetragPG4 = 2700,
                        BetragPG3 = 2000,
                        BetragPG2 = 1500,
                        BetragPG1 = 0
                    },
                    Einmalzahlung = 3000,
                    BeitragsfreiheitImPflegefallPG = ePflegegrad3P_V3.PflegeGrad3,
                    Laienpflege = true,
                    EingabeProzentWerte = true
                }
            });
            // This is the only quartalsweise payment in the case: 45 per quarter is 4 * 45 = 180 a
            // year. The guaranteed and surplus death benefits add to 75,000 + 125,000 = 200,000.
            // No insured persons and no policyholder are set, so the policy is tied to no
            // ePerson3P_V3 value.
            result.Personenversicherungen.Add(new Personenversicherung3P_V3()
            {
                Versicherungssparte = ePersonenversicherung3P_V3.RisikoLebensversicherung,
                Beitrag = 45,
                ExternalID = "9",
                Gesellschaft = "Hannoversche",
                Versicherungsbeginn = new DateTime(2020, 4, 4),
                Vertragsnummer = "RL-120-100001",
                Zahlweise = eZahlweise3P_V3.quartalsweise,
                LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_V3()
                {
                    TodesfallleistungGarantiert = 75 * 1000,
                    TodesfallleistungUeberschuss = 125 * 1000
                }
            });
            // This one policy carries two benefit blocks at once, LeistungenKV and
            // LeistungenPflege, so an entry is not limited to the block that matches its
            // Versicherungssparte. Sickness benefit comes in two stages: 50 after a Karenzzeit of
            // 43 and 20 after 100. Unlike both Pflegetagegeld policies, BetragPG1 here is 700
            // rather than 0. Its ExternalID "7A" mixes a digit and a letter, as do "7b" and "7c",
            // so code reading ExternalID cannot assume numeric values.
            result.Personenversicherungen.Add(new Personenversicherung3P_V3()
            {
                Versicherungssparte = ePersonenversicherung3P_V3.KrankenversicherungPrivat,
                Beitrag = 47.78,
                ExternalID = "7A",
                Gesellschaft = "LVM",
                Versicherungsbeginn = new DateTime(2020, 4, 4),
                Vertragsnummer = "PK-120-100001",
                Zahlweise = eZahlweise3P_V3.monatlich,
                LeistungenKV = new LeistungenKV3P_V3()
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
                    Sehhilfen = true
                },
                LeistungenPflege = new LeistungenPflege3P_V3()
                {
                    Stationaer = new LeistungenPflegeDetails3P_V3()
                    {
                        BetragPG5 = 3000,
                        BetragPG4 = 2700,
                        BetragPG3 = 2000,
                        BetragPG2 = 1500,
                        BetragPG1 = 700
                    },
                    AmbulantPflegedienst = new LeistungenPflegeDetails3P_V3()
                    {
                        BetragPG5 = 3000,
                        BetragPG4 = 2700,
                        BetragPG3 = 2000,
                        BetragPG2 = 1500,
                        BetragPG1 = 700
                    },
                    Einmalzahlung = 3500,
                    BeitragsfreiheitImPflegefallPG = ePflegegrad3P_V3.PflegeGrad1,
                    Laienpflege = false,
                    EingabeProzentWerte = false
                }
            });
            // The death benefits add to 50,000 + 75,000 = 125,000, which is above the
            // Versicherungssumme of 100,000. The Vertragsnummer contains a space, as do the loan
            // number "0815 / 475" and the berufsstaendige number "121 / 1233 / ABX". Contract
            // numbers here are free text with no fixed format.
            result.Personenversicherungen.Add(new Personenversicherung3P_V3()
            {
                Versicherungssparte = ePersonenversicherung3P_V3.DreadDisease,
                Beitrag = 55,
                ExternalID = "7b",
                Gesellschaft = "Nürnberger",
                Vertragsnummer = "0815 234876234",
                Zahlweise = eZahlweise3P_V3.monatlich,
                LeistungenDD = new LeistungenDD3P_V3()
                {
                    Versicherungssumme = 100 * 1000,
                    TodesfallleistungGarantiert = 50 * 1000,
                    TodesfallleistungUeberschuss = 75 * 1000
                }
            });
            // The Versicherungsbeginn of this policy and of the next one differs from the date
            // shared by most other contracts. Each of the two fills a benefit block with a single
            // field, a Rente of 1,500 and 1,600, against yearly Beitraege of 50 and 60.
            result.Personenversicherungen.Add(new Personenversicherung3P_V3()
            {
                Versicherungssparte = ePersonenversicherung3P_V3.Grundfaehigkeit,
                Beitrag = 50,
                ExternalID = "4714",
                Gesellschaft = "Allianz",
                Versicherungsbeginn = new DateTime(2020, 5, 5),
                Vertragsnummer = "GF-120-100001",
                Zahlweise = eZahlweise3P_V3.jaehrlich,
                LeistungenGrundfaehigkeit = new LeistungenGrundfaehigkeit3P_V3()
                {
                    Rente = 1500
                }
            });
            // Like the Grundfaehigkeit policy above, this entry names no insured person and no
            // policyholder, so nothing in the data ties it to either child through an ePerson3P_V3
            // value. Its ExternalID "4715" comes from the 47xx range rather than the short numeric
            // IDs used by most other contracts.
            result.Personenversicherungen.Add(new Personenversicherung3P_V3()
            {
                Versicherungssparte = ePersonenversicherung3P_V3.KinderInvaliditaet,
                Beitrag = 60,
                ExternalID = "4715",
                Gesellschaft = "LVM",
                Versicherungsbeginn = new DateTime(2020, 6, 6),
                Vertragsnummer = "KI-120-100001",
                Zahlweise = eZahlweise3P_V3.jaehrlich,
                LeistungenInvaliditaet = new LeistungenInvaliditaet3P_V3()
                {
                    Rente = 1600
                }
            });

            // This second Pflegetagegeld policy has the same Sparte and Gesellschaft as the first
            // but a different Vertragsnummer and ExternalID. It leaves out Einmalzahlung, the
            // Beitragsfreiheit grade and both flags, so the case contains a duplicate Sparte with
            // a sparse benefit block.
            result.Personenversicherungen.Add(new Personenversicherung3P_V3()
            {
                Versicherungssparte = ePersonenversicherung3P_V3.Pflegetagegeldversicherung,
                Beitrag = 47.78,
                ExternalID = "7c",
                Gesellschaft = "Arag",
                Versicherungsbeginn = new DateTime(2020, 4, 4),
                Vertragsnummer = "PT-120-100002",
                Zahlweise = eZahlweise3P_V3.monatlich,
                LeistungenPflege = new LeistungenPflege3P_V3()
                {
                    Stationaer = new LeistungenPflegeDetails3P_V3()
                    {
                        BetragPG5 = 2700,
                        BetragPG4 = 2700,
                        BetragPG3 = 2000,
                        BetragPG2 = 1500,
                        BetragPG1 = 0
                    },
                    AmbulantPflegedienst = new LeistungenPflegeDetails3P_V3()
                    {
                        BetragPG5 = 2700,
                        BetragPG4 = 2700,
                        BetragPG3 = 2000,
                        BetragPG2 = 1500,
                        BetragPG1 = 0
                    }
                }
            });

            // The investments mix a regular payment (Einzahlung per year), a single payment
            // (einmalig with Einzahlung equal to AktuellerWert) and a Bausparvertrag with its own
            // benefit block. This exercises each combination of Zahlweise and Wertangabe.
            result.Geldanlagen = new List<Geldanlage3P_V3>();
            // The Aktien entry is the only investment held jointly by Kunde and Partner and the
            // only one with a Vertragsnummer. Its two alternative end values lie on either side of
            // WertZumAblauf: 18,000 below and 22,000 above the 20,000 main value. At 100 a year,
            // the Einzahlung is small against the 10,000 rise from AktuellerWert to WertZumAblauf.
            result.Geldanlagen.Add(new Geldanlage3P_V3()
            {
                ExternalID = "10",
                ArtDerGeldanlage = eGeldanlage3P_V3.Aktien,
                Kontoinhaber = new List<ePerson3P_V3>() { ePerson3P_V3.Kunde, ePerson3P_V3.Partner },
                Institut = "On Vista",
                Vertragsnummer = "V-123466",
                Einzahlung = 100,
                Zahlweise = eZahlweise3P_V3.jaehrlich,
                Wertangabe = eWertangabe3P_V3.geschaetzt,
                AktuellerWert = 10 * 1000,
                WertZumAblauf = 20 * 1000,
                WertZumAblaufAlternative1 = 22 * 1000,
                WertZumAblaufAlternative2 = 18 * 1000,
                RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse2
            });
            // The Festgeld is the only einmalig payment in the case. Its end values are written as
            // products such as 10.1 * 1000, giving about 10,100, 10,050 and 10,250. These are 1 %,
            // 0.5 % and 2.5 % above the 10,000 paid in. Unlike the Aktien entry, Alternative1 here
            // lies below and Alternative2 above the main end value.
            result.Geldanlagen.Add(new Geldanlage3P_V3()
            {
                ArtDerGeldanlage = eGeldanlage3P_V3.Festgeld,
                ExternalID = "11",
                Zahlweise = eZahlweise3P_V3.einmalig,
                AktuellerWert = 10 * 1000,
                Institut = "On Vista",
                Einzahlung = 10 * 1000,
                Kontoinhaber = new List<ePerson3P_V3>() { ePerson3P_V3.Kunde },
                Wertangabe = eWertangabe3P_V3.Vertrag,
                WertZumAblauf = 10.1 * 1000,
                WertZumAblaufAlternative1 = 10.05 * 1000,
                WertZumAblaufAlternative2 = 10.25 * 1000,
                RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse1
            });
            // The Bausparsumme of 20,000 equals WertZumAblauf, and the AktuellerWert of 10,000 is
            // half of it. This is the only Geldanlage that fills LeistungenBausparvertrag; the
            // other two leave it unset. Its value fields repeat the Aktien entry's numbers
            // (20,000, 22,000, 18,000) but are listed in a different order in the initializer.
            result.Geldanlagen.Add(new Geldanlage3P_V3()
            {
                ArtDerGeldanlage = eGeldanlage3P_V3.Bausparvertrag,
                ExternalID = "12",
                Zahlweise = eZahlweise3P_V3.jaehrlich,
                AktuellerWert = 10 * 1000,
                Institut = "On Vista",
                Einzahlung = 100,
                Kontoinhaber = new List<ePerson3P_V3>() { ePerson3P_V3.Kunde },
                LeistungenBausparvertrag = new LeistungenBausparvertrag3P_V3()
                {
                    Bausparsumme = 20*1000
                },
                Wertangabe = eWertangabe3P_V3.geschaetzt,
                WertZumAblauf = 20 * 1000,
                RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse2,
                WertZumAblaufAlternative1 = 22 * 1000,
                WertZumAblaufAlternative2 = 18 * 1000
            });

            // The gesetzliche Altersrente entry has no Zahlweise or Beitrag, while the
            // berufsstaendige Versorgung entry sets both. Both entries are assigned to the Kunde.
            result.GesetzlicheAltersvorsorgen = new List<GesetzlicheAltersvorsorge3P_V3>();
            // The statutory pension sets an Altersrente of 1,000 with rising projections of 1,200
            // and 1,450. Berufsunfaehigkeitsrente and Erwerbsminderungsrente get the same 1,000.
            // This entry also has no Versicherungsbeginn, unlike the one after it.
            result.GesetzlicheAltersvorsorgen.Add(new GesetzlicheAltersvorsorge3P_V3()
            {
                ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_V3.GesetzlicheAltersrente,
                ExternalID = "13",
                Altersrente = 1*1000,
                AltersrenteHochrechnung1 = 1200,
                AltersrenteHochrechnung2 = 1450,
                Berufsunfaehigkeitsrente = 1000,
                Erwerbsminderungsrente = 1000,
                Rentenbeginn = new DateTime(2040,2,1),
                Traeger = "Deutsche Rentenversicherung",
                Vertragsnummer = "121212",
                Wertangabe = eWertangabe3P_V3.geschaetzt,
                Zuordnung = ePerson3P_V3.Kunde
            });
            // The monthly Beitrag of 1,000 is 12,000 a year. The projections rise by 500 at each
            // step (2,000, 2,500, 3,000), and both disability pensions equal the base Altersrente
            // of 2,000. Both statutory entries use the same Rentenbeginn, so they begin on one
            // date.
            result.GesetzlicheAltersvorsorgen.Add(new GesetzlicheAltersvorsorge3P_V3()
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
                Rentenbeginn = new DateTime(2040,2,1),
                Traeger = "Versorgungswerk für Architekten",
                Versicherungsbeginn = new DateTime(2020,1,1),
                Vertragsnummer = "121 / 1233 / ABX",
                Wertangabe = eWertangabe3P_V3.geschaetzt,
                Zuordnung = ePerson3P_V3.Kunde
            });


            // The private pensions differ in who is insured. The BasisRente covers the Kunde, the
            // Riester covers the Partner, and the Direktversicherung covers Kind1 and Kind2 while
            // the Kunde is the policyholder. This exercises the case where the policyholder and
            // the insured persons are not the same.
            result.Altersvorsorgen = new List<Altersvorsorge3P_V3>();
            // A monthly 200 is 2,400 a year for a Rente of 700. Only RenteHochrechnung1 (1,000) is
            // set and RenteHochrechnung2 is left out, whereas the Direktversicherung and the
            // LebensversicherungKapitalgebunden set both. AuszahlungAb lies before AuszahlungBis,
            // and the same payout window is used by the two later contracts.
            result.Altersvorsorgen.Add(new Altersvorsorge3P_V3()
            {
                ArtDerAltersvorsorge = eAltersvorsorge3P_V3.BasisRente,
                ExternalID = "15",
                Zahlweise = eZahlweise3P_V3.monatlich,
                AuszahlungAb = new DateTime(2030,2,1),
                AuszahlungBis = new DateTime(2050,1,1),
                Beitrag = 200,
                Gesellschaft = "Allianz",
                Rente = 700,
                RenteHochrechnung1 = 1000,
                VersichertePersonen = new List<ePerson3P_V3>() { ePerson3P_V3.Kunde },
                Versicherungsbeginn = new DateTime(2020, 1, 1),
                Versicherungsnehmer = ePerson3P_V3.Kunde,
                Vertragsnummer = "BR-120-100001",
                Wertangabe = eWertangabe3P_V3.Vertrag
            });
            // The Riester contract leaves out AuszahlungAb, AuszahlungBis and every projection, so
            // the case contains a private pension with only its base values set.
            result.Altersvorsorgen.Add(new Altersvorsorge3P_V3()
            {
                ArtDerAltersvorsorge = eAltersvorsorge3P_V3.RiesterRentePrivat,
                ExternalID = "16",
                Zahlweise = eZahlweise3P_V3.monatlich,
                Beitrag = 175,
                Gesellschaft = "Allianz",
                Rente = 500,
                VersichertePersonen = new List<ePerson3P_V3>() { ePerson3P_V3.Partner },
                Versicherungsnehmer = ePerson3P_V3.Partner,
                Versicherungsbeginn = new DateTime(2016, 1, 1),
                Vertragsnummer = "RR-120-100001",
                Wertangabe = eWertangabe3P_V3.Vertrag
            });
            // Besides its own Rente, this contract carries two benefit blocks, survivors' cover
            // and EUBU. Both Dauer3P_V3 values combine Jahre and Monate: 20 years and 10 months is
            // 20 * 12 + 10 = 250 months. The death benefits add to 100,000 + 150,000 = 250,000.
            // Rente and both projections are all 1,000, so they show no growth between them.
            result.Altersvorsorgen.Add(new Altersvorsorge3P_V3()
            {
                ArtDerAltersvorsorge = eAltersvorsorge3P_V3.DirektversicherungNach363,
                ExternalID = "17",
                Zahlweise = eZahlweise3P_V3.monatlich,
                AuszahlungAb = new DateTime(2030, 2, 1),
                AuszahlungBis = new DateTime(2050, 1, 1),
                Beitrag = 200,
                Gesellschaft = "Allianz",
                LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_V3()
                {
                    TodesfallleistungGarantiert = 100000,
                    TodesfallleistungUeberschuss = 150000
                },
                LeistungenEUBU = new LeistungenEUBU3P_V3()
                {
                    AbstrakterVerweisungsverzicht = true,
                    BeitragsbefreiungImLeistungsfall = true,
                    Dienstunfaehigkeitsklausel = true,
                    LeistungAbPflegeGrad = ePflegegrad3P_V3.PflegeGrad3,
                    LeistungBeiBerufsunfall = true,
                    LeistungBeiDU = true,
                    LeistungBeiFreizeitunfall = true,
                    Leistungsdauer = new Dauer3P_V3() { Jahre=20, Monate=10 },
                    RenteGarantiert = 1000,
                    RenteUeberschuss = 1200,
                    SteigerungImLeistungsfall = 1.23,
                    Versicherungsdauer = new Dauer3P_V3() { Jahre = 20, Monate = 10 }
                },
                Rente = 1000,
                RenteHochrechnung1 = 1000,
                RenteHochrechnung2 = 1000,
                VersichertePersonen = new List<ePerson3P_V3>() { ePerson3P_V3.Kind1, ePerson3P_V3.Kind2 },
                Versicherungsbeginn = new DateTime(2020, 1, 1),
                Versicherungsnehmer = ePerson3P_V3.Kunde,
                Vertragsnummer = "DV-120-100001",
                Wertangabe = eWertangabe3P_V3.Vertrag
            });
            // Unlike the Direktversicherung, this contract has a survivors' block but no
            // LeistungenEUBU, and it is paid yearly: 1,000 once a year against the
            // Direktversicherung's 200 a month (2,400 a year). The guaranteed and surplus death
            // benefits are equal at 100,000 each, 200,000 together. Its insured person and
            // policyholder are both the Kunde.
            result.Altersvorsorgen.Add(new Altersvorsorge3P_V3()
            {
                ArtDerAltersvorsorge = eAltersvorsorge3P_V3.LebensversicherungKapitalgebunden,
                ExternalID = "18",
                Zahlweise = eZahlweise3P_V3.jaehrlich,
                AuszahlungAb = new DateTime(2030, 2, 1),
                AuszahlungBis = new DateTime(2050, 1, 1),
                Beitrag = 1000,
                Gesellschaft = "Allianz",
                LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_V3()
                {
                    TodesfallleistungGarantiert = 100000,
                    TodesfallleistungUeberschuss =100000
                },
                Rente = 1000,
                RenteHochrechnung1 = 1000,
                RenteHochrechnung2 = 1000,
                VersichertePersonen = new List<ePerson3P_V3>() { ePerson3P_V3.Kunde },
                Versicherungsbeginn = new DateTime(2020, 1, 1),
                Versicherungsnehmer = ePerson3P_V3.Kunde,
                Vertragsnummer = "KL-120-100001",
                Wertangabe = eWertangabe3P_V3.Vertrag
            });

            // A single holding is given, with the same estimated value in all four value fields
            // (10,000). Any change that is expected to show up in a projection has to come from
            // the growth rules, not from these inputs.
            result.Beteiligungen = new List<Beteiligung3P_V3>();
            // The monthly Einzahlung of 300 is 3,600 a year. Eigentuemer is a list of ePerson3P_V3
            // here, while Vermoegenswert, Fahrzeug and Tier below take a single ePerson3P_V3
            // value, so only list-typed sections carry more than one owner.
            result.Beteiligungen.Add(new Beteiligung3P_V3()
            {
                ExternalID = "19",
                ArtderBeteiligung = eBeteiligung3P_V3.Immobilienbeteiligung,
                Eigentuemer = new List<ePerson3P_V3>() { ePerson3P_V3.Kunde, ePerson3P_V3.Partner },
                Gesellschaft = "Beispiel GmbH & Co. KG",
                Vertragsnummer = "V-12345",
                Einzahlung = 300,
                Zahlweise = eZahlweise3P_V3.monatlich,
                Wertangabe = eWertangabe3P_V3.geschaetzt,
                AktuellerWert = 10000,
                WertZumAblauf = 10000,
                WertZumAblaufAlternative1 = 10000,
                WertZumAblaufAlternative2 = 10000,
                RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse1
            });

            // The loans are split between the Kunde and the Partner and have different types. With
            // the 75,000 balance at 1.99 %, a year's interest is about 1,492.50, well below twelve
            // annuity payments of 800 (9,600).
            result.Darlehen = new List<Darlehen3P_V3>();
            // In the first month, 75,000 * 1.99 % / 12 gives about 124.38 of interest, which
            // leaves about 675.63 of the 800 annuity for repayment. SollZinssatz is written as
            // 1.99 rather than 0.0199, and the second loan uses the same form with 4.99. No field
            // links this loan to a property, even though the owned house is marked
            // ImmobilieImRuhestandEntschuldet.
            result.Darlehen.Add(new Darlehen3P_V3()
            {
                Darlehensnehmer = new List<ePerson3P_V3>() { ePerson3P_V3.Kunde },
                Darlehensgeber = "KFW",
                AktuelleRestschuld = 75000,
                Darlehensnummer = "0815 / 475",
                Annuitaet = 800,
                SollZinssatz = 1.99,
                ArtDesDarlehens = eDarlehenTyp3P_V3.ImmobilienDarlehen,
                ExternalID = "4718"
            });
            // At 4.99 %, the 5,000 balance costs about 5,000 * 4.99 % / 12 = 20.79 of interest in
            // the first month, so about 179.21 of the 200 annuity goes to repayment. This is the
            // Partner's only loan, and its type Konsumentenkredit differs from the first loan's
            // ImmobilienDarlehen.
            result.Darlehen.Add(new Darlehen3P_V3()
            {
                Darlehensnehmer = new List<ePerson3P_V3>() { ePerson3P_V3.Partner },
                Darlehensgeber = "Sparkasse",
                AktuelleRestschuld = 5000,
                Darlehensnummer = "122376",
                Annuitaet = 200,
                SollZinssatz = 4.99,
                ArtDesDarlehens = eDarlehenTyp3P_V3.Konsumentenkredit,
                ExternalID = "4719"
            });

            // The two properties use the same address but different ownership: Eigentum with
            // Mieteinnahmen, and Miete with Mietausgaben of 555. The 555 matches BetragHeute of
            // the Wohnen expense below.
            result.Immobilien = new List<Immobilie3P_V3>();
            // The owned house sets AnteilEigennutzung 100 together with Mieteinnahmen 750 and
            // Mietausgaben 0, and both partners are EigentuemerMieter. No area is set on the
            // Immobilie itself; the only area given is the 100 on its single flat. Oeltank is
            // keinOeltank, while the rented flat below uses Kellertank.
            result.Immobilien.Add(new Immobilie3P_V3()
            {
                Eigentumsverhaeltnis = eEigentumsverhaeltnis3P_V3.Eigentum,
                ExternalID = "20",
                Anschrift = new Anschrift3P_V3()
                {
                    Strasse = "Lindenallee",
                    Hausnummer = "1",
                    PLZ = "54321",
                    Ort = "Beispieldorf",
                    Bundesland = eBundesland3P_V3.NordrheinWestfalen
                },
                AnteilEigennutzung = 100,
                Baujahr = 2000,
                EigentuemerMieter = new List<ePerson3P_V3>() { ePerson3P_V3.Kunde, ePerson3P_V3.Partner },
                ImmobilieImRuhestandEntschuldet = true,
                JahrDerLetztenSanierung = 2020,
                Mietausgaben = 0,
                Mieteinnahmen = 750,
                Nebenkosten = 200,
                Objektart = eImmobilieObjektart3P_V3.Einfamilienhaus,
                Oeltank = eImmobilieOeltank3P_V3.keinOeltank,
                PhotovoltaikanlageVorhanden = true,
                Verkehrswert = 400000,
                WertdesGebaudes = 400000,
                Wohnungen = new List<Wohnung3P_V3>()
                {
                    new Wohnung3P_V3()
                    {
                        // The flat's Neuwert of 65,000 over its 100 square metres is 650 per
                        // square metre. HausratGeschaetzt is true here, as on the second flat. The
                        // IDs 4720 and 4721 are the highest in the 47xx range, so the next free
                        // value in that range is 4722.
                        ExternalID = "4720",
                        HausratGeschaetzt = true,
                        NeuwertDesHausrats = 65000,
                        Wohnflaeche = 100
                    }
                }
            });
            // The address values match the first property, but this is a separate Anschrift3P_V3
            // instance, so editing one property's address leaves the other unchanged. The rented
            // flat differs from the owned house in Objektart (Eigentumswohnung), Oeltank
            // (Kellertank) and the split of Mietausgaben 555 against Mieteinnahmen 0. Baujahr,
            // Verkehrswert, Nebenkosten and the remaining fields repeat the first entry.
            result.Immobilien.Add(new Immobilie3P_V3()
            {
                Eigentumsverhaeltnis = eEigentumsverhaeltnis3P_V3.Miete,
                ExternalID = "21",
                Anschrift = new Anschrift3P_V3()
                {
                    Strasse = "Lindenallee",
                    Hausnummer = "1",
                    PLZ = "54321",
                    Ort = "Beispieldorf",
                    Bundesland = eBundesland3P_V3.NordrheinWestfalen
                },
                AnteilEigennutzung = 100,
                Baujahr = 2000,
                EigentuemerMieter = new List<ePerson3P_V3>() { ePerson3P_V3.Kunde, ePerson3P_V3.Partner },
                ImmobilieImRuhestandEntschuldet = true,
                JahrDerLetztenSanierung = 2020,
                Mietausgaben = 555,
                Mieteinnahmen = 0,
                Nebenkosten = 200,
                Objektart = eImmobilieObjektart3P_V3.Eigentumswohnung,
                Oeltank = eImmobilieOeltank3P_V3.Kellertank,
                PhotovoltaikanlageVorhanden = true,
                Verkehrswert = 400000,
                WertdesGebaudes = 400000,
                Wohnungen = new List<Wohnung3P_V3>()
                {
                    new Wohnung3P_V3()
                    {
                        // The Neuwert of this flat's household contents (150,000) is higher than
                        // the Hausrat policy's Versicherungssumme (130,000), so the data includes
                        // a contents value above the insured sum.
                        ExternalID = "4721",
                        HausratGeschaetzt = true,
                        NeuwertDesHausrats = 150000,
                        Wohnflaeche = 100
                    }
                }
            });

            // Vermoegenswerte, Fahrzeuge and Tiere are each filled the same way: an empty list,
            // then one Add. Each entry sets only an ExternalID, a type, a Beschreibung and one
            // Eigentuemer, and this method gives none of them an amount.
            result.Vermoegenswerte = new List<Vermoegenswert3P_V3>();
            // The art item belongs to the Partner. It is the only one of these three single-owner
            // entries not owned by the Kunde.
            result.Vermoegenswerte.Add(new Vermoegenswert3P_V3()
            {
                ExternalID="22",
                ArtVermoegenswert = eArtVermoegenswert3P_V3.Kunst,
                Beschreibung = "Bild von Tochter",
                Eigentuemer = ePerson3P_V3.Partner
            });

            // The vehicle list is built like the asset list above it, created empty before its
            // single entry is added.
            result.Fahrzeuge = new List<Fahrzeug3P_V3>();
            // The vehicle and the KFZ Sachversicherung are not linked: the policy names no
            // Versicherungsnehmer, and no field here refers to the policy or the policy to the
            // vehicle.
            result.Fahrzeuge.Add(new Fahrzeug3P_V3()
            {
                ExternalID="23",
                ArtFahrzeug = eArtFahrzeug3P_V3.KFZ,
                Beschreibung = "Volvo V70",
                Eigentuemer = ePerson3P_V3.Kunde
            });

            // The animal list follows the same create-then-add pattern as the two lists before it.
            result.Tiere = new List<Tier3P_V3>();
            // ExternalID "24" is the highest of the short numeric IDs "1" to "24", so the next
            // free short value is "25". The animal is described only by Beschreibung and ArtTier,
            // and the Kunde owns it.
            result.Tiere.Add(new Tier3P_V3()
            {
                ExternalID="24",
                Beschreibung="Spike",
                ArtTier = eArtTier3P_V3.Hund,
                Eigentuemer = ePerson3P_V3.Kunde
            });

            // Each household expense has a label, today's amount, an amount in retirement and a
            // flag saying whether the item still applies in retirement. Items with
            // RelevantImRuhestand false set BetragRuhestand to 0.
            result.Haushaltsausgaben = new Haushaltsausgaben3P_V3();
            // BetragRuhestand is nullable. This entry leaves it null while RelevantImRuhestand is
            // true, so the case holds a retirement-relevant item with no retirement amount given.
            result.Haushaltsausgaben.AnsparratenAltersvorsorge = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung = "Fond",
                    BetragHeute = 100,
                    BetragRuhestand = null,
                    RelevantImRuhestand = true
                };
            // Hobbys double from 100 today to 200 in retirement. That 100 % rise is the largest
            // relative change among the expenses with a set retirement amount.
            result.Haushaltsausgaben.Hobbys = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung="Hobbys",
                    BetragHeute=100,
                    BetragRuhestand=200,
                    RelevantImRuhestand=true
                };
            // The retirement amount of 666 is 111 above today's 555, a 20 % rise. The Beschriftung
            // reads Miete, which matches the rented flat's Mietausgaben rather than anything on
            // the owned house.
            result.Haushaltsausgaben.Wohnen = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung="Miete",
                    BetragHeute=555,
                    BetragRuhestand=666,
                    RelevantImRuhestand=true
                };
            // Urlaub is the largest single BetragHeute (1,000), above even the 900 for loans, and
            // it rises by half to 1,500 in retirement.
            result.Haushaltsausgaben.Urlaub = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung="Urlaub",
                    BetragHeute=1000,
                    BetragRuhestand=1500,
                    RelevantImRuhestand=true
                };
            // Konsum keeps 300 in both phases. Among the items that stay relevant and have a
            // retirement amount set, only Hobbys, Wohnen, Urlaub and Krankenversicherungskosten
            // change between today and retirement.
            result.Haushaltsausgaben.Konsum = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung="Konsum",
                    BetragHeute=300,
                    BetragRuhestand=300,
                    RelevantImRuhestand=true
                };
            // Sonstiges stays at 200 in both phases, like most of the remaining entries.
            result.Haushaltsausgaben.SonstigeAusgaben = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung="Sonstiges",
                    BetragHeute=200,
                    BetragRuhestand=200,
                    RelevantImRuhestand=true
                };
            // The yearly premiums of the six Sachversicherungen add up to 100 + 2 * 390 + 670 +
            // 123 + 98.88 + 450 = 2,221.88, about 185.16 a month. The 300 here is entered on its
            // own, and this method does not derive it from those policies.
            result.Haushaltsausgaben.Sachversicherungen = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung="Sachversicherungen",
                    BetragHeute=300,
                    BetragRuhestand=300,
                    RelevantImRuhestand=true
                };
            // On a monthly basis the Personenversicherungen premiums come to about 301.28: five
            // monthly premiums (78.77 + 47.78 + 47.78 + 55 + 47.78 = 277.11), 45 a quarter (15),
            // 50 a year (about 4.17) and 60 a year (5). The 300 here is close to that sum but is
            // entered separately.
            result.Haushaltsausgaben.Personenversicherungen = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung="Personenversicherungen",
                    BetragHeute=300,
                    BetragRuhestand=300,
                    RelevantImRuhestand=true
                };
            // The 200 here equals the Nebenkosten set on each of the two Immobilien, and the
            // amount is kept unchanged in retirement.
            result.Haushaltsausgaben.Nebenkosten = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung="Nebenkosten",
                    BetragHeute=200,
                    BetragRuhestand=200,
                    RelevantImRuhestand=true
                };
            // Child living costs are one of three items whose RelevantImRuhestand is false. The
            // other two are DarlehenVerbindlichkeiten and AnsparratenKurzMittelfristig.
            result.Haushaltsausgaben.LebenshaltungskostenKinder = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung="Lebenshaltungskosten Kinder",
                    BetragHeute=300,
                    BetragRuhestand=0,
                    RelevantImRuhestand = false
                };
            // Own living costs stay at 200 in both phases and remain relevant in retirement,
            // unlike the children's costs above.
            result.Haushaltsausgaben.LebenshaltungskostenSelbst = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung="Lebenshaltungskosten Selbst",
                    BetragHeute=200,
                    BetragRuhestand=200,
                    RelevantImRuhestand=true
                };
            // Mobility spending of 200 is entered only here, since the Fahrzeug entry above holds
            // no amount. It stays the same in retirement.
            result.Haushaltsausgaben.Mobilitaet = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung = "Mobilitaet",
                    BetragHeute = 200,
                    BetragRuhestand = 200,
                    RelevantImRuhestand = true
                };
            // Health insurance cost rises by half, from 400 to 600. The Partner's three PKV
            // amounts add to 123.45 + 10 + 15 = 148.45, and no field ties this expense to them or
            // to the GKV settings of either adult.
            result.Haushaltsausgaben.Krankenversicherungskosten = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung = "Krankenversicherung",
                    BetragHeute = 400,
                    BetragRuhestand = 600,
                    RelevantImRuhestand = true
                };
            // BetragHeute of 900 is lower than the combined annuities of the two loans (800 + 200
            // = 1,000), so the entered spending differs from the value that could be derived from
            // the loan list.
            result.Haushaltsausgaben.DarlehenVerbindlichkeiten = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung = "Darlehen",
                    BetragHeute = 900,
                    BetragRuhestand = 0,
                    RelevantImRuhestand = false
                };
            // This item stays at 300 in retirement. Its Beschriftung refers to a let house. The
            // only property with Mieteinnahmen is the owned one with 750, and no field links the
            // two.
            result.Haushaltsausgaben.BewirtschaftungskostenFremdgenutzteImmobilie = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung = "Vermietetes Haus",
                    BetragHeute = 300,
                    BetragRuhestand = 300,
                    RelevantImRuhestand = true
                };
            // With this last item, the sixteen BetragHeute values add up to 5,455, and the
            // BetragRuhestand values that are set add up to 4,966, leaving out the null one. This
            // entry's 100 today matches the AnsparratenAltersvorsorge amount, but only that other
            // item stays relevant in retirement.
            result.Haushaltsausgaben.AnsparratenKurzMittelfristig = new BedarfLiquiditaetZahlung3P_V3()
                {
                    Beschriftung = "Sparen",
                    BetragHeute = 100,
                    BetragRuhestand = 0,
                    RelevantImRuhestand = false
                };
            // Returns the case with every list created, so no section of the result is null.
            return result;
        }
    }
}
