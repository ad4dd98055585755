/*
 * Builds one complete planning case for a married couple with two children and returns it as a
 * Fall3P_V3 object graph. The method first creates the four persons, then one list per contract
 * family (property, personal risk, savings, statutory pensions, private pensions, holdings), and
 * finally hangs all of them on the case object. Contracts never hold references to the person
 * objects; they name people only through ePerson3P_V3 values such as Kunde, Partner, Kind1 and
 * Kind2. The only input, alleFelderUeberschreibbar, is copied onto every entry of the four
 * insurance and pension lists. Apart from that flag, the only value that changes between calls is
 * the forecast date taken from DateTime.Today.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.V3.Enums;

namespace Finanzplaner.Daten3P.V3.Beispiel
{
  public sealed partial class BeispielFall3P_V3
  {
    /// <summary>
    /// Needs no prior setup: it reads no fields of the class and constructs every object, list and
    /// nested detail with new, so each call yields an independent graph. The flag decides only the
    /// AlleFelderUeberschreibbar value of the Sachversicherung, Personenversicherung,
    /// GesetzlicheAltersvorsorge and Altersvorsorge entries. Passing true or false therefore gives
    /// otherwise identical cases, which lets a caller compare both settings on the same data.
    /// Person data, Geldanlagen and Beteiligungen do not depend on the flag. Two cases built on
    /// different days still differ in Prognosedatum even with the same argument.
    /// </summary>
    public Fall3P_V3 AendereVollstaendigesBeispiel(bool alleFelderUeberschreibbar)
    {
      // The customer fills every block an Erwachsener3P_V3 takes here, including RVBruttoVorjahr
      // and Sonderzahlungen, which the partner lacks, so this is the fullest adult in the case.
      // Steuerklasse Drei here and Fuenf for the partner form the III/V pairing open to married
      // couples; since neither uses class IV, SteuerklasseIVFaktor stays null for both. Bundesland
      // is set twice, on the person and in the Anschrift, as independent values that must be
      // changed together. The values are entered independently of each other:
      // Nettoerwerbseinkommen 3000 is not derived from AbweichendesNettogehalt 3200, and the
      // health block fills PKV and GKV amounts although Versicherungstyp is Pflicht.
      Erwachsener3P_V3 kunde = new Erwachsener3P_V3
      {
        ExternalID = "XP100001",
        EvtatiaID = "200001",
        Anrede = eAnrede3P_V3.Herr,
        Titel = "Dr.",
        Vorname = "Max",
        Nachname = "Mustermann",
        Namenszusatz = "von Musterhausen",
        Geburtsdatum = new DateTime(1990, 1, 1),
        Bundesland = eBundesland3P_V3.NordrheinWestfalen,
        Kirchensteuerpflichtig = true,
        RVBruttoVorjahr = 800.0,
        Gehaltsangaben = new Gehaltsangaben3P_V3
        {
          Steuerklasse = eSteuerklasse3P_V3.Drei,
          SteuerklasseIVFaktor = null,
          Kinderfreibetrag = eKinderfreibetragGesamt3P_V3.Freibetrag35,
          Bruttogehalt = 4000.0,
          Einkuenfte = 500,
          AbweichendesNettogehalt = 3200,
          VWL_AG_Anteil = 13.41,
          VWL_AN_Anteil = 26.59,
          GeldwerterVorteil = 500.0,
          FreiHinzurechnungsBetrag = 200.0,
          Sonderzahlungen = new List<Sonderzahlung3P_V3>
          {
            new Sonderzahlung3P_V3
            {
              // Each Sonderzahlung3P_V3 pairs a free-text label with a month from eMonat3P_V3 and
              // an amount. Here the two payments fall in different months and together come to 500
              // + 1000 = 1500, next to a monthly Bruttogehalt of 4000, or 48000 over twelve
              // months. The partner's Gehaltsangaben set no Sonderzahlungen at all. The case
              // therefore holds one adult with a filled list and one where the member is not
              // assigned, and any code reading the case meets both forms. Adding a further payment
              // only means appending another object to this initializer.
              Beschreibung = "Urlaubsgeld",
              SonderzahlungMonat = eMonat3P_V3.Juni,
              Betrag = 500.0
            },
            new Sonderzahlung3P_V3
            {
              Beschreibung = "Bonus",
              SonderzahlungMonat = eMonat3P_V3.Dezember,
              Betrag = 1000.0
            }
          }
        },
        Kontaktdaten = new Kontaktdaten3P_V3
        {
          Anschrift = new Anschrift3P_V3
          {
            Strasse = "Testweg",
            Hausnummer = "23b",
            PLZ = "12345", Ort = "Musterstadt",
            Bundesland = eBundesland3P_V3.NordrheinWestfalen
          },
          TelefonPrivat = "12345-12345",
          TelefonGeschaeftlich = "12345-12346",
          Mobil = "12345-12347",
          EMailPrivat = "max.mustermann@example.com",
          EMailGeschaeftlich = "firma@example.com"
        },
        Berufsgruppe = eBerufsgruppe3P_V3.Angestellter,
        Zusatzangaben = new Zusatzangaben3P_V3
        {
          Berufsangaben = new Berufsangaben3P_V3
          {
            AusgeuebterBeruf = "Unfallsachverständiger"
          },
          Steuernummer = "12345678",
          Bankverbindung = new Bankverbindung3P_V3
          {
            IBAN = "DE08 700 9 01 00 1 234 5678 90",
            BIC = "GENODEF1M04",
            Institut = "Hausbank München",
            Inhaber = "Max Mustermann"
          },
          HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_V3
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
        Krankenversicherung = new KV3P_V3
        {
          Versicherungstyp = eKrankenversicherung3P_V3.Pflicht,
          PKV_BeitragBasisleistungen = 50.0,
          PKV_BeitragKomfortleistungen = 40.0,
          PKV_BeitragPflege = 60.0,
          GKV_Zusatzbeitrag = 0.7,
          GKV_KinderlosAb23 = false,
          Beschreibung = "Techniker Krankenkasse"
        },
        NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P_V3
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

      // The partner mirrors the customer's structure but leaves several members unset or empty,
      // giving readers of the case a second, sparser adult. RVBruttoVorjahr and Sonderzahlungen
      // are not assigned, Titel is an empty string rather than null, and FreiHinzurechnungsBetrag
      // is 0.0. The Anschrift is a separate object with the same street, number, postcode and town
      // as the customer's, so editing one address leaves the other as it was. TelefonPrivat and
      // TelefonGeschaeftlich repeat the customer's numbers, while Mobil and both e-mail fields
      // differ. In the Haftungsrisiko block only OeffentlicherDienstBeamter and Ehrenamt are true.
      Erwachsener3P_V3 partner = new Erwachsener3P_V3
      {
        ExternalID = "XP100002",
        EvtatiaID = "200002",
        Anrede = eAnrede3P_V3.Frau,
        Titel = "",
        Vorname = "Mandy",
        Nachname = "Mustermann",
        Namenszusatz = "von Musterhausen",
        Geburtsdatum = new DateTime(2001, 3, 2),
        Bundesland = eBundesland3P_V3.NordrheinWestfalen,
        Kirchensteuerpflichtig = true,
        Gehaltsangaben = new Gehaltsangaben3P_V3
        {
          Steuerklasse = eSteuerklasse3P_V3.Fuenf,
          SteuerklasseIVFaktor = null,
          Kinderfreibetrag = eKinderfreibetragGesamt3P_V3.Freibetrag00,
          Bruttogehalt = 1500.0,
          Einkuenfte = 200,
          AbweichendesNettogehalt = 1200,
          VWL_AG_Anteil = 13.41,
          VWL_AN_Anteil = 26.59,
          GeldwerterVorteil = 200.0,
          FreiHinzurechnungsBetrag = 0.0
        },
        Kontaktdaten = new Kontaktdaten3P_V3
        {
          Anschrift = new Anschrift3P_V3
          {
            Strasse = "Testweg",
            Hausnummer = "23b",
            PLZ = "12345", Ort = "Musterstadt",
            Bundesland = eBundesland3P_V3.NordrheinWestfalen
          },
          TelefonPrivat = "12345-12345",
          TelefonGeschaeftlich = "12345-12346",
          Mobil = "12345-12348",
          EMailPrivat = "mandy.mustermann@example.com",
          EMailGeschaeftlich = "firma2@example.com"
        },
        Berufsgruppe = eBerufsgruppe3P_V3.AngestellterOeffentlichenDienst,
        Zusatzangaben = new Zusatzangaben3P_V3
        {
          Berufsangaben = new Berufsangaben3P_V3
          {
            AusgeuebterBeruf = "Sachbearbeiterin"
          },
          Steuernummer = "12345679",
          Bankverbindung = new Bankverbindung3P_V3
          {
            IBAN = "DE29 1001 0010 0987 6543 21",
            BIC = "PBNKDEFFXXX",
            Institut = "Postbank",
            Inhaber = "Mandy Mustermann"
          },
          HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_V3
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
        Krankenversicherung = new KV3P_V3
        {
          Versicherungstyp = eKrankenversicherung3P_V3.Pflicht,
          PKV_BeitragBasisleistungen = 123.45,
          PKV_BeitragKomfortleistungen = 10.00,
          PKV_BeitragPflege = 15.00,
          GKV_Zusatzbeitrag = 0.7,
          GKV_KinderlosAb23 = false,
          Beschreibung = "Techniker Krankenkasse"
        },
        NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P_V3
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

      // A Kind3P_V3 carries far fewer members than an adult: it has no salary, contact, tax or
      // Nettoeinnahmen data. JagdAusuebung, AuslandsaufenthaltAusgeschlossen and the
      // Haftungsrisiko block sit directly on the child instead of inside a Zusatzangaben object.
      // Its Krankenversicherung is typed FamilienMitversicherung, yet it still names PKV amounts
      // of 10.00 for basic and 15.00 for comfort benefits. PKV_BeitragPflege, the GKV fields and
      // Beschreibung are left unassigned. All five Haftungsrisiko flags are false. Contracts
      // further down refer to this child only through ePerson3P_V3.Kind1; nothing in this method
      // links that value to this object.
      Kind3P_V3 kind1 = new Kind3P_V3
      {
        ExternalID = "XP100003",
        EvtatiaID = "100003",
        Vorname = "Mary",
        Nachname = "Mustermann",
        Geburtsdatum = new DateTime(2018, 4, 4),
        Geschlecht = eGeschlecht3P_V3.Weiblich,
        Kindergeldnummer = "123789456",
        JagdAusuebung = false,
        AuslandsaufenthaltAusgeschlossen = false,
        Krankenversicherung = new KV3P_V3
        {
          Versicherungstyp = eKrankenversicherung3P_V3.FamilienMitversicherung,
          PKV_BeitragBasisleistungen = 10.00,
          PKV_BeitragKomfortleistungen = 15.00
        },
        HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_V3
        {
          AngestellterMitBesonderenAufgaben = false,
          OrganEinerJuristichenPerson = false,
          OeffentlicherDienstBeamter = false,
          SyndikusanwaltAngestellterArzt = false,
          Ehrenamt = false
        }
      };

      // The second child is built like the first. It differs only in ExternalID, EvtatiaID,
      // Vorname, Geburtsdatum, Geschlecht and Kindergeldnummer, while its health and liability
      // blocks carry the same values. Contracts address it through ePerson3P_V3.Kind2. The case at
      // the end places kind1 before kind2 in Kinder. Nothing in this method maps Kind1 or Kind2 to
      // a list position, so reordering or adding children has to be checked against whatever reads
      // these values. Because each child has its own KV3P_V3 and Haftungsrisiko instances, editing
      // one child's block leaves the other's untouched.
      Kind3P_V3 kind2 = new Kind3P_V3
      {
        ExternalID = "XP100004",
        EvtatiaID = "200004",
        Vorname = "Moritz",
        Nachname = "Mustermann",
        Geburtsdatum = new DateTime(2020, 4, 4),
        Geschlecht = eGeschlecht3P_V3.Maennlich,
        Kindergeldnummer = "123894560",
        JagdAusuebung = false,
        AuslandsaufenthaltAusgeschlossen = false,
        Krankenversicherung = new KV3P_V3
        {
          Versicherungstyp = eKrankenversicherung3P_V3.FamilienMitversicherung,
          PKV_BeitragBasisleistungen = 10.00,
          PKV_BeitragKomfortleistungen = 15.00
        },
        HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P_V3
        {
          AngestellterMitBesonderenAufgaben = false,
          OrganEinerJuristichenPerson = false,
          OeffentlicherDienstBeamter = false,
          SyndikusanwaltAngestellterArzt = false,
          Ehrenamt = false
        }
      };

      // Holds 21 property and liability contracts, one per listed Versicherungssparte. Each entry
      // sets the same base members: flag, Sparte, ExternalID, Vertragsnummer, Zahlweise,
      // Versicherungsbeginn, Beitrag, Gesellschaft, Versicherungsnehmer and VersichertePersonen.
      // The first eight entries also carry exactly one Leistungen block chosen by Sparte:
      // LeistungenHaftpflicht for the four liability types, then LeistungenHausrat,
      // LeistungenWohngebaeude, LeistungenRechtsschutz and LeistungenUnfall. The remaining
      // thirteen carry no block. Every ExternalID in the whole case is distinct, including
      // XPV100004 on the Unfallversicherung here. Vertragsnummer values repeat: EV-120-100101
      // appears on both Elementar and Elektronik, so only ExternalID tells those two apart.
      List<Sachversicherung3P_V3> sachversicherungen = new List<Sachversicherung3P_V3>
      {
        new Sachversicherung3P_V3
        {
          // This assignment recurs on every entry of the Sachversicherung, Personenversicherung,
          // GesetzlicheAltersvorsorge and Altersvorsorge lists, and it is the only use of the
          // method's parameter. Geldanlage and Beteiligung entries do not set it. A new contract
          // added to one of those four lists needs the same line; otherwise it keeps whatever
          // default its type gives, regardless of the argument. The liability blocks show how
          // DeckungssummeArt selects which sums are filled. pauschal uses DeckungssummePauschal
          // (3500000 here), detailliert uses the three split sums (15000000, 15000000, 5500000 for
          // KFZ), and unbegrenzt uses none.
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.BerufHP,
          ExternalID = "XSV100001",
          Vertragsnummer = "PH-120-100101",
          Zahlweise = eZahlweise3P_V3.monatlich,
          Versicherungsbeginn = new DateTime(2020, 5, 5),
          Beitrag = 100,
          Gesellschaft = "LVM",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind1
          },
          LeistungenHaftpflicht = new LeistungenHaftpflicht3P_V3
          {
            DeckungssummeArt = eDeckungssummeArt3P_V3.pauschal,
            DeckungssummePauschal = 3500000
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.KFZ,
          ExternalID = "XSV100002",
          Vertragsnummer = "KH-120-100101",
          Zahlweise = eZahlweise3P_V3.halbjaehrlich,
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 390,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner
          },
          LeistungenHaftpflicht = new LeistungenHaftpflicht3P_V3
          {
            Kaskoversicherung = eKaskoversicherung3P_V3.Teilkasko,
            DeckungssummeArt = eDeckungssummeArt3P_V3.detailliert,
            DeckungssummePersonenschaeden = 15000000,
            DeckungssummeSachschaeden = 15000000,
            DeckungssummeVermoegensschaeden = 5500000
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.PrivatHaftpflicht,
          ExternalID = "XSV100003",
          Vertragsnummer = "BH-120-100101",
          Zahlweise = eZahlweise3P_V3.monatlich,
          Versicherungsbeginn = new DateTime(2020, 5, 5),
          Beitrag = 0,
          Gesellschaft = "HUK COBURG",
          Versicherungsnehmer = ePerson3P_V3.Partner,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind1
          },
          LeistungenHaftpflicht = new LeistungenHaftpflicht3P_V3
          {
            DeckungssummeArt = eDeckungssummeArt3P_V3.detailliert,
            DeckungssummePersonenschaeden = 3000000,
            DeckungssummeSachschaeden = 2500000,
            DeckungssummeVermoegensschaeden = 2000000
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.TierhalterHaftpflicht,
          ExternalID = "XSV100004",
          Vertragsnummer = "HP-120-100101",
          Zahlweise = eZahlweise3P_V3.quartalsweise,
          Versicherungsbeginn = new DateTime(2020, 5, 5),
          Beitrag = 0,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde
          },
          LeistungenHaftpflicht = new LeistungenHaftpflicht3P_V3
          {
            DeckungssummeArt = eDeckungssummeArt3P_V3.unbegrenzt
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.Hausrat,
          ExternalID = "XSV100005",
          Vertragsnummer = "HR-120-100101",
          Zahlweise = eZahlweise3P_V3.halbjaehrlich,
          Versicherungsbeginn = new DateTime(2020, 5, 5),
          Beitrag = 0,
          Gesellschaft = "LVM",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Kind2
          },
          LeistungenHausrat = new LeistungenHausrat3P_V3
          {
            Wohnflaeche = 0,
            Versicherungssumme = 0,
            UnbegrenzteDeckung = true
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.Wohngebaeudeversicherung,
          ExternalID = "XSV100006",
          Vertragsnummer = "WGH-120-100101",
          Zahlweise = eZahlweise3P_V3.monatlich,
          Versicherungsbeginn = new DateTime(2020, 5, 5),
          Beitrag = 680,
          Gesellschaft = "LVM",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind1
          },
          LeistungenWohngebaeude = new LeistungenWohngebaeude3P_V3
          {
            Versicherungssumme = 450000,
            GleitenderNeuwert = false,
            Unterversicherungsverzicht = true
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.Rechtsschutzversicherung,
          ExternalID = "XSV100007",
          Vertragsnummer = "RS-120-100101",
          Zahlweise = eZahlweise3P_V3.monatlich,
          Versicherungsbeginn = new DateTime(2020, 5, 5),
          Beitrag = 500,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Partner,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind2
          },
          LeistungenRechtsschutz = new LeistungenRechtsschutz3P_V3
          {
            DeckungssummeArt = eDeckungssummeArt3P_V3.pauschal,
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
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.Unfallversicherung,
          ExternalID = "XPV100004",
          Gesellschaft = "Allianz",
          Vertragsnummer = "UV-120-100101",
          Versicherungsbeginn = new DateTime(2020, 5, 5),
          Beitrag = 100,
          Zahlweise = eZahlweise3P_V3.monatlich,
          Versicherungsnehmer = ePerson3P_V3.Partner,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          },
          LeistungenUnfall = new LeistungenUnfall3P_V3
          {
            Invaliditaetsgrundsumme = 110000.0,
            UnfallRente = 550.0,
            Krankengeld = 21.0,
            KrankengeldKarenzzeit = 44,
            Todesfallleistung = 26000,
            Progression = eUnfallProgression3P_V3.Variante225
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.Bauleistungsversicherung,
          ExternalID = "XSV100008",
          Vertragsnummer = "BL-120-100101",
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 100,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.Feuerrohbauversicherung,
          ExternalID = "XSV100009",
          Vertragsnummer = "FRB-120-100101",
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 150,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.Elementar,
          ExternalID = "XSV100010",
          Vertragsnummer = "EV-120-100101",
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 160,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kind1
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.Glasbruch,
          ExternalID = "XSV100011",
          Vertragsnummer = "G-120-100101",
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 100,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.Elektronik,
          ExternalID = "XSV100012",
          Vertragsnummer = "EV-120-100101",
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 100,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kind2
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.Inhalt,
          ExternalID = "XSV100013",
          Vertragsnummer = "IV-120-100101",
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 100,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.Sammlungen,
          ExternalID = "XSV100014",
          Vertragsnummer = "S-120-100101",
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 100,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.Oldtimer,
          ExternalID = "XSV100015",
          Vertragsnummer = "OT-120-100101",
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 100,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.AuslandsUnfall,
          ExternalID = "XSV100016",
          Vertragsnummer = "AU-120-100101",
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 100,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.Reiserücktritt,
          ExternalID = "XSV100017",
          Vertragsnummer = "RR-120-100101",
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 100,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.Reisegepäck,
          ExternalID = "XSV100018",
          Vertragsnummer = "RG-120-100101",
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 100,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.TierKV,
          ExternalID = "XSV100019",
          Vertragsnummer = "TKV-120-100101",
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 100,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          }
        },
        new Sachversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = eSachversicherung3P_V3.TierLeben,
          ExternalID = "XSV100020",
          Vertragsnummer = "TL-120-100101",
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 100,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          }
        }
      };

      // Eight personal-risk contracts. Each of the first seven carries the Leistungen block
      // matching its Sparte: LeistungenEUBU, LeistungenPflege, LeistungenKV, LeistungenDD,
      // LeistungenHinterbliebenenabsicherung, LeistungenGrundfaehigkeit or LeistungenInvaliditaet.
      // The private health entry adds a LeistungenPflege block next to LeistungenKV, and the
      // MultiRiskPolice entry fills all seven blocks at once. Its Pflege, DD, survivor,
      // Grundfaehigkeit and Invaliditaet values repeat those of the stand-alone entries. The
      // Pflegetagegeldversicherung entry assigns no VersichertePersonen, so that list keeps the
      // type's default. Every other entry names at least one person.
      List<Personenversicherung3P_V3> personenversicherungen = new List<Personenversicherung3P_V3>
      {
        new Personenversicherung3P_V3
        {
          // The Dauer3P_V3 values here set only Jahre: 62 for Versicherungsdauer and 66 for
          // Leistungsdauer. The DirektversicherungNach363 entry in the Altersvorsorgen list shows
          // the combined form, with Jahre 20 and Monate 10. RenteGarantiert 600 and
          // RenteUeberschuss 1100 are stored as two separate amounts; this method does not combine
          // them. Of the six boolean options only the three LeistungBei flags are true, while the
          // MultiRiskPolice EUBU block sets all six. Together the two blocks cover both states of
          // AbstrakterVerweisungsverzicht, BeitragsbefreiungImLeistungsfall and
          // Dienstunfaehigkeitsklausel.
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = ePersonenversicherung3P_V3.Erwerbsunfaehigkeit,
          ExternalID = "XPV100001",
          Vertragsnummer = "EU-120-100101",
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Versicherungsbeginn = new DateTime(2020, 5, 5),
          Beitrag = 100,
          Gesellschaft = "Allianz",
          Versicherungsnehmer = ePerson3P_V3.Partner,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Partner
          },
          LeistungenEUBU = new LeistungenEUBU3P_V3
          {
            Versicherungsdauer = new Dauer3P_V3
            {
              Jahre = 62
            },
            Leistungsdauer = new Dauer3P_V3
            {
              Jahre = 66
            },
            RenteGarantiert = 600,
            RenteUeberschuss = 1100,
            SteigerungImLeistungsfall = 1.32,
            AbstrakterVerweisungsverzicht = false,
            BeitragsbefreiungImLeistungsfall = false,
            Dienstunfaehigkeitsklausel = false,
            LeistungAbPflegeGrad = ePflegegrad3P_V3.PflegeGrad2,
            LeistungBeiBerufsunfall = true,
            LeistungBeiFreizeitunfall = true,
            LeistungBeiDU = true
          }
        },
        new Personenversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = ePersonenversicherung3P_V3.Pflegetagegeldversicherung,
          ExternalID = "XPV100002",
          Gesellschaft = "ARAG",
          Vertragsnummer = "PT-120-100101",
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 47.78,
          Zahlweise = eZahlweise3P_V3.monatlich,
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          LeistungenPflege = new LeistungenPflege3P_V3
          {
            Einmalzahlung = 3000,
            BeitragsfreiheitImPflegefallPG = ePflegegrad3P_V3.PflegeGrad3,
            Laienpflege = true,
            EingabeProzentWerte = true,
            AmbulantPflegedienst = new LeistungenPflegeDetails3P_V3
            {
              BetragPG5 = 2700,
              BetragPG4 = 2700,
              BetragPG3 = 2000,
              BetragPG2 = 1500,
              BetragPG1 = 0
            },
            Stationaer = new LeistungenPflegeDetails3P_V3
            {
              BetragPG5 = 2700,
              BetragPG4 = 2700,
              BetragPG3 = 2000,
              BetragPG2 = 1500,
              BetragPG1 = 0
            }
          }
        },
        new Personenversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = ePersonenversicherung3P_V3.KrankenversicherungPrivat,
          ExternalID = "XPV100003",
          Gesellschaft = "LVM",
          Vertragsnummer = "PK-120-100101",
          Versicherungsbeginn = new DateTime(2020, 5, 5),
          Beitrag = 50,
          Zahlweise = eZahlweise3P_V3.halbjaehrlich,
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner,
            ePerson3P_V3.Kind2
          },
          LeistungenKV = new LeistungenKV3P_V3
          {
            Krankengeld1 = 51.0,
            Krankengeld1Karenzzeit = 44,
            Krankengeld2 = 36.0,
            Krankengeld2Karenzzeit = 71,
            Krankengeld3 = 21.0,
            Krankengeld3Karenzzeit = 110,
            Zahnzusatzversicherung = true,
            Sehhilfen = false,
            Heilpraktiker = false,
            StationaereLeistungen = true,
            ChefarztBehandlung = true,
            StationaerZusatz = eKVStationaerZusatz3P_V3.EinOderZweiBettZimmer
          },
          LeistungenPflege = new LeistungenPflege3P_V3
          {
            Einmalzahlung = 3600,
            BeitragsfreiheitImPflegefallPG = ePflegegrad3P_V3.PflegeGrad2,
            Laienpflege = true,
            EingabeProzentWerte = true,
            Stationaer = new LeistungenPflegeDetails3P_V3
            {
              BetragPG5 = 3100,
              BetragPG4 = 2800,
              BetragPG3 = 2100,
              BetragPG2 = 1600,
              BetragPG1 = 800
            },
            AmbulantPflegedienst = new LeistungenPflegeDetails3P_V3
            {
              BetragPG5 = 3100,
              BetragPG4 = 2800,
              BetragPG3 = 2100,
              BetragPG2 = 1600,
              BetragPG1 = 800
            }
          }
        },
        new Personenversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = ePersonenversicherung3P_V3.DreadDisease,
          ExternalID = "XPV100005",
          Gesellschaft = "LVM",
          Vertragsnummer = "DD-120-100101",
          Beitrag = 56,
          Zahlweise = eZahlweise3P_V3.monatlich,
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          },
          LeistungenDD = new LeistungenDD3P_V3
          {
            Versicherungssumme = 100000,
            TodesfallleistungGarantiert = 50000,
            TodesfallleistungUeberschuss = 75000
          }
        },
        new Personenversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = ePersonenversicherung3P_V3.RisikoLebensversicherung,
          ExternalID = "XPV100006",
          Vertragsnummer = "RL-120-100101",
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Zahlweise = eZahlweise3P_V3.quartalsweise,
          Beitrag = 45,
          Gesellschaft = "Hannoversche",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          },
          LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_V3
          {
            TodesfallleistungGarantiert = 75000,
            TodesfallleistungUeberschuss = 125000
          }
        },
        new Personenversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = ePersonenversicherung3P_V3.Grundfaehigkeit,
          ExternalID = "XPV100007",
          Vertragsnummer = "GF-120-100101",
          Versicherungsbeginn = new DateTime(2020, 5, 5),
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Beitrag = 50,
          Gesellschaft = "LVM",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          },
          LeistungenGrundfaehigkeit = new LeistungenGrundfaehigkeit3P_V3
          {
            Rente = 1500
          }
        },
        new Personenversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = ePersonenversicherung3P_V3.KinderInvaliditaet,
          ExternalID = "XPV100008",
          Vertragsnummer = "KI-120-100101",
          Versicherungsbeginn = new DateTime(2020, 6, 6),
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          Beitrag = 60,
          Gesellschaft = "LVM",
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          },
          LeistungenInvaliditaet = new LeistungenInvaliditaet3P_V3
          {
            Rente = 1600
          }
        },
        new Personenversicherung3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          Versicherungssparte = ePersonenversicherung3P_V3.MultiRiskPolice,
          ExternalID = "XPV100009",
          Gesellschaft = "Allianz",
          Vertragsnummer = "MR-120-100101",
          Versicherungsbeginn = new DateTime(2020, 4, 4),
          Beitrag = 50,
          Zahlweise = eZahlweise3P_V3.monatlich,
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Kind1,
            ePerson3P_V3.Kind2
          },
          LeistungenEUBU = new LeistungenEUBU3P_V3
          {
            Versicherungsdauer = new Dauer3P_V3
            {
              Jahre = 63
            },
            Leistungsdauer = new Dauer3P_V3
            {
              Jahre = 65
            },
            RenteGarantiert = 500,
            RenteUeberschuss = 1000,
            SteigerungImLeistungsfall = 1.23,
            AbstrakterVerweisungsverzicht = true,
            BeitragsbefreiungImLeistungsfall = true,
            Dienstunfaehigkeitsklausel = true,
            LeistungAbPflegeGrad = ePflegegrad3P_V3.PflegeGrad3,
            LeistungBeiBerufsunfall = true,
            LeistungBeiFreizeitunfall = true,
            LeistungBeiDU = true
          },
          LeistungenPflege = new LeistungenPflege3P_V3
          {
            Einmalzahlung = 3000,
            BeitragsfreiheitImPflegefallPG = ePflegegrad3P_V3.PflegeGrad3,
            Laienpflege = true,
            EingabeProzentWerte = true,
            AmbulantPflegedienst = new LeistungenPflegeDetails3P_V3
            {
              BetragPG5 = 2700,
              BetragPG4 = 2700,
              BetragPG3 = 2000,
              BetragPG2 = 1500,
              BetragPG1 = 0
            },
            Stationaer = new LeistungenPflegeDetails3P_V3
            {
              BetragPG5 = 2700,
              BetragPG4 = 2700,
              BetragPG3 = 2000,
              BetragPG2 = 1500,
              BetragPG1 = 0
            }
          },
          LeistungenKV = new LeistungenKV3P_V3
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
          LeistungenDD = new LeistungenDD3P_V3
          {
            Versicherungssumme = 100000,
            TodesfallleistungGarantiert = 50000,
            TodesfallleistungUeberschuss = 75000
          },
          LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_V3
          {
            TodesfallleistungGarantiert = 75000,
            TodesfallleistungUeberschuss = 125000
          },
          LeistungenGrundfaehigkeit = new LeistungenGrundfaehigkeit3P_V3
          {
            Rente = 1500
          },
          LeistungenInvaliditaet = new LeistungenInvaliditaet3P_V3
          {
            Rente = 1600
          }
        }
      };

      // A single Festgeld deposit forms the savings list. Unlike the insurance and pension
      // entries, it sets no AlleFelderUeberschreibbar and no Versicherungsbeginn. It names its
      // owners through Kontoinhaber, a list holding Kunde and Partner, rather than through
      // Versicherungsnehmer and VersichertePersonen. Zahlweise is einmalig, the only one-off
      // payment mode in the case. The other entries use monatlich, quartalsweise, halbjaehrlich or
      // jaehrlich. Adding a second deposit only needs another Geldanlage3P_V3 in this initializer;
      // the flag parameter plays no part in it.
      List<Geldanlage3P_V3> geldanlagen = new List<Geldanlage3P_V3>()
      {
        new Geldanlage3P_V3
        {
          // The value fields are independent numbers and are not derived from each other here.
          // Einzahlung and AktuellerWert are both 10000, and WertZumAblauf is 10100. The two
          // alternatives, 10050 and 10250, lie below and above it. Against the 10000 paid in, the
          // three expiry values differ by 50, 100 and 250. Wertangabe is Vertrag, while the
          // Beteiligung further down uses geschaetzt with the same RenditeKlasse1. A change to one
          // of these amounts therefore needs no matching change elsewhere in the method.
          ArtDerGeldanlage = eGeldanlage3P_V3.Festgeld,
          ExternalID = "XGA100002",
          Institut = "On Vista",
          Vertragsnummer = "FG-120-100001",
          Einzahlung = 10000,
          Zahlweise = eZahlweise3P_V3.einmalig,
          Wertangabe = eWertangabe3P_V3.Vertrag,
          AktuellerWert = 10000,
          WertZumAblauf = 10100,
          WertZumAblaufAlternative1 = 10050,
          WertZumAblaufAlternative2 = 10250,
          RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse1,
          Kontoinhaber = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner
          }
        }
      };

      // Three statutory or occupational pension entries. Instead of Gesellschaft,
      // Versicherungsnehmer and VersichertePersonen, they use Traeger and a single Zuordnung
      // person, so each entry belongs to exactly one adult: the first to the partner, the other
      // two to the customer. Only the BerufsstaendigeVersorgung entry assigns a Beitrag, 1000 with
      // Zahlweise monatlich; the other two leave it unset. Every entry sets Altersrente, two
      // Hochrechnung values, Erwerbsminderungsrente, Berufsunfaehigkeitsrente and Rentenbeginn,
      // all under Wertangabe geschaetzt.
      List<GesetzlicheAltersvorsorge3P_V3> gesetzlicheAltersvorsorgen = new List<GesetzlicheAltersvorsorge3P_V3>
      {
        new GesetzlicheAltersvorsorge3P_V3
        {
          // In each entry the two Hochrechnung values rise above Altersrente. Here they run 1100,
          // 1300, 1500 in steps of 200. The Beamtenpension runs 2000, 2600, 3100, and the
          // BerufsstaendigeVersorgung entry 2000, 2500, 3000. Erwerbsminderungsrente and
          // Berufsunfaehigkeitsrente equal Altersrente in this entry and in the
          // BerufsstaendigeVersorgung entry, but are 2100 against 2000 in the Beamtenpension. The
          // case does not keep these three amounts equal as a rule. Zahlweise is quartalsweise
          // here and monatlich in the other two entries.
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_V3.GesetzlicheAltersrente,
          ExternalID = "XGAV100001",
          Traeger = "Deutsche Rentenversicherung",
          Vertragsnummer = "GAV-120-100101",
          Zahlweise = eZahlweise3P_V3.quartalsweise,
          Versicherungsbeginn = new DateTime(2020, 2, 2),
          Wertangabe = eWertangabe3P_V3.geschaetzt,
          Altersrente = 1100,
          AltersrenteHochrechnung1 = 1300,
          AltersrenteHochrechnung2 = 1500,
          Erwerbsminderungsrente = 1100,
          Berufsunfaehigkeitsrente = 1100,
          Rentenbeginn = new DateTime(2040, 1, 2),
          Zuordnung = ePerson3P_V3.Partner
        },
        new GesetzlicheAltersvorsorge3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_V3.Beamtenpension,
          ExternalID = "XGAV100002",
          Traeger = "kvw - Kommunale Versorgungskassen Westfalen-Lippe",
          Vertragsnummer = "GAV-120-100102",
          Zahlweise = eZahlweise3P_V3.monatlich,
          Versicherungsbeginn = new DateTime(2020, 1, 1),
          Wertangabe = eWertangabe3P_V3.geschaetzt,
          Altersrente = 2000,
          AltersrenteHochrechnung1 = 2600,
          AltersrenteHochrechnung2 = 3100,
          Erwerbsminderungsrente = 2100,
          Berufsunfaehigkeitsrente = 2100,
          Rentenbeginn = new DateTime(2040, 2, 1),
          Zuordnung = ePerson3P_V3.Kunde
        },
        new GesetzlicheAltersvorsorge3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          ArtDerVorsorge = eGesetzlicheAltersvorsorge3P_V3.BerufsstaendigeVersorgung,
          ExternalID = "XGAV100003",
          Traeger = "Versorgungswerk für Architekten",
          Vertragsnummer = "GAV-120-100103",
          Beitrag = 1000,
          Zahlweise = eZahlweise3P_V3.monatlich,
          Versicherungsbeginn = new DateTime(2020, 1, 1),
          Wertangabe = eWertangabe3P_V3.geschaetzt,
          Altersrente = 2000,
          AltersrenteHochrechnung1 = 2500,
          AltersrenteHochrechnung2 = 3000,
          Erwerbsminderungsrente = 2000,
          Berufsunfaehigkeitsrente = 2000,
          Rentenbeginn = new DateTime(2040, 2, 1),
          Zuordnung = ePerson3P_V3.Kunde
        }
      };

      // Five private pension contracts. Four of them set AuszahlungAb and AuszahlungBis as a
      // payout window, together with Rente and Hochrechnung values. The RiesterRentePrivat entry
      // sets neither date nor any Hochrechnung. Policyholder and insured person need not match:
      // the BasisRente is held by the partner for the customer, and the kapitalgebundene life
      // policy by the customer for the partner. Three entries carry
      // LeistungenHinterbliebenenabsicherung, and DirektversicherungNach363 also carries
      // LeistungenEUBU, so an Altersvorsorge3P_V3 can hold benefit blocks like a personal
      // insurance. The Riester Vertragsnummer RR-120-100101 equals that of the Reiserücktritt
      // property contract.
      List<Altersvorsorge3P_V3> altersvorsorgen = new List<Altersvorsorge3P_V3>
      {
        new Altersvorsorge3P_V3
        {
          // The BasisRente has a Beitrag of 210 under Zahlweise jaehrlich. Its Versicherungsnehmer
          // is the partner, while the only insured person is the customer, the reverse of the
          // kapitalgebundene life policy at the end of this list. AuszahlungAb lies before
          // AuszahlungBis; nothing in this method checks that order, so an edited entry has to
          // keep it by hand. RenteHochrechnung1 rises from 800 to 1100, a step of 300.
          // RenteHochrechnung2 is not assigned here, unlike the three entries below, which set
          // both projections.
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          ArtDerAltersvorsorge = eAltersvorsorge3P_V3.BasisRente,
          ExternalID = "XAV100001",
          Gesellschaft = "LVM",
          Vertragsnummer = "BR-120-100101",
          Versicherungsbeginn = new DateTime(2020, 2, 2),
          Beitrag = 210,
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          AuszahlungAb = new DateTime(2030, 1, 2),
          AuszahlungBis = new DateTime(2050, 2, 2),
          Wertangabe = eWertangabe3P_V3.Vertrag,
          Rente = 800,
          RenteHochrechnung1 = 1100,
          Versicherungsnehmer = ePerson3P_V3.Partner,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde
          }
        },
        new Altersvorsorge3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          ArtDerAltersvorsorge = eAltersvorsorge3P_V3.DirektversicherungNach363,
          ExternalID = "XAV100002",
          Gesellschaft = "Allianz",
          Vertragsnummer = "DV-120-100101",
          Versicherungsbeginn = new DateTime(2020, 1, 1),
          Beitrag = 200,
          Zahlweise = eZahlweise3P_V3.monatlich,
          AuszahlungAb = new DateTime(2030, 2, 1),
          AuszahlungBis = new DateTime(2050, 1, 1),
          Wertangabe = eWertangabe3P_V3.Vertrag,
          Rente = 1000,
          RenteHochrechnung1 = 1000,
          RenteHochrechnung2 = 1000,
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde
          },
          LeistungenEUBU = new LeistungenEUBU3P_V3
          {
            Versicherungsdauer = new Dauer3P_V3
            {
              Jahre = 20,
              Monate = 10
            },
            Leistungsdauer = new Dauer3P_V3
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
            LeistungAbPflegeGrad = ePflegegrad3P_V3.PflegeGrad3,
            LeistungBeiBerufsunfall = true,
            LeistungBeiFreizeitunfall = true,
            LeistungBeiDU = true
          },
          LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_V3
          {
            TodesfallleistungGarantiert = 100000,
            TodesfallleistungUeberschuss = 150000
          }
        },
        new Altersvorsorge3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          ArtDerAltersvorsorge = eAltersvorsorge3P_V3.RiesterRentePrivat,
          ExternalID = "XAV100003",
          Gesellschaft = "Allianz",
          Vertragsnummer = "RR-120-100101",
          Versicherungsbeginn = new DateTime(2016, 1, 1),
          Beitrag = 175,
          Zahlweise = eZahlweise3P_V3.monatlich,
          Rente = 500,
          Versicherungsnehmer = ePerson3P_V3.Partner,
          Wertangabe = eWertangabe3P_V3.Vertrag,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Partner
          }
        },
        new Altersvorsorge3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          ArtDerAltersvorsorge = eAltersvorsorge3P_V3.LebensversicherungFondsgebunden,
          ExternalID = "XAV100004",
          Gesellschaft = "LVM",
          Vertragsnummer = "KL-120-100101",
          Versicherungsbeginn = new DateTime(2020, 1, 1),
          Beitrag = 1000,
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          AuszahlungAb = new DateTime(2030, 2, 1),
          AuszahlungBis = new DateTime(2050, 1, 1),
          Wertangabe = eWertangabe3P_V3.Vertrag,
          Rente = 1000,
          RenteHochrechnung1 = 1000,
          RenteHochrechnung2 = 1000,
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde
          },
          LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_V3
          {
            TodesfallleistungGarantiert = 100000,
            TodesfallleistungUeberschuss = 100000
          }
        },
        new Altersvorsorge3P_V3
        {
          AlleFelderUeberschreibbar = alleFelderUeberschreibbar,
          ArtDerAltersvorsorge = eAltersvorsorge3P_V3.LebensversicherungKapitalgebunden,
          ExternalID = "XAV100005",
          Gesellschaft = "Generali",
          Vertragsnummer = "KL-120-100002",
          Versicherungsbeginn = new DateTime(2021, 1, 1),
          Beitrag = 500,
          Zahlweise = eZahlweise3P_V3.jaehrlich,
          AuszahlungAb = new DateTime(2030, 2, 1),
          AuszahlungBis = new DateTime(2050, 1, 1),
          Wertangabe = eWertangabe3P_V3.Vertrag,
          Rente = 500,
          RenteHochrechnung1 = 500,
          RenteHochrechnung2 = 500,
          Versicherungsnehmer = ePerson3P_V3.Kunde,
          VersichertePersonen = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Partner
          },
          LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_V3
          {
            TodesfallleistungGarantiert = 50000,
            TodesfallleistungUeberschuss = 50000
          }
        }
      };

      // One holding entry, built like the Geldanlage: it has no AlleFelderUeberschreibbar, an
      // owner list and the same four value fields. Here the owner list is called Eigentuemer and
      // holds Kunde and Partner. Einzahlung is 300 with Zahlweise monatlich, a recurring
      // contribution, whereas the Festgeld above is a one-off 10000. AktuellerWert, WertZumAblauf
      // and both alternatives are all 10000. The spread between expiry scenarios that the Festgeld
      // shows (10050, 10100, 10250) is therefore zero in this entry.
      List<Beteiligung3P_V3> beteiligungen = new List<Beteiligung3P_V3>
      {
        new Beteiligung3P_V3
        {
          // The provider is stored in Gesellschaft, as on the insurance and pension contracts,
          // whereas the Geldanlage uses Institut for the same role. Both asset entries share
          // RenditeKlasse1. Wertangabe differs: geschaetzt here, Vertrag on the Festgeld. The
          // ExternalID prefix XB and the Vertragsnummer follow the same pattern as the other
          // lists, a type letter prefix followed by a running number.
          ArtderBeteiligung = eBeteiligung3P_V3.Immobilienbeteiligung,
          ExternalID = "XB100001",
          Gesellschaft = "Beispiel GmbH & Co. KG",
          Vertragsnummer = "IB-120-100001",
          Einzahlung = 300,
          Zahlweise = eZahlweise3P_V3.monatlich,
          Wertangabe = eWertangabe3P_V3.geschaetzt,
          AktuellerWert = 10000,
          WertZumAblauf = 10000,
          WertZumAblaufAlternative1 = 10000,
          WertZumAblaufAlternative2 = 10000,
          RenditeKlasse = eFinanzAnalyseRenditeKlasse3P_V3.RenditeKlasse1,
          Eigentuemer = new List<ePerson3P_V3>
          {
            ePerson3P_V3.Kunde,
            ePerson3P_V3.Partner
          }
        }
      };

      // The case joins everything built above. Familienstand verheiratet is paired with a
      // Hochzeitsdatum and with both Kunde and Partner set, and Kinder lists kind1 before kind2.
      // Prognosedatum is DateTime.Today, the local date at midnight, so it is the one property
      // that changes from day to day. Any test comparing a whole case with stored data has to
      // ignore it or set it afterwards. The six lists go to properties of matching names and
      // types; no entry is filtered, sorted or validated on the way.
      Fall3P_V3 fall = new Fall3P_V3
      {
        ExternalID = "XF100001",
        Familienstand = eFamilienstand3P_V3.verheiratet,
        Prognosedatum = DateTime.Today,
        Hochzeitsdatum = new DateTime(2014, 5, 2),
        Kunde = kunde,
        Partner = partner,
        Kinder = new List<Kind3P_V3>
        {
          kind1, kind2
        },
        Sachversicherungen = sachversicherungen,
        Personenversicherungen = personenversicherungen,
        Geldanlagen = geldanlagen,
        GesetzlicheAltersvorsorgen = gesetzlicheAltersvorsorgen,
        Altersvorsorgen = altersvorsorgen,
        Beteiligungen = beteiligungen
      };

      // Returns the assembled case. Every object in the graph was created during this call and
      // string values are immutable. A caller may therefore edit a contract, add a child or
      // replace a list in the result without affecting any case built by a later call. Since the
      // graph is reachable only through this return value, an exception thrown while building it
      // leaves the caller with no partial case.
      return fall;
    }
  }
}
