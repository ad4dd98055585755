/*
 * Builds a complete sample household case in memory and returns it as a Fall3P: a married adult
 * pair, two children, and contract lists for property insurance, personal insurance, investments,
 * statutory and private pensions, and participations. Data flows one way: each person and each
 * list is built as a local first, and the Fall3P at the end takes all of them. Contracts point at
 * people through ePerson3P values, not through the person objects, so the two sides are linked
 * only by convention. The single flag parameter is copied into every insurance and pension
 * contract. Nothing is read from class state, and the case date comes from DateTime.Today.
 */
using Finanzplaner.Daten3P;
using Finanzplaner.Daten3P.Enums;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Daten3P.Beispiel
{
    /// <summary>
    /// Stellt ein Beispiel eines 3P-Falls zu Verfügung.
    /// </summary>
    public sealed partial class BeispielFall3P
    {
        /// <summary>
        /// Stellt ein vollständiges Beispiel eines 3P-Falls zur Verfügung.
        /// </summary>
        /// <param name="alleFelderUeberschreibbar">Markierung, ob die optionalen Felder (ohne fachliche Pflichwertfelder) für die Versicherungsdaten überschreibbar angelegt werden sollen</param>
        /// <returns>Vollständigen Beispielfall.</returns>
        public Fall3P AendereVollstaendigesBeispiel(bool alleFelderUeberschreibbar)
        {
            // The customer is the most fully populated person in the sample and is later assigned
            // to Fall3P.Kunde. The two savings shares, 13.41 and 26.59, add up to exactly 40.00.
            // The gross of 4000 sits beside an explicitly entered net of 3200, so both figures are
            // present. The health insurance block fills the statutory fields and the private
            // contribution fields alike, so code reading either set finds values here. Credit
            // lines are 2000 granted with 1000 drawn, which leaves 1000 unused.
            Erwachsener3P kunde = new Erwachsener3P()
            {
                ExternalID = "XP100001",
                EvtatiaID = "200001",
                Anrede = eAnrede3P.Herr,
                Titel = "Dr.",
                Vorname = "Max",
                Nachname = "Mustermann",
                Namenszusatz = "von Musterhausen",
                Geburtsdatum = new DateTime(1990, 1, 1),
                Bundesland = eBundesland3P.NordrheinWestfalen,
                Kirchensteuerpflichtig = true,
                RVBruttoVorjahr = 800d,
                Gehaltsangaben = new Gehaltsangaben3P
                {
                    Steuerklasse = eSteuerklasse3P.Drei,
                    SteuerklasseIVFaktor = (double?)null,
                    Kinderfreibetrag = eKinderfreibetragGesamt3P.Freibetrag35,
                    Bruttogehalt = 4000d,
                    Einkuenfte = 500d,
                    AbweichendesNettogehalt = 3200d,
                    VWL_AG_Anteil = 13.41d,
                    VWL_AN_Anteil = 26.59d,
                    GeldwerterVorteil = 500d,
                    FreiHinzurechnungsBetrag = 200d,
                    Sonderzahlungen = new List<Sonderzahlung3P>
                    {
                        new Sonderzahlung3P
                        {
                            // Only the customer gets special payments; the partner's salary block
                            // leaves Sonderzahlungen unset. The two entries fall in different
                            // months and carry different amounts, so each month-keyed payment can
                            // be told apart. Taken as plain data, they add 500 + 1000 = 1500 per
                            // year on top of the monthly figures. The month is an eMonat3P value
                            // rather than a date, so no year is attached to either payment. Adding
                            // a third payment only needs another Sonderzahlung3P in this list,
                            // because nothing else in the method refers to these entries.
                            Beschreibung = "Urlaubsgeld",
                            SonderzahlungMonat = eMonat3P.Juni,
                            Betrag = 500d
                        },
                        new Sonderzahlung3P
                        {
                            Beschreibung = "Bonus",
                            SonderzahlungMonat = eMonat3P.Dezember,
                            Betrag = 1000d
                        }
                    }
                },
                Kontaktdaten = new Kontaktdaten3P
                {
                    Anschrift = new Anschrift3P
                    {
                        Strasse = "Testweg",
                        Hausnummer = "23b",
                        PLZ = "12345",
                        Ort = "Musterstadt",
                        Bundesland = eBundesland3P.NordrheinWestfalen
                    },
                    TelefonPrivat = "12345-12345",
                    TelefonGeschaeftlich = "12345-12346",
                    Mobil = "12345-12347",
                    EMailPrivat = "max.mustermann@example.com",
                    EMailGeschaeftlich = "firma@example.com"
                },
                Berufsgruppe = eBerufsgruppe3P.Angestellter,
                Zusatzangaben = new Zusatzangaben3P
                {
                    Berufsangaben = new Berufsangaben3P
                    {
                        AusgeuebterBeruf = "Unfallsachverständiger"
                    },
                    Steuernummer = "12345678",
                    Bankverbindung = new Bankverbindung3P
                    {
                        IBAN = "DE08 700 9 01 00 1 234 5678 90",
                        BIC = "GENODEF1M04",
                        Institut = "Hausbank München",
                        Inhaber = "Max Mustermann"
                    },
                    HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P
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
                Krankenversicherung = new KV3P
                {
                    Versicherungstyp = eKrankenversicherung3P.Pflicht,
                    PKV_BeitragBasisleistungen = 50d,
                    PKV_BeitragKomfortleistungen = 40d,
                    PKV_BeitragPflege = 60d,
                    GKV_Zusatzbeitrag = 0.7d,
                    GKV_KinderlosAb23 = false,
                    Beschreibung = "Techniker Krankenkasse"
                },
                NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P
                {
                    Nettoerwerbseinkommen = 3000d,
                    Nettorenteneinkommen = 0d,
                    Nettovermoegenseinkommen = 100d,
                    NettoeinkommenVermietungVerpachtung = 500d,
                    NettoeinkommenVermietungVerpachtungImRuhestand = 500d,
                    NettovermoegenseinkommenBetrieb = 0d,
                    NettovermoegenseinkommenBetriebWegfall = 0d,
                    NettovermoegenseinkommenSonstige = 0d,
                    SonstigeNettoeinkommen = 0d,
                    ZugesagteDispositionskredite = 2000d,
                    InanspruchgenommeneDispositionskredite = 1000d,
                    Buergschaft = 0d
                }
            };
            // The partner mirrors the customer's structure with smaller amounts and is assigned to
            // Fall3P.Partner. Tax class five here, paired with class three for the customer, forms
            // a three-and-five pair, and both adults leave the class four factor null. Unlike the
            // customer, RVBruttoVorjahr and Sonderzahlungen are not set, so those members keep
            // whatever defaults Erwachsener3P and Gehaltsangaben3P give. FreiHinzurechnungsBetrag
            // gets an explicit zero through a nullable cast, which differs from leaving it unset.
            // The address repeats the customer's values field for field.
            // NettovermoegenseinkommenBetrieb is 200, where the customer has rental income of 500
            // instead.
            Erwachsener3P partner = new Erwachsener3P()
            {
                ExternalID = "XP100002",
                EvtatiaID = "200002",
                Anrede = eAnrede3P.Frau,
                Titel = "",
                Vorname = "Mandy",
                Nachname = "Mustermann",
                Namenszusatz = "von Musterhausen",
                Geburtsdatum = new DateTime(2001, 3, 2),
                Bundesland = eBundesland3P.NordrheinWestfalen,
                Kirchensteuerpflichtig = true,
                Gehaltsangaben = new Gehaltsangaben3P
                {
                    Steuerklasse = eSteuerklasse3P.Fuenf,
                    SteuerklasseIVFaktor = (double?)null,
                    Kinderfreibetrag = eKinderfreibetragGesamt3P.Freibetrag00,
                    Bruttogehalt = 1500d,
                    Einkuenfte = 200d,
                    AbweichendesNettogehalt = 1200,
                    VWL_AG_Anteil = 13.41,
                    VWL_AN_Anteil = 26.59d,
                    GeldwerterVorteil = 200d,
                    FreiHinzurechnungsBetrag = (double?)0d
                },
                Kontaktdaten = new Kontaktdaten3P()
                {
                    Anschrift = new Anschrift3P
                    {
                        Strasse = "Testweg",
                        Hausnummer = "23b",
                        PLZ = "12345",
                        Ort = "Musterstadt",
                        Bundesland = eBundesland3P.NordrheinWestfalen
                    },
                    TelefonPrivat = "12345-12345",
                    TelefonGeschaeftlich = "12345-12346",
                    Mobil = "12345-12348",
                    EMailPrivat = "mandy.mustermann@example.com",
                    EMailGeschaeftlich = "firma2@example.com"
                },
                Berufsgruppe = eBerufsgruppe3P.AngestellterOeffentlichenDienst,
                Zusatzangaben = new Zusatzangaben3P()
                {
                    Berufsangaben = new Berufsangaben3P
                    {
                        AusgeuebterBeruf = "Sachbearbeiterin"
                    },
                    Steuernummer = "12345679",
                    Bankverbindung = new Bankverbindung3P()
                    {
                        IBAN = "DE29 1001 0010 0987 6543 21",
                        BIC = "PBNKDEFFXXX",
                        Institut = "Postbank",
                        Inhaber = "Mandy Mustermann",
                    },
                    HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P()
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
                Krankenversicherung = new KV3P()
                {
                    Versicherungstyp = eKrankenversicherung3P.Pflicht,
                    PKV_BeitragBasisleistungen = 123.45,
                    PKV_BeitragKomfortleistungen = 10d,
                    PKV_BeitragPflege = 15d,
                    GKV_Zusatzbeitrag = 0.7d,
                    GKV_KinderlosAb23 = false,
                    Beschreibung = "Techniker Krankenkasse",
                },
                NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P()
                {
                    Nettoerwerbseinkommen = 1200d,
                    Nettorenteneinkommen = 0d,
                    Nettovermoegenseinkommen = 0d,
                    NettoeinkommenVermietungVerpachtung = 0d,
                    NettoeinkommenVermietungVerpachtungImRuhestand = 0d,
                    NettovermoegenseinkommenBetrieb = 200d,
                    NettovermoegenseinkommenBetriebWegfall = 0d,
                    NettovermoegenseinkommenSonstige = 0d,
                    SonstigeNettoeinkommen = 0d,
                    ZugesagteDispositionskredite = 0d,
                    InanspruchgenommeneDispositionskredite = 0d,
                    Buergschaft = 0d
                }
            };
            // Children use Kind3P, which is flatter than the adult type. Hunting, stays abroad and
            // the liability risk flags sit directly on the child instead of inside Zusatzangaben,
            // and there are no salary, contact or income blocks. Both children are family-insured,
            // yet the private basic and comfort contribution fields are still filled with 10 and
            // 15; the care contribution field is not set. All five liability risk flags are false.
            // This object becomes the first element of Fall3P.Kinder. The contracts below name
            // children only through ePerson3P.Kind1 and Kind2, never through these variables.
            Kind3P kind1 = new Kind3P()
            {
                ExternalID = "XP100003",
                EvtatiaID = "100003",
                Vorname = "Mary",
                Nachname = "Mustermann",
                Geburtsdatum = new DateTime(2018, 4, 4),
                Geschlecht = eGeschlecht3P.Weiblich,
                Kindergeldnummer = "123789456",
                JagdAusuebung = false,
                AuslandsaufenthaltAusgeschlossen = false,
                Krankenversicherung = new KV3P()
                {
                    Versicherungstyp = eKrankenversicherung3P.FamilienMitversicherung,
                    PKV_BeitragBasisleistungen = 10d,
                    PKV_BeitragKomfortleistungen = 15d
                },
                HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P()
                {
                    AngestellterMitBesonderenAufgaben = false,
                    OrganEinerJuristichenPerson = false,
                    OeffentlicherDienstBeamter = false,
                    SyndikusanwaltAngestellterArzt = false,
                    Ehrenamt = false
                }
            };
            // The second child copies the first child's structure field for field and changes only
            // identity data: the two IDs, first name, birth date, gender and child benefit number.
            // It becomes the second element of Fall3P.Kinder. Several contracts below list
            // ePerson3P.Kind2 as an insured person, for example the household contents, legal
            // expenses, electronics and accident entries. Because of that, the contract lists and
            // the Kinder list have to be edited together whenever a child is added or removed.
            Kind3P kind2 = new Kind3P()
            {
                ExternalID = "XP100004",
                EvtatiaID = "200004",
                Vorname = "Moritz",
                Nachname = "Mustermann",
                Geburtsdatum = new DateTime(2020, 4, 4),
                Geschlecht = eGeschlecht3P.Maennlich,
                Kindergeldnummer = "123894560",
                JagdAusuebung = false,
                AuslandsaufenthaltAusgeschlossen = false,
                Krankenversicherung = new KV3P()
                {
                    Versicherungstyp = eKrankenversicherung3P.FamilienMitversicherung,
                    PKV_BeitragBasisleistungen = 10d,
                    PKV_BeitragKomfortleistungen = 15d
                },
                HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P()
                {
                    AngestellterMitBesonderenAufgaben = false,
                    OrganEinerJuristichenPerson = false,
                    OeffentlicherDienstBeamter = false,
                    SyndikusanwaltAngestellterArzt = false,
                    Ehrenamt = false
                }
            };
            // Property insurance contracts for the household. Each entry sets Versicherungsnehmer
            // and VersichertePersonen separately, and the two do not have to match: the building
            // insurance is held by the customer but covers the partner and the first child.
            // Several entries use a contribution of 0 and the unlimited cover type, so those edge
            // values are part of the sample. The liability cover amounts are whole currency units,
            // for example 3500000 as a flat sum.
            List<Sachversicherung3P> sachversicherungen = new List<Sachversicherung3P>()
            {
                new Sachversicherung3P
                {
                    // Every entry in this list copies the method's flag into
                    // AlleFelderUeberschreibbar. An entry added without this line would keep the
                    // property's default instead of following the caller's choice. The benefits
                    // object depends on the line of business: the four liability lines fill
                    // LeistungenHaftpflicht, household contents fills LeistungenHausrat,
                    // residential building fills LeistungenWohngebaeude and legal expenses fills
                    // LeistungenRechtsschutz. The last thirteen entries set no benefits object at
                    // all, only the common contract fields. ExternalIDs run without gaps from
                    // XSV100001 to XSV100020, one per entry, so the list holds twenty contracts.
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.BerufHP,
                    ExternalID = "XSV100001",
                    Vertragsnummer = "PH-120-100101",
                    Zahlweise=eZahlweise3P.monatlich,
                    Versicherungsbeginn = new DateTime(2020, 5, 5),
                    Beitrag = 100d,
                    Gesellschaft = "LVM",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1 },
                    Versicherungsnehmer = ePerson3P.Kunde,
                    LeistungenHaftpflicht = new LeistungenHaftpflicht3P()
                    {
                        DeckungssummeArt = eDeckungssummeArt3P.pauschal,
                        DeckungssummePauschal = 3500000,
                    }
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.KFZHP,
                    ExternalID = "XSV100002",
                    Vertragsnummer = "KH-120-100101",
                    Zahlweise=eZahlweise3P.halbjaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 390d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner },
                    Versicherungsnehmer = ePerson3P.Kunde,
                    LeistungenHaftpflicht = new LeistungenHaftpflicht3P()
                    {
                        Kaskoversicherung = eKaskoversicherung3P.Teilkasko,
                        DeckungssummeArt = eDeckungssummeArt3P.detailliert,
                        DeckungssummePersonenschaeden = 15000000,
                        DeckungssummeSachschaeden = 15000000,
                        DeckungssummeVermoegensschaeden = 5500000,
                    }
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.PrivatHaftpflicht,
                    ExternalID = "XSV100003",
                    Vertragsnummer = "BH-120-100101",
                    Zahlweise=eZahlweise3P.monatlich,
                    Versicherungsbeginn = new DateTime(2020, 5, 5),
                    Beitrag = 0d,
                    Gesellschaft = "HUK COBURG",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Partner, ePerson3P.Kind1 },
                    Versicherungsnehmer = ePerson3P.Partner,
                    LeistungenHaftpflicht = new LeistungenHaftpflicht3P()
                    {
                        DeckungssummeArt = eDeckungssummeArt3P.detailliert,
                        DeckungssummePersonenschaeden = 3000000,
                        DeckungssummeSachschaeden = 2500000,
                        DeckungssummeVermoegensschaeden = 2000000,
                    }
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.TierhalterHaftpflicht,
                    ExternalID = "XSV100004",
                    Vertragsnummer = "HP-120-100101",
                    Zahlweise=eZahlweise3P.quartalsweise,
                    Versicherungsbeginn = new DateTime(2020, 5, 5),
                    Beitrag = 0d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde },
                    Versicherungsnehmer = ePerson3P.Kunde,
                    LeistungenHaftpflicht = new LeistungenHaftpflicht3P()
                    {
                        DeckungssummeArt = eDeckungssummeArt3P.unbegrenzt,
                    }
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.Hausrat,
                    ExternalID = "XSV100005",
                    Vertragsnummer = "HR-120-100101",
                    Zahlweise=eZahlweise3P.halbjaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 5, 5),
                    Beitrag = 0d,
                    Gesellschaft = "LVM",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Kind2 },
                    Versicherungsnehmer = ePerson3P.Kunde,
                    LeistungenHausrat = new LeistungenHausrat3P()
                    {
                        Wohnflaeche = 0d,
                        Versicherungssumme = 0d,
                        UnbegrenzteDeckung = true,
                    }
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.Wohngebaeudeversicherung,
                    ExternalID = "XSV100006",
                    Vertragsnummer = "WGH-120-100101",
                    Zahlweise=eZahlweise3P.monatlich,
                    Versicherungsbeginn = new DateTime(2020, 5, 5),
                    Beitrag = 680d,
                    Gesellschaft = "LVM",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Partner, ePerson3P.Kind1 },
                    Versicherungsnehmer = ePerson3P.Kunde,
                    LeistungenWohngebaeude = new LeistungenWohngebaeude3P()
                    {
                        Versicherungssumme = 450000,
                        GleitenderNeuwert = false,
                        Unterversicherungsverzicht = true
                    }
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.Rechtsschutzversicherung,
                    ExternalID = "XSV100007",
                    Vertragsnummer = "RS-120-100101",
                    Zahlweise=eZahlweise3P.monatlich,
                    Versicherungsbeginn = new DateTime(2020, 5, 5),
                    Beitrag = 500d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Partner, ePerson3P.Kind2 },
                    Versicherungsnehmer = ePerson3P.Partner,
                    LeistungenRechtsschutz = new LeistungenRechtsschutz3P()
                    {
                        DeckungssummeArt = eDeckungssummeArt3P.pauschal,
                        Deckungssumme = 25000d,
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
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.Bauleistungsversicherung,
                    ExternalID = "XSV100008",
                    Vertragsnummer = "BL-120-100101",
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 100d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                    Versicherungsnehmer = ePerson3P.Kunde
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.Feuerrohbauversicherung,
                    ExternalID = "XSV100009",
                    Vertragsnummer = "FRB-120-100101",
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 150d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                    Versicherungsnehmer = ePerson3P.Kunde
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.Elementar,
                    ExternalID = "XSV100010",
                    Vertragsnummer = "EV-120-100101",
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 160d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kind1 },
                    Versicherungsnehmer = ePerson3P.Kunde
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.Glasbruch,
                    ExternalID = "XSV100011",
                    Vertragsnummer = "G-120-100101",
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 100d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                    Versicherungsnehmer = ePerson3P.Kunde
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.Elektronik,
                    ExternalID = "XSV100012",
                    Vertragsnummer = "EV-120-100101",
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 100d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kind2 },
                    Versicherungsnehmer = ePerson3P.Kunde
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.Inhalt,
                    ExternalID = "XSV100013",
                    Vertragsnummer = "IV-120-100101",
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 100d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                    Versicherungsnehmer = ePerson3P.Kunde
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.Sammlungen,
                    ExternalID = "XSV100014",
                    Vertragsnummer = "S-120-100101",
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 100d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                    Versicherungsnehmer = ePerson3P.Kunde
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.Oldtimer,
                    ExternalID = "XSV100015",
                    Vertragsnummer = "OT-120-100101",
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 100d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                    Versicherungsnehmer = ePerson3P.Kunde
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.AuslandsUnfall,
                    ExternalID = "XSV100016",
                    Vertragsnummer = "AU-120-100101",
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 100d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                    Versicherungsnehmer = ePerson3P.Kunde
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.Reiserücktritt,
                    ExternalID = "XSV100017",
                    Vertragsnummer = "RR-120-100101",
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 100d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                    Versicherungsnehmer = ePerson3P.Kunde
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.Reisegepäck,
                    ExternalID = "XSV100018",
                    Vertragsnummer = "RG-120-100101",
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 100d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                    Versicherungsnehmer = ePerson3P.Kunde
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.TierKV,
                    ExternalID = "XSV100019",
                    Vertragsnummer = "TKV-120-100101",
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 100d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                    Versicherungsnehmer = ePerson3P.Kunde
                },
                new Sachversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = eSachversicherung3P.TierLeben,
                    ExternalID = "XSV100020",
                    Vertragsnummer = "TL-120-100101",
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 100d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                    Versicherungsnehmer = ePerson3P.Kunde
                },
            };

            // Personal insurance contracts, nine in all, with ExternalIDs XPV100001 to XPV100009.
            // Each entry fills the benefits objects that match its line of business. The
            // multi-risk entry at the end fills all eight benefits types used in this list, from
            // care and health through invalidity. The care daily allowance entry alone leaves
            // VersichertePersonen unset. Care amounts never fall as the grade rises, for example
            // 0, 1500, 2000, 2700 and 2700 for grades one to five, and the outpatient and
            // inpatient tables are identical. In the private health entry, the sickness allowance
            // tiers pair falling amounts with rising waiting periods: 51 after 44, 36 after 71 and
            // 21 after 110.
            List<Personenversicherung3P> personenversicherungen = new List<Personenversicherung3P>()
            {
                new Personenversicherung3P
                {
                    // Disability benefits combine a guaranteed pension of 600 with a surplus part
                    // of 1100, kept as two separate numbers rather than one total. Both durations
                    // set only Jahre, 62 and 66, and leave Monate at its default. The direct
                    // insurance pension further down sets Monate explicitly, so both forms appear
                    // in the sample. The partner both holds this contract and is its only insured
                    // person. AbstrakterVerweisungsverzicht, BeitragsbefreiungImLeistungsfall and
                    // Dienstunfaehigkeitsklausel are false here. The multi-risk entry sets the
                    // same three to true, so both states of each option are represented.
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = ePersonenversicherung3P.Erwerbsunfaehigkeit,
                    ExternalID = "XPV100001",
                    Vertragsnummer = "EU-120-100101",
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Versicherungsbeginn = new DateTime(2020, 5, 5),
                    Beitrag = 100d,
                    Gesellschaft = "Allianz",
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Partner },
                    Versicherungsnehmer = ePerson3P.Partner,
                    LeistungenEUBU = new LeistungenEUBU3P
                    {
                        Versicherungsdauer = new Dauer3P
                        {
                            Jahre = 62
                        },
                        Leistungsdauer = new Dauer3P
                        {
                            Jahre = 66
                        },
                        RenteGarantiert = 600,
                        RenteUeberschuss = 1100,
                        SteigerungImLeistungsfall = 1.32,
                        AbstrakterVerweisungsverzicht = false,
                        BeitragsbefreiungImLeistungsfall = false,
                        Dienstunfaehigkeitsklausel = false,
                        LeistungAbPflegeGrad = ePflegegrad3P.PflegeGrad2,
                        LeistungBeiBerufsunfall = true,
                        LeistungBeiFreizeitunfall = true,
                        LeistungBeiDU = true
                    }
                },
                new Personenversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = ePersonenversicherung3P.Pflegetagegeldversicherung,
                    ExternalID = "XPV100002",
                    Gesellschaft = "ARAG",
                    Vertragsnummer = "PT-120-100101",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag = 47.78,
                    Zahlweise=eZahlweise3P.monatlich,
                    Versicherungsnehmer = ePerson3P.Kunde,
                    LeistungenPflege = new LeistungenPflege3P
                    {
                        Einmalzahlung = 3000,
                        BeitragsfreiheitImPflegefallPG = ePflegegrad3P.PflegeGrad3,
                        Laienpflege = true,
                        EingabeProzentWerte = true,
                        AmbulantPflegedienst = new LeistungenPflegeDetails3P()
                        {
                            BetragPG5 = 2700,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 0,
                        },
                        Stationaer = new LeistungenPflegeDetails3P()
                        {
                            BetragPG5 = 2700,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 0,
                        }
                    }
                },
                new Personenversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = ePersonenversicherung3P.KrankenversicherungPrivat,
                    ExternalID = "XPV100003",
                    Gesellschaft = "LVM",
                    Vertragsnummer = "PK-120-100101",
                    Versicherungsbeginn = new DateTime(2020, 5, 5),
                    Beitrag = 50d,
                    Zahlweise=eZahlweise3P.halbjaehrlich,
                    Versicherungsnehmer = ePerson3P.Kunde,
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind2 },
                    LeistungenKV = new LeistungenKV3P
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
                        StationaerZusatz = eKVStationaerZusatz3P.EinOderZweiBettZimmer
                    },
                    LeistungenPflege = new LeistungenPflege3P
                    {
                        Einmalzahlung = 3600,
                        BeitragsfreiheitImPflegefallPG = ePflegegrad3P.PflegeGrad2,
                        Laienpflege = true,
                        EingabeProzentWerte = true,
                        AmbulantPflegedienst = new LeistungenPflegeDetails3P()
                        {
                            BetragPG5 = 3100,
                            BetragPG4 = 2800,
                            BetragPG3 = 2100,
                            BetragPG2 = 1600,
                            BetragPG1 = 800,
                        },
                        Stationaer = new LeistungenPflegeDetails3P()
                        {
                            BetragPG5 = 3100,
                            BetragPG4 = 2800,
                            BetragPG3 = 2100,
                            BetragPG2 = 1600,
                            BetragPG1 = 800,
                        }
                    }
                },
                new Personenversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = ePersonenversicherung3P.Unfallversicherung,
                    ExternalID = "XPV100004",
                    Gesellschaft = "Allianz",
                    Vertragsnummer = "UV-120-100101",
                    Versicherungsbeginn = new DateTime(2020, 5, 5),
                    Beitrag = 100d,
                    Zahlweise=eZahlweise3P.monatlich,
                    Versicherungsnehmer = ePerson3P.Partner,
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Partner,ePerson3P.Kind1,ePerson3P.Kind2 },
                    LeistungenUnfall = new LeistungenUnfall3P
                    {
                        Invaliditaetsgrundsumme = 110000,
                        UnfallRente = 550,
                        Krankengeld = 21,
                        KrankengeldKarenzzeit = 44,
                        Todesfallleistung = 26000,
                        Progression = eUnfallProgression3P.Variante225
                    }
                },
                new Personenversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = ePersonenversicherung3P.DreadDisease,
                    ExternalID = "XPV100005",
                    Gesellschaft = "LVM",
                    Vertragsnummer = "DD-120-100101",
                    Beitrag = 56d,
                    Zahlweise=eZahlweise3P.monatlich,
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Versicherungsnehmer = ePerson3P.Kunde,
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde,ePerson3P.Kind1,ePerson3P.Kind2 },
                    LeistungenDD = new LeistungenDD3P
                    {
                        Versicherungssumme = 100000,
                        TodesfallleistungGarantiert = 50000,
                        TodesfallleistungUeberschuss = 75000
                    }
                },
                new Personenversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = ePersonenversicherung3P.RisikoLebensversicherung,
                    ExternalID = "XPV100006",
                    Vertragsnummer = "RL-120-100101",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Zahlweise=eZahlweise3P.quartalsweise,
                    Beitrag = 45,
                    Gesellschaft = "Hannoversche",
                    Versicherungsnehmer = ePerson3P.Kunde,
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde,ePerson3P.Kind1,ePerson3P.Kind2 },
                    LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P
                    {
                        TodesfallleistungGarantiert = 75000,
                        TodesfallleistungUeberschuss = 125000
                    }
                },
                new Personenversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = ePersonenversicherung3P.Grundfaehigkeit,
                    ExternalID = "XPV100007",
                    Vertragsnummer = "GF-120-100101",
                    Versicherungsbeginn = new DateTime(2020, 5, 5),
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Beitrag = 50,
                    Gesellschaft = "LVM",
                    Versicherungsnehmer = ePerson3P.Kunde,
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde,ePerson3P.Kind1,ePerson3P.Kind2 },
                    LeistungenGrundfaehigkeit=new LeistungenGrundfaehigkeit3P
                    {
                        Rente=1500
                    }
                },
                new Personenversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = ePersonenversicherung3P.KinderInvaliditaet,
                    ExternalID = "XPV100008",
                    Vertragsnummer = "KI-120-100101",
                    Versicherungsbeginn = new DateTime(2020, 6, 6),
                    Zahlweise=eZahlweise3P.jaehrlich,
                    Beitrag = 60,
                    Gesellschaft = "LVM",
                    Versicherungsnehmer = ePerson3P.Kunde,
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kind1,ePerson3P.Kind2 },
                    LeistungenInvaliditaet=new LeistungenInvaliditaet3P
                    {
                        Rente=1600
                    }
                },
                new Personenversicherung3P
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    Versicherungssparte = ePersonenversicherung3P.MultiRiskPolice,
                    ExternalID = "XPV100009",
                    Gesellschaft = "Allianz",
                    Vertragsnummer = "MR-120-100101",
                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                    Beitrag=50,
                    Zahlweise = eZahlweise3P.monatlich,
                    Versicherungsnehmer = ePerson3P.Kunde,
                    VersichertePersonen = new List<ePerson3P>() { ePerson3P.Kunde,ePerson3P.Kind1,ePerson3P.Kind2 },
                    LeistungenPflege = new LeistungenPflege3P
                    {
                        Einmalzahlung = 3000,
                        BeitragsfreiheitImPflegefallPG = ePflegegrad3P.PflegeGrad3,
                        Laienpflege = true,
                        EingabeProzentWerte = true,
                        AmbulantPflegedienst = new LeistungenPflegeDetails3P()
                        {
                            BetragPG5 = 2700,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 0,
                        },
                        Stationaer = new LeistungenPflegeDetails3P()
                        {
                            BetragPG5 = 2700,
                            BetragPG4 = 2700,
                            BetragPG3 = 2000,
                            BetragPG2 = 1500,
                            BetragPG1 = 0,
                        }
                    },
                    LeistungenKV = new LeistungenKV3P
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
                        StationaerZusatz = eKVStationaerZusatz3P.EinOderZweiBettZimmer
                    },
                    LeistungenEUBU = new LeistungenEUBU3P
                    {
                        Versicherungsdauer = new Dauer3P
                        {
                            Jahre = 63
                        },
                        Leistungsdauer = new Dauer3P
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
                        LeistungBeiFreizeitunfall = true,
                        LeistungBeiDU = true
                    },
                    LeistungenUnfall = new LeistungenUnfall3P
                    {
                        Invaliditaetsgrundsumme = 100000,
                        UnfallRente = 500,
                        Krankengeld = 20,
                        KrankengeldKarenzzeit = 43,
                        Todesfallleistung = 25000,
                        Progression = eUnfallProgression3P.Variante225
                    },
                    LeistungenDD = new LeistungenDD3P
                    {
                        Versicherungssumme = 100000,
                        TodesfallleistungGarantiert = 50000,
                        TodesfallleistungUeberschuss = 75000
                    },
                    LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P
                    {
                        TodesfallleistungGarantiert = 75000,
                        TodesfallleistungUeberschuss = 125000
                    },
                    LeistungenGrundfaehigkeit = new LeistungenGrundfaehigkeit3P
                    {
                        Rente = 1500
                    },
                    LeistungenInvaliditaet = new LeistungenInvaliditaet3P
                    {
                        Rente = 1600
                    }
                }
            };
            // Investments hold a single fixed-term deposit. Unlike the insurance and pension
            // lists, this entry sets no AlleFelderUeberschreibbar, so the method's flag has no
            // effect on it. Owners are named in Kontoinhaber, here both adults, rather than
            // through Versicherungsnehmer and VersichertePersonen. The value fields spread around
            // the one-off payment of 10000. The current value equals the payment. The value at
            // maturity is 10100, one percent more. The two alternatives, 10050 and 10250, lie half
            // a percent and two and a half percent above the payment.
            List<Geldanlage3P> geldanlagen = new List<Geldanlage3P>()
            {
                new Geldanlage3P()
                {
                    // Zahlweise einmalig marks the 10000 as a single payment. The participation
                    // below instead pays 300 monthly. Wertangabe is Vertrag, the same choice the
                    // private pension entries use. The statutory pensions and the participation
                    // use geschaetzt, so both value sources appear in the case. RenditeKlasse1 is
                    // the only return class the sample uses, and the participation shares it.
                    ArtDerGeldanlage = eGeldanlage3P.Festgeld,
                    ExternalID = "XGA100002",
                    Institut = "On Vista",
                    Kontoinhaber = new List<ePerson3P>(){ePerson3P.Kunde,ePerson3P.Partner},
                    Vertragsnummer = "FG-120-100001",
                    Einzahlung = 10000,
                    Zahlweise = eZahlweise3P.einmalig,
                    Wertangabe = eWertangabe3P.Vertrag,
                    AktuellerWert = 10000,
                    WertZumAblauf = 10100,
                    WertZumAblaufAlternative1 = 10050,
                    WertZumAblaufAlternative2 = 10250,
                    RenditeKlasse = eFinanzAnalyseRenditeKlasse3P.RenditeKlasse1
                }
            };

            // Statutory and comparable public pensions, three entries: a statutory pension, a
            // civil servant pension and a professional pension scheme. The first is assigned to
            // the partner through Zuordnung and the other two to the customer; this type names the
            // person through Zuordnung, not through Versicherungsnehmer. Each entry gives a base
            // pension and two projections that rise step by step, for example 1100, 1300 and 1500
            // in the first entry. In every entry the reduced earning capacity pension and the
            // occupational disability pension are equal: 1100, 2100 and 2000 in turn.
            List<GesetzlicheAltersvorsorge3P> gesetzlicheAltersvorsorgen = new List<GesetzlicheAltersvorsorge3P>()
            {
                new GesetzlicheAltersvorsorge3P()
                {
                    // The caller's flag reaches the statutory pensions through this line, exactly
                    // as in the insurance lists. Beitrag is left unset here and in the civil
                    // servant entry, although both still give a Zahlweise, quarterly here and
                    // monthly there. Only the professional scheme pairs a Beitrag, 1000, with its
                    // payment frequency. Wertangabe is geschaetzt in all three entries.
                    // Rentenbeginn is set in every entry and lies after Versicherungsbeginn in
                    // each, so the span from start to retirement is positive throughout this
                    // sample.
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P.GesetzlicheAltersrente,
                    ExternalID = "XGAV100001",
                    Traeger = "Deutsche Rentenversicherung",
                    Vertragsnummer = "GAV-120-100101",
                    Zahlweise = eZahlweise3P.quartalsweise,
                    Versicherungsbeginn = new DateTime(2020, 2, 2),
                    Wertangabe = eWertangabe3P.geschaetzt,
                    Altersrente = 1100,
                    AltersrenteHochrechnung1 = 1300,
                    AltersrenteHochrechnung2 = 1500,
                    Erwerbsminderungsrente = 1100,
                    Berufsunfaehigkeitsrente = 1100,
                    Rentenbeginn = new DateTime(2040, 1, 2),
                    Zuordnung = ePerson3P.Partner
                },
                new GesetzlicheAltersvorsorge3P()
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P.Beamtenpension,
                    ExternalID = "XGAV100002",
                    Traeger = "kvw - Kommunale Versorgungskassen Westfalen-Lippe",
                    Vertragsnummer = "GAV-120-100102",
                    Zahlweise = eZahlweise3P.monatlich,
                    Versicherungsbeginn = new DateTime(2020, 1, 1),
                    Wertangabe = eWertangabe3P.geschaetzt,
                    Altersrente = 2000,
                    AltersrenteHochrechnung1 = 2600,
                    AltersrenteHochrechnung2 = 3100,
                    Erwerbsminderungsrente = 2100,
                    Berufsunfaehigkeitsrente = 2100,
                    Rentenbeginn = new DateTime(2040, 2, 1),
                    Zuordnung = ePerson3P.Kunde
                },
                new GesetzlicheAltersvorsorge3P()
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P.BerufsstaendigeVersorgung,
                    ExternalID = "XGAV100003",
                    Traeger = "Versorgungswerk für Architekten",
                    Vertragsnummer = "GAV-120-100103",
                    Beitrag = 1000,
                    Zahlweise = eZahlweise3P.monatlich,
                    Versicherungsbeginn = new DateTime(2020, 1, 1),
                    Wertangabe = eWertangabe3P.geschaetzt,
                    Altersrente = 2000,
                    AltersrenteHochrechnung1 = 2500,
                    AltersrenteHochrechnung2 = 3000,
                    Erwerbsminderungsrente = 2000,
                    Berufsunfaehigkeitsrente = 2000,
                    Rentenbeginn = new DateTime(2040, 2, 1),
                    Zuordnung = ePerson3P.Kunde
                }
            };

            // Private and occupational pension contracts, five entries with ExternalIDs XAV100001
            // to XAV100005. The entries vary in which optional parts are present. The basic
            // pension sets only the first projection. The direct insurance adds disability and
            // survivor benefits. The Riester entry sets no payout window and no projections. The
            // two life insurance entries add survivor cover only. Policyholder and insured person
            // differ in two entries: the basic pension, held by the partner for the customer, and
            // the capital-based life insurance, held by the customer for the partner. Where a
            // payout window is given, AuszahlungAb lies before AuszahlungBis.
            List<Altersvorsorge3P> altersvorsorgen = new List<Altersvorsorge3P>()
            {
                new Altersvorsorge3P()
                {
                    // This entry sets Rente to 800 and RenteHochrechnung1 to 1100 but leaves
                    // RenteHochrechnung2 unset, so the second projection keeps the type's default.
                    // The direct insurance and the two life insurance entries set both
                    // projections. Contributions here are yearly at 210, and AuszahlungAb lies
                    // after Versicherungsbeginn. The direct insurance entry is the only place in
                    // the method that fills Monate in a Dauer3P: Jahre 20 and Monate 10 for both
                    // durations. The flag line repeats the pattern of the other contract lists, so
                    // all five pension entries follow the caller's choice.
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    ArtDerAltersvorsorge = eAltersvorsorge3P.BasisRente,
                    ExternalID = "XAV100001",
                    Gesellschaft = "LVM",
                    Vertragsnummer = "BR-120-100101",
                    Versicherungsbeginn = new DateTime(2020, 2, 2),
                    Beitrag = 210,
                    Zahlweise = eZahlweise3P.jaehrlich,
                    AuszahlungAb = new DateTime(2030, 1, 2),
                    AuszahlungBis = new DateTime(2050, 2, 2),
                    Wertangabe = eWertangabe3P.Vertrag,
                    Rente = 800,
                    RenteHochrechnung1 = 1100,
                    Versicherungsnehmer = ePerson3P.Partner,
                    VersichertePersonen = new List<ePerson3P>()
                    {
                        ePerson3P.Kunde
                    }
                },
                new Altersvorsorge3P()
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    ArtDerAltersvorsorge = eAltersvorsorge3P.DirektversicherungNach363,
                    ExternalID = "XAV100002",
                    Gesellschaft = "Allianz",
                    Vertragsnummer = "DV-120-100101",
                    Versicherungsbeginn = new DateTime(2020, 1, 1),
                    Beitrag = 200,
                    Zahlweise = eZahlweise3P.monatlich,
                    AuszahlungAb = new DateTime(2030, 2, 1),
                    AuszahlungBis = new DateTime(2050, 1, 1),
                    Wertangabe = eWertangabe3P.Vertrag,
                    Rente = 1000,
                    RenteHochrechnung1 = 1000,
                    RenteHochrechnung2 = 1000,
                    Versicherungsnehmer = ePerson3P.Kunde,
                    VersichertePersonen = new List<ePerson3P>()
                    {
                        ePerson3P.Kunde,
                    },
                    LeistungenEUBU = new LeistungenEUBU3P()
                    {
                        Versicherungsdauer = new Dauer3P()
                        {
                            Jahre = 20,
                            Monate = 10
                        },
                        Leistungsdauer = new Dauer3P()
                        {
                            Jahre = 20,
                            Monate = 10
                        },
                        RenteGarantiert = 1000,
                        RenteUeberschuss = 1200,
                        SteigerungImLeistungsfall = 1.23d,
                        AbstrakterVerweisungsverzicht = true,
                        BeitragsbefreiungImLeistungsfall = true,
                        Dienstunfaehigkeitsklausel = true,
                        LeistungAbPflegeGrad = ePflegegrad3P.PflegeGrad3,
                        LeistungBeiBerufsunfall = true,
                        LeistungBeiFreizeitunfall = true,
                        LeistungBeiDU = true
                    },
                    LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P()
                    {
                        TodesfallleistungGarantiert = 100000,
                        TodesfallleistungUeberschuss = 150000
                    }
                },
                new Altersvorsorge3P()
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    ArtDerAltersvorsorge = eAltersvorsorge3P.RiesterRentePrivat,
                    ExternalID = "XAV100003",
                    Gesellschaft = "Allianz",
                    Vertragsnummer = "RR-120-100101",
                    Versicherungsbeginn = new DateTime(2016, 1, 1),
                    Beitrag = 175,
                    Zahlweise = eZahlweise3P.monatlich,
                    Rente = 500,
                    Versicherungsnehmer = ePerson3P.Partner,
                    VersichertePersonen = new List<ePerson3P>()
                    {
                        ePerson3P.Partner,
                    },
                    Wertangabe = eWertangabe3P.Vertrag
                },
                new Altersvorsorge3P()
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    ArtDerAltersvorsorge = eAltersvorsorge3P.LebensversicherungFondsgebunden,
                    ExternalID = "XAV100004",
                    Gesellschaft = "LVM",
                    Vertragsnummer = "KL-120-100101",
                    Versicherungsbeginn = new DateTime(2020, 1, 1),
                    Beitrag = 1000,
                    Zahlweise = eZahlweise3P.jaehrlich,
                    AuszahlungAb = new DateTime(2030, 2, 1),
                    AuszahlungBis = new DateTime(2050, 1, 1),
                    Wertangabe = eWertangabe3P.Vertrag,
                    Rente = 1000,
                    RenteHochrechnung1 = 1000,
                    RenteHochrechnung2 = 1000,
                    Versicherungsnehmer = ePerson3P.Kunde,
                    VersichertePersonen = new List<ePerson3P>()
                    {
                        ePerson3P.Kunde,
                    },
                    LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P()
                    {
                        TodesfallleistungGarantiert = 100000,
                        TodesfallleistungUeberschuss = 100000,
                    }
                },
                new Altersvorsorge3P()
                {
                    AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
                    ArtDerAltersvorsorge = eAltersvorsorge3P.LebensversicherungKapitalgebunden,
                    ExternalID = "XAV100005",
                    Gesellschaft = "Generali",
                    Vertragsnummer = "KL-120-100002",
                    Versicherungsbeginn = new DateTime(2021, 1, 1),
                    Beitrag = 500,
                    Zahlweise = eZahlweise3P.jaehrlich,
                    AuszahlungAb = new DateTime(2030, 2, 1),
                    AuszahlungBis = new DateTime(2050, 1, 1),
                    Wertangabe = eWertangabe3P.Vertrag,
                    Rente = 500,
                    RenteHochrechnung1 = 500,
                    RenteHochrechnung2 = 500,
                    Versicherungsnehmer = ePerson3P.Kunde,
                    VersichertePersonen = new List<ePerson3P>()
                    {
                        ePerson3P.Partner
                    },
                    LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P()
                    {
                        TodesfallleistungGarantiert = 50000,
                        TodesfallleistungUeberschuss = 50000
                    }
                }
            };

            // Participations hold one real estate participation that both adults own jointly
            // through Eigentuemer. Like the investment, this entry sets no
            // AlleFelderUeberschreibbar, so the method's flag does not reach it. The current
            // value, the value at maturity and both alternative values are all 10000. The four
            // value fields therefore show no spread, unlike the investment's range from 10000 to
            // 10250. Wertangabe is geschaetzt here, whereas the investment uses Vertrag.
            List<Beteiligung3P> beteiligungen = new List<Beteiligung3P>()
            {
                new Beteiligung3P()
                {
                    // Einzahlung 300 with Zahlweise monatlich describes a recurring payment, where
                    // the investment above uses einmalig for a single payment of 10000. Over a
                    // year that is 12 × 300 = 3600 paid in, while the stated current value stays
                    // at 10000. RenditeKlasse1 matches the investment's class. ExternalID XB100001
                    // uses its own prefix, separate from the XGA, XGAV, XAV, XPV and XSV series,
                    // so no ExternalID repeats across the lists built in this method.
                    ArtderBeteiligung=eBeteiligung3P.Immobilienbeteiligung,
                    ExternalID="XB100001",
                    Gesellschaft="Beispiel GmbH & Co. KG",
                    Vertragsnummer="IB-120-100001",
                    Einzahlung=300,
                    Zahlweise=eZahlweise3P.monatlich,
                    Wertangabe=eWertangabe3P.geschaetzt,
                    AktuellerWert=10000,
                    WertZumAblauf=10000,
                    WertZumAblaufAlternative1=10000,
                    WertZumAblaufAlternative2=10000,
                    RenditeKlasse=eFinanzAnalyseRenditeKlasse3P.RenditeKlasse1,
                    Eigentuemer=new List<ePerson3P>(){ePerson3P.Kunde,ePerson3P.Partner}
                }
            };

            // All locals are joined into one Fall3P here. Familienstand verheiratet with a
            // Hochzeitsdatum goes together with the presence of a partner. Both children go into
            // Kinder in the order kind1, kind2. Prognosedatum is DateTime.Today, the only value
            // that depends on when the method runs. Two calls on different days therefore return
            // cases that differ in that field and in anything derived from it. Apart from the
            // flag, every other value is fixed. The six contract lists built above are assigned
            // without further changes.
            Fall3P fall = new Fall3P()
            {
                ExternalID = "XF100001",
                Familienstand = eFamilienstand3P.verheiratet,
                Prognosedatum = DateTime.Today,
                Hochzeitsdatum = new DateTime(2014, 5, 2),
                Kunde = kunde,
                Partner = partner,
                Kinder = new List<Kind3P>()
                {
                    kind1,
                    kind2
                },
                Sachversicherungen = sachversicherungen,
                Personenversicherungen = personenversicherungen,
                Geldanlagen = geldanlagen,
                GesetzlicheAltersvorsorgen = gesetzlicheAltersvorsorgen,
                Altersvorsorgen = altersvorsorgen,
                Beteiligungen = beteiligungen
            };
            // The case is returned without further checks or changes. Each call builds the entire
            // graph anew, so a caller can alter the returned case without affecting later calls.
            // There are two inputs. The flag decides AlleFelderUeberschreibbar on every insurance
            // and pension contract, and the current date fills Prognosedatum. The persons, the
            // investment, the participation and the case object itself do not depend on the flag.
            return fall;
        }
    }
}
