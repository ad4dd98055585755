/*
 * Builds one complete sample household case in memory and returns it: a married couple, two
 * children, property and personal insurance contracts, investments, statutory and private
 * pensions, a participation, loans, two properties, further assets and a monthly household budget.
 * SetzeBeispiel2a creates a fresh object graph on every call and reads no other member of the
 * class, so each caller gets an independent case it may change freely. The locals result and
 * fall3P reference the same Fall3P, and the adult working locals all reference the customer, so
 * every write made through an alias lands on the returned case. Each list is filled in its own
 * brace block and attached once complete. The pension block reads back the last added entry to
 * attach extra benefits, so that block depends on the order of its Add calls.
 */
using Finanzplaner.Daten3P.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.Daten3P.Beispiel
{
  public sealed partial class BeispielFall3P
  {
    #region Methoden zum Füllen des DORMENIX-Falls

    /// <summary>
    /// Takes no input and validates nothing, so consumers see every value exactly as written here.
    /// Amounts are stored beside their Zahlweise without conversion to a common period. Properties
    /// this method never sets keep whatever default their type gives them. Only literal values
    /// appear; no figure is computed from another part of the case, so related numbers in different
    /// sections must be changed by hand if they are meant to stay in step.
    /// </summary>
    public Fall3P SetzeBeispiel2a()
    {
      // result is the object handed back at the end. fall3P is a second name for the same Fall3P:
      // it is assigned from result once and re-pointed at result between sections, so both always
      // reference one case.
      Fall3P result;
      Fall3P fall3P;
      // erwachsener3P and erwachsener2nd3P are assigned customer3P each time before use, so
      // anything set through them ends up on the customer. The partner is never reached through
      // these locals; it is built in its own local further down.
      Erwachsener3P erwachsener3P;
      Kontaktdaten3P contacts3P;
      // Working locals for the customer's sub-objects. Each is assigned exactly once and then
      // attached to its parent, so the local and the parent property refer to the same object
      // afterwards.
      Anschrift3P anschrift3P;
      Zusatzangaben3P zusatzData3P;
      Berufsangaben3P berufsData3P;
      Bankverbindung3P bankData3P;
      Gehaltsangaben3P gehaltsData3P;
      KV3P kvData3P;
      Erwachsener3P erwachsener2nd3P;
      Erwachsener3P customer3P;

      // Case-level fields describe the household itself: Familienstand verheiratet together with a
      // wedding date, matching the partner attached later and the tax classes Drei and Fuenf
      // chosen for the two salaries.
      result = new Fall3P();
      result.ExternalID = "4711";
      result.Familienstand = eFamilienstand3P.verheiratet;
      result.Hochzeitsdatum = new DateTime(2016, 06, 02);

      fall3P = result;

      // The customer's scalar fields are set in an object initializer; the nested parts (contacts,
      // extra data, salary, health insurance, income figures) are built as separate objects and
      // attached through properties afterwards.
      customer3P = new Erwachsener3P()
      {
        ExternalID            = "4712",
        Anrede                = eAnrede3P.Herr,
        Vorname               = "Hugo",
        Nachname              = "Summers",
        Titel                 = "Dr.",
        Namenszusatz          = "Von Testhausen",
        Geburtsdatum          = new DateTime(2000, 2, 2),
        Berufsgruppe          = eBerufsgruppe3P.Angestellter,
        Kirchensteuerpflichtig = true,
        Bundesland            = eBundesland3P.NordrheinWestfalen,
      };
      // From here erwachsener3P references the customer object itself, not a copy, so later writes
      // through it change the customer.
      erwachsener3P = customer3P;

      // The contact object is filled completely before it is attached to the customer. Because
      // Kontaktdaten holds a reference, attaching it first and filling it afterwards would produce
      // the same result.
      contacts3P = new Kontaktdaten3P();

      // This address belongs to the customer's contacts only. The partner later gets its own
      // Anschrift3P with identical field values, so editing one address never alters the other.
      anschrift3P = new Anschrift3P()
      {
        Strasse     = "Testweg",
        Hausnummer  = "23b",
        PLZ         = "12345",
        Ort         = "Musterstadt",
        Bundesland  = eBundesland3P.NordrheinWestfalen,
      };
      contacts3P.Anschrift = anschrift3P;

      // Phone numbers and e-mail addresses are plain strings; nothing here checks their format.
      // Private and business phone numbers recur in the partner's contacts, only Mobil differs.
      contacts3P.TelefonPrivat      = "12345-12345";
      contacts3P.TelefonGeschaeftlich = "12345-12346";
      contacts3P.Mobil              = "12345-12347";
      contacts3P.EMailPrivat        = "hugo@example.com";
      contacts3P.EMailGeschaeftlich = "firma@example.com";

      customer3P.Kontaktdaten = contacts3P;

      // Points the second working local at the customer, so the extra data built next is stored on
      // the customer as well.
      erwachsener2nd3P = customer3P;

      // Zusatzangaben3P groups tax number, occupation and bank details. The occupation and bank
      // objects are attached to it first, and it is attached to the customer afterwards, which
      // works in either order because only references are stored.
      zusatzData3P = new Zusatzangaben3P();

      zusatzData3P.Steuernummer = "12345678";

      berufsData3P = new Berufsangaben3P();

      berufsData3P.AusgeuebterBeruf = "Maler";

      zusatzData3P.Berufsangaben = berufsData3P;

      bankData3P = new Bankverbindung3P();

      // The IBAN is kept with spaces exactly as typed; this method performs no normalisation or
      // checksum test on it.
      bankData3P.IBAN           = "DE08 700 9 01 00 1 234 5678 90";
      bankData3P.BIC            = "GENODEF1M04";
      bankData3P.Institut       = "Hausbank München";
      bankData3P.Inhaber        = "Hugo Summers";

      zusatzData3P.Bankverbindung = bankData3P;

      // Assigning through the alias has the same effect as assigning customer3P.Zusatzangaben
      // directly.
      erwachsener2nd3P.Zusatzangaben = zusatzData3P;

      erwachsener3P = customer3P;

      // Salary data for the customer. The two VWL shares add up to 26.59 + 13.41 = 40.00, and the
      // partner below uses the same split.
      gehaltsData3P = new Gehaltsangaben3P();

      gehaltsData3P.Bruttogehalt        = 4000.0;
      gehaltsData3P.VWL_AN_Anteil       = 26.59;
      gehaltsData3P.VWL_AG_Anteil       = 13.41;
      gehaltsData3P.GeldwerterVorteil   = 500.0;
      gehaltsData3P.FreiHinzurechnungsBetrag = 200.0;
      // Steuerklasse Drei for the customer and Fuenf for the partner form the well-known III/V
      // pairing for married couples under German wage tax.
      gehaltsData3P.Steuerklasse        = eSteuerklasse3P.Drei;

      erwachsener3P.Gehaltsangaben = gehaltsData3P;

      erwachsener2nd3P = customer3P;

      // Statutory (Pflicht) health insurance with a GKV_Zusatzbeitrag of 1.3. The partner later
      // receives a separate KV3P object with the same three values, so the two can be changed
      // independently.
      kvData3P = new KV3P();

      kvData3P.Versicherungstyp = eKrankenversicherung3P.Pflicht;
      kvData3P.GKV_Zusatzbeitrag = 1.3;
      kvData3P.Beschreibung      = "Techniker Krankenkasse";

      erwachsener2nd3P.Krankenversicherung = kvData3P;

      erwachsener3P = customer3P;

      // All twelve income and liability fields get a non-zero value for the customer, so a
      // consumer reading any of them finds data. In the partner's block only Nettoerwerbseinkommen
      // (1200) and NettovermoegenseinkommenBetrieb (200) are non-zero.
      erwachsener3P.NettoeinnahmenVerbindlichkeitenDIN = 
                                                  new NettoeinnahmenVerbindlichkeitenDIN3P()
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
                                                  };

      // The customer is attached once all its parts are set; because Kunde holds a reference,
      // attaching it earlier would give the same case.
      fall3P.Kunde = customer3P;

      // Re-points fall3P at result before the next section. Both already reference the same case,
      // so later writes through fall3P still reach the returned object.
      fall3P = result;

      // The partner is a new Erwachsener3P with its own local and its own nested objects; it
      // shares no sub-object with the customer. Titel and Namenszusatz are not set, so they keep
      // their defaults.
      Erwachsener3P partner3P = new Erwachsener3P()
      {
        ExternalID            = "4713",
        Anrede                = eAnrede3P.Frau,
        Vorname               = "Buffy",
        Nachname              = "Summers",
        Geburtsdatum          = new DateTime(2001, 3, 2),
        Berufsgruppe          = eBerufsgruppe3P.AngestellterOeffentlichenDienst,
        Kirchensteuerpflichtig = true,
        Bundesland            = eBundesland3P.NordrheinWestfalen,
      };

      {
        // The brace block limits kontakt3P to this scope, keeping it apart from the customer's
        // contacts3P. The address is a new object with the same field values as the customer's.
        var kontakt3P = new Kontaktdaten3P();

        kontakt3P.Anschrift = new Anschrift3P()
        {
          Strasse     = "Testweg",
          Hausnummer  = "23b",
          PLZ         = "12345",
          Ort         = "Musterstadt",
          Bundesland  = eBundesland3P.NordrheinWestfalen,
        };

        kontakt3P.TelefonPrivat = "12345-12345";
        kontakt3P.TelefonGeschaeftlich = "12345-12346";
        kontakt3P.Mobil = "12345-12348";
        kontakt3P.EMailPrivat = "buffy@example.com";
        kontakt3P.EMailGeschaeftlich = "firma@example2.com";

        partner3P.Kontaktdaten = kontakt3P;
      }

      {
        // Occupation and bank data are created inline rather than through separate locals; the
        // resulting structure has the same shape as the customer's Zusatzangaben3P, with a
        // different tax number and bank.
        var zusatz3P = new Zusatzangaben3P();

        zusatz3P.Steuernummer = "12345679";
        zusatz3P.Berufsangaben = new Berufsangaben3P() { AusgeuebterBeruf = "Sachbearbeiterin" };
        zusatz3P.Bankverbindung = new Bankverbindung3P()
        {
          IBAN = "DE29 1001 0010 0987 6543 21",
          BIC = "PBNKDEFFXXX",
          Institut = "Postbank",
          Inhaber = "Buffy Summers",
        };

        partner3P.Zusatzangaben = zusatz3P;
      }

      // A lower gross salary of 1500 with tax class Fuenf, FreiHinzurechnungsBetrag 0.0 and the
      // same 40.00 VWL split as the customer.
      partner3P.Gehaltsangaben = new Gehaltsangaben3P()
      {
        Bruttogehalt = 1500.0,
        VWL_AN_Anteil = 26.59,
        VWL_AG_Anteil = 13.41,
        GeldwerterVorteil = 200.0,
        FreiHinzurechnungsBetrag = 0.0,
        Steuerklasse = eSteuerklasse3P.Fuenf,
      };

      // Same insurance type, additional contribution and description as the customer, held in a
      // separate KV3P instance.
      partner3P.Krankenversicherung = new KV3P()
      {
        Versicherungstyp = eKrankenversicherung3P.Pflicht,
        GKV_Zusatzbeitrag = 1.3,
        Beschreibung = "Techniker Krankenkasse",
      };

      // Every one of the twelve fields is written explicitly, zeros included, so none of them
      // relies on the type's default value.
      partner3P.NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P()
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
      };

      // With the partner attached and Familienstand verheiratet, the case holds two adults.
      fall3P.Partner = partner3P;

      fall3P = result;

      {
        // Children are stored in a List in the order they are added, the elder first. Each child
        // sits in its own brace block so the local kind3P can be declared twice without a name
        // clash.
        List<Kind3P> kinder3P = new List<Kind3P>();

        {
          Kind3P kind3P = new Kind3P()
          {
            ExternalID = "4716",
            Vorname = "Hermine",
            Nachname = "Summers",
            Geburtsdatum = new DateTime(2018, 4, 4),
            Geschlecht = eGeschlecht3P.Weiblich,
          };

          // Both children are family co-insured, so only Versicherungstyp is set;
          // GKV_Zusatzbeitrag and Beschreibung stay at their defaults.
          kind3P.Krankenversicherung = new KV3P()
          {
            Versicherungstyp = eKrankenversicherung3P.FamilienMitversicherung,
          };

          kinder3P.Add(kind3P);
        }

        {
          Kind3P kind3P = new Kind3P()
          {
            ExternalID = "4717",
            Vorname = "Max",
            Nachname = "Summers",
            Geburtsdatum = new DateTime(2020, 4, 4),
            Geschlecht = eGeschlecht3P.Maennlich,
          };

          kind3P.Krankenversicherung = new KV3P()
          {
            Versicherungstyp = eKrankenversicherung3P.FamilienMitversicherung,
          };

          kinder3P.Add(kind3P);
        }

        // The list is attached only after both children were added.
        fall3P.Kinder = kinder3P;
      }

      {
        // Five property and liability contracts, one per brace block, each with sv3P for the
        // contract and details for its benefit object. The branch decides which Leistungen
        // property is filled: the two liability branches fill LeistungenHaftpflicht, the building
        // policy LeistungenWohngebaeude, household contents LeistungenHausrat and legal protection
        // LeistungenRechtsschutz.
        List<Sachversicherung3P> versicherungen3P = new List<Sachversicherung3P>();

        {
          // VersichertePersonen names all four household members through ePerson3P values. Only
          // this contract and the legal-protection contract set that list; the other three leave
          // it at its default.
          var sv3P = new Sachversicherung3P()
                     {
                       VersichertePersonen = new List<ePerson3P>()
                                             {
                                               ePerson3P.Kunde,
                                               ePerson3P.Partner,
                                               ePerson3P.Kind1,
                                               ePerson3P.Kind2,
                                             },
                       Versicherungssparte = eSachversicherung3P.PrivatHaftpflicht,
                       Beitrag = 100,
                       ExternalID = "1",
                       Gesellschaft = "Allianz",
                       Versicherungsbeginn = new DateTime(2020, 4,4),
                       Vertragsnummer = "PH-120-100001",
                       Zahlweise = eZahlweise3P.jaehrlich,
                     };
          // With DeckungssummeArt pauschal a single DeckungssummePauschal of 3000000 is given;
          // compare the detailed form in the next contract.
          var details = new LeistungenHaftpflicht3P()
                        {
                          DeckungssummeArt = eDeckungssummeArt3P.pauschal,
                          DeckungssummePauschal = 3000000,
                          Kaskoversicherung = eKaskoversicherung3P.Teilkasko,
                        };
          sv3P.LeistungenHaftpflicht = details;

          versicherungen3P.Add(sv3P);
        }

        {
          // No VersichertePersonen and no Versicherungsnehmer are set here. Zahlweise
          // halbjaehrlich is the only half-yearly payment in the case.
          var sv3P = new Sachversicherung3P()
                     {
                       Versicherungssparte = eSachversicherung3P.KFZHP,
                       Beitrag = 390,
                       ExternalID = "2",
                       Gesellschaft = "HUk Coburg",
                       Versicherungsbeginn = new DateTime(2020, 4,4),
                       Vertragsnummer = "00001",
                       Zahlweise = eZahlweise3P.halbjaehrlich,
                     };
          // With DeckungssummeArt detailliert the cover is split into separate limits for
          // personal, property and financial damage (10000000, 10000000 and 5000000) instead of
          // one lump value.
          var details = new LeistungenHaftpflicht3P()
                        {
                          DeckungssummeArt = eDeckungssummeArt3P.detailliert,
                          DeckungssummePersonenschaeden = 10000000,
                          DeckungssummeSachschaeden = 10000000,
                          DeckungssummeVermoegensschaeden = 5000000,
                          Kaskoversicherung = eKaskoversicherung3P.Vollkasko,
                        };
          sv3P.LeistungenHaftpflicht = details;

          versicherungen3P.Add(sv3P);
        }

        {
          // Versicherungssumme 400000 equals Verkehrswert and WertdesGebaudes of the owned house
          // built further down, but the values are separate literals and no code links them.
          var sv3P = new Sachversicherung3P()
                     {
                       Versicherungssparte = eSachversicherung3P.Wohngebaeudeversicherung,
                       Beitrag = 670,
                       ExternalID = "3",
                       Gesellschaft = "Allianz",
                       Versicherungsbeginn = new DateTime(2020, 4, 4),
                       Vertragsnummer = "rt35 / jdfgj",
                       Zahlweise = eZahlweise3P.jaehrlich,
                     };
          var details = new LeistungenWohngebaeude3P()
                        {
                          Versicherungssumme = 400000,
                          GleitenderNeuwert = true,
                          Unterversicherungsverzicht = false,
                        };
          sv3P.LeistungenWohngebaeude = details;

          versicherungen3P.Add(sv3P);
        }

        {
          // LeistungenHausrat carries only living area and sum insured; both are plain values, not
          // derived from the Wohnung3P entries of the properties below.
          var sv3P = new Sachversicherung3P()
                     {
                       Versicherungssparte = eSachversicherung3P.Hausrat,
                       Beitrag = 123,
                       ExternalID = "4",
                       Gesellschaft = "Allianz",
                       Versicherungsbeginn = new DateTime(2020, 4, 4),
                       Vertragsnummer = "HR-120-100001",
                       Zahlweise = eZahlweise3P.jaehrlich,
                     };
          var details = new LeistungenHausrat3P()
                        {
                          Wohnflaeche = 200,
                          Versicherungssumme = 130000,
                        };
          sv3P.LeistungenHausrat = details;

          versicherungen3P.Add(sv3P);
        }

        {
          // The only property contract that sets Versicherungsnehmer, which is the customer, while
          // all four household members are insured.
          var sv3P = new Sachversicherung3P()
                     {
                       VersichertePersonen = new List<ePerson3P>()
                                             {
                                               ePerson3P.Kunde,
                                               ePerson3P.Partner,
                                               ePerson3P.Kind1,
                                               ePerson3P.Kind2,
                                             },
                       Versicherungssparte = eSachversicherung3P.Rechtsschutzversicherung,
                       Beitrag = 450,
                       ExternalID = "5",
                       Gesellschaft = "Advocard",
                       Versicherungsbeginn = new DateTime(2020, 4, 4),
                       Vertragsnummer = "RS-120-100001",
                       Zahlweise = eZahlweise3P.jaehrlich,
                       Versicherungsnehmer = ePerson3P.Kunde,
                     };
          // Pauschal cover of 20000 with every Rechtsschutz module listed here switched on.
          var details = new LeistungenRechtsschutz3P()
                        {
                          ArbeitsRechtsschutz = true,
                          Deckungssumme = 20000,
                          DeckungssummeArt = eDeckungssummeArt3P.pauschal,
                          FamilienRechtsschutz = true,
                          MieterRechtsschutz = true,
                          PrivatRechtsschutz = true,
                          VerkehrsRechtsschutz = true,
                          VermieterRechtsschutz = true,
                          WohnungGrundstueckRechtsschutz = true,
                        };
          sv3P.LeistungenRechtsschutz = details;

          versicherungen3P.Add(sv3P);
        }

        // The property list is complete and attached in the order the contracts were added.
        fall3P.Sachversicherungen = versicherungen3P;
      }

      fall3P = result;

      {
        // Nine personal insurance contracts follow, again one per brace block. None sets
        // VersichertePersonen or Versicherungsnehmer, so those keep their defaults. Most attach
        // one Leistungen object; the private health contract attaches two.
        List<Personenversicherung3P> versicherungen3P = new List<Personenversicherung3P>();

        {
          var sv3P = new Personenversicherung3P()
                     {
                       Versicherungssparte = ePersonenversicherung3P.Berufsunfaehigkeit,
                       Gesellschaft = "Stuttgarter Versicherung",
                       ExternalID = "6",
                       Vertragsnummer = "BU-120-100001",
                       Zahlweise = eZahlweise3P.monatlich,
                       Versicherungsbeginn = new DateTime(2020, 4, 4),
                       Beitrag = 78.77,
                     };
          // Versicherungsdauer and Leistungsdauer are Dauer3P objects with only Jahre set (63 and
          // 65); Monate keeps its default. Guaranteed and surplus pension are kept in separate
          // fields (500 and 1000) rather than as one total.
          var details = new LeistungenEUBU3P()
                        {
                          Versicherungsdauer = 
                                    new Dauer3P()
                                    {
                                      Jahre = 63,
                                    },
                          Leistungsdauer = 
                                    new Dauer3P()
                                    {
                                      Jahre = 65,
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
                        };
          sv3P.LeistungenEUBU = details;

          versicherungen3P.Add(sv3P);
        }

        {
          // Stationaer and AmbulantPflegedienst get separate LeistungenPflegeDetails3P objects
          // with equal amounts, so either can be changed without touching the other.
          var sv3P = new Personenversicherung3P()
                     {
                       Versicherungssparte = ePersonenversicherung3P.Pflegetagegeldversicherung,
                       Beitrag = 47.78,
                       ExternalID = "7",
                       Gesellschaft = "Arag",
                       Versicherungsbeginn = new DateTime(2020, 4, 4),
                       Vertragsnummer = "PT-120-100001",
                       Zahlweise = eZahlweise3P.monatlich,
                     };
          var details = new LeistungenPflege3P();

          // Amounts rise with the care grade: 0 for grade 1, then 1500, 2000 and 2700 for grades 2
          // to 4, and 2700 again for grade 5.
          details.Stationaer = 
                    new LeistungenPflegeDetails3P()
                    {
                      BetragPG5 = 2700,
                      BetragPG4 = 2700,
                      BetragPG3 = 2000,
                      BetragPG2 = 1500,
                      BetragPG1 = 0,
                    };

          details.AmbulantPflegedienst = 
                    new LeistungenPflegeDetails3P()
                    {
                      BetragPG5 = 2700,
                      BetragPG4 = 2700,
                      BetragPG3 = 2000,
                      BetragPG2 = 1500,
                      BetragPG1 = 0,
                    };
          sv3P.LeistungenPflege = details;

          versicherungen3P.Add(sv3P);
        }

        {
          var sv3P = new Personenversicherung3P()
                     {
                       Versicherungssparte = ePersonenversicherung3P.Unfallversicherung,
                       Beitrag = 98.88,
                       ExternalID = "8",
                       Gesellschaft = "Europa",
                       Versicherungsbeginn = new DateTime(2020, 4, 4),
                       Vertragsnummer = "UV-120-100001",
                       Zahlweise = eZahlweise3P.jaehrlich,
                     };
          // Progression is passed through as the enum value Variante225; no progression is applied
          // to Invaliditaetsgrundsumme 100000 within this method.
          var details = new LeistungenUnfall3P()
                        {
                          Invaliditaetsgrundsumme = 100000,
                          Progression = eUnfallProgression3P.Variante225,
                          UnfallRente = 500,
                          Krankengeld = 20,
                          KrankengeldKarenzzeit = 43,
                          Todesfallleistung = 25000,
                        };
          sv3P.LeistungenUnfall = details;

          versicherungen3P.Add(sv3P);
        }

        {
          // Guaranteed and surplus death benefits are kept apart (75000 and 125000). Zahlweise
          // quartalsweise occurs only in this contract.
          var sv3P = new Personenversicherung3P()
                     {
                       Versicherungssparte = ePersonenversicherung3P.RisikoLebensversicherung,
                       Beitrag = 45,
                       ExternalID = "9",
                       Gesellschaft = "Hannoversche",
                       Versicherungsbeginn = new DateTime(2020, 4, 4),
                       Vertragsnummer = "RL-120-100001",
                       Zahlweise = eZahlweise3P.quartalsweise,
                     };
          var details = new LeistungenHinterbliebenenabsicherung3P()
                        {
                          TodesfallleistungGarantiert = 75000,
                          TodesfallleistungUeberschuss = 125000,
                        };
          sv3P.LeistungenHinterbliebenenabsicherung = details;

          versicherungen3P.Add(sv3P);
        }

        {
          // Private health insurance with the same Beitrag as the care-allowance contracts but its
          // own branch and benefit objects.
          var sv3P = new Personenversicherung3P()
                     {
                       Versicherungssparte = ePersonenversicherung3P.KrankenversicherungPrivat,
                       Beitrag = 47.78,
                       ExternalID = "7A",
                       Gesellschaft = "LVM",
                       Versicherungsbeginn = new DateTime(2020, 4, 4),
                       Vertragsnummer = "PK-120-100001",
                       Zahlweise = eZahlweise3P.monatlich,
                     };
          // Two sick-pay tiers each carry their own Karenzzeit: 50 with a waiting time of 43, and
          // 20 with a waiting time of 100.
          var details = new LeistungenKV3P()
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
                          Sehhilfen = true,
                        };
          // details2 holds the care benefits of this same contract; its grade-5 amount is 3000,
          // compared with 2700 in the separate care-allowance contracts.
          var details2 = new LeistungenPflege3P();

          details2.Stationaer = 
                    new LeistungenPflegeDetails3P()
                    {
                      BetragPG5 = 3000,
                      BetragPG4 = 2700,
                      BetragPG3 = 2000,
                      BetragPG2 = 1500,
                      BetragPG1 = 0,
                    };

          details2.AmbulantPflegedienst = 
                    new LeistungenPflegeDetails3P()
                    {
                      BetragPG5 = 3000,
                      BetragPG4 = 2700,
                      BetragPG3 = 2000,
                      BetragPG2 = 1500,
                      BetragPG1 = 0,
                    };

          // Both benefit objects are attached to one contract, so a consumer reading this entry
          // finds LeistungenKV and LeistungenPflege filled together.
          sv3P.LeistungenKV = details;
          sv3P.LeistungenPflege = details2;

          versicherungen3P.Add(sv3P);
        }

        {
          // Unlike every other personal contract in this list, no Versicherungsbeginn is set here,
          // so it keeps its type default.
          var sv3P = new Personenversicherung3P()
                     {
                       Versicherungssparte = ePersonenversicherung3P.DreadDisease,
                       Beitrag = 55,
                       ExternalID = "7b",
                       Gesellschaft = "Nürnberger",
                       Vertragsnummer = "0815 234876234",
                       Zahlweise = eZahlweise3P.monatlich,
                     };
          // Sum insured and the guaranteed and surplus death benefits (100000, 50000 and 75000)
          // are stored as three independent values.
          var details = new LeistungenDD3P()
                        {
                          Versicherungssumme = 100000,
                          TodesfallleistungGarantiert = 50000,
                          TodesfallleistungUeberschuss = 75000,
                        };
          sv3P.LeistungenDD = details;

          versicherungen3P.Add(sv3P);
        }

        {
          // This ExternalID uses the four-digit series also found on the persons, children, loans
          // and apartments. All ExternalID strings set in this method are distinct from one
          // another.
          var sv3P = new Personenversicherung3P()
                     {
                       Versicherungssparte = ePersonenversicherung3P.Grundfaehigkeit,
                       Beitrag = 50,
                       ExternalID = "4714",
                       Gesellschaft = "Allianz",
                       Versicherungsbeginn = new DateTime(2020, 5, 5),
                       Vertragsnummer = "GF-120-100001",
                       Zahlweise = eZahlweise3P.jaehrlich,
                     };
          var details = new LeistungenGrundfaehigkeit3P()
                        {
                          Rente = 1500,
                        };
          sv3P.LeistungenGrundfaehigkeit = details;

          versicherungen3P.Add(sv3P);
        }

        {
          // Only Rente is set on the invalidity benefit object; this contract and the
          // basic-ability contract each carry a single amount (1600 and 1500).
          var sv3P = new Personenversicherung3P()
                     {
                       Versicherungssparte = ePersonenversicherung3P.KinderInvaliditaet,
                       Beitrag = 60,
                       ExternalID = "4715",
                       Gesellschaft = "LVM",
                       Versicherungsbeginn = new DateTime(2020, 6, 6),
                       Vertragsnummer = "KI-120-100001",
                       Zahlweise = eZahlweise3P.jaehrlich,
                     };
          var details = new LeistungenInvaliditaet3P()
                        {
                          Rente = 1600,
                        };
          sv3P.LeistungenInvaliditaet = details;

          versicherungen3P.Add(sv3P);
        }

        {
          // A second care-allowance contract with the same branch, insurer, start, contribution
          // and care amounts as ExternalID 7, so the list holds two such entries that differ only
          // in ExternalID and Vertragsnummer.
          var sv3P = new Personenversicherung3P()
                     {
                       Versicherungssparte = ePersonenversicherung3P.Pflegetagegeldversicherung,
                       Beitrag = 47.78,
                       ExternalID = "7c",
                       Gesellschaft = "Arag",
                       Versicherungsbeginn = new DateTime(2020, 4, 4),
                       Vertragsnummer = "PT-120-100002",
                       Zahlweise = eZahlweise3P.monatlich,
                     };
          var details = new LeistungenPflege3P();

          details.Stationaer = 
                    new LeistungenPflegeDetails3P()
                    {
                      BetragPG5 = 2700,
                      BetragPG4 = 2700,
                      BetragPG3 = 2000,
                      BetragPG2 = 1500,
                      BetragPG1 = 0,
                    };

          details.AmbulantPflegedienst = 
                    new LeistungenPflegeDetails3P()
                    {
                      BetragPG5 = 2700,
                      BetragPG4 = 2700,
                      BetragPG3 = 2000,
                      BetragPG2 = 1500,
                      BetragPG1 = 0,
                    };
          sv3P.LeistungenPflege = details;

          versicherungen3P.Add(sv3P);
        }

        // The personal insurance list is attached with all nine entries in insertion order.
        fall3P.Personenversicherungen = versicherungen3P;
      }

      fall3P = result;

      {
        // Three investments, each held by the customer alone. The first two carry the same values
        // apart from ArtDerGeldanlage and ExternalID.
        List<Geldanlage3P> geldanlagen = new List<Geldanlage3P>();

        {
          var geld3P = new Geldanlage3P()
                       {
                         ExternalID = "10",
                         ArtDerGeldanlage = eGeldanlage3P.Aktien,
                         Kontoinhaber = new List<ePerson3P>() { ePerson3P.Kunde },
                         Institut = "On Vista",
                         Einzahlung = 100,
                         Zahlweise = eZahlweise3P.jaehrlich,
                         Wertangabe = eWertangabe3P.geschaetzt,
                         AktuellerWert = 10000,
                         WertZumAblauf = 20000,
                         WertZumAblaufAlternative1 = 22000,
                         WertZumAblaufAlternative2 = 18000,
                         RenditeKlasse = eFinanzAnalyseRenditeKlasse3P.RenditeKlasse2,
                       };

          geldanlagen.Add(geld3P);
        }

        {
          // Properties are listed in a different order from the first entry; an object initializer
          // assigns them in the written order, which affects the result only if a setter depends
          // on another property.
          var geld3P = new Geldanlage3P()
                       {
                         ArtDerGeldanlage = eGeldanlage3P.Festgeld,
                         ExternalID = "11",
                         Zahlweise = eZahlweise3P.jaehrlich,
                         AktuellerWert = 10000,
                         Kontoinhaber = new List<ePerson3P>() { ePerson3P.Kunde },
                         Institut = "On Vista",
                         Einzahlung = 100,
                         Wertangabe = eWertangabe3P.geschaetzt,
                         WertZumAblauf = 20000,
                         RenditeKlasse = eFinanzAnalyseRenditeKlasse3P.RenditeKlasse2,
                         WertZumAblaufAlternative1 = 22000,
                         WertZumAblaufAlternative2 = 18000,
                       };

          geldanlagen.Add(geld3P);
        }

        {
          // Part of this entry is set in the initializer and the rest by plain assignments after
          // the building-savings details are attached; with independent setters the outcome
          // matches setting everything in the initializer.
          var geld3P = new Geldanlage3P()
                       {
                         ArtDerGeldanlage = eGeldanlage3P.Bausparvertrag,
                         ExternalID = "12",
                         Zahlweise = eZahlweise3P.jaehrlich,
                         AktuellerWert = 10000,
                         Kontoinhaber = new List<ePerson3P>() { ePerson3P.Kunde },
                         Institut = "On Vista",
                         Einzahlung = 100,
                       };

          // Bausparsumme 20000 equals the WertZumAblauf set just below; both are separate
          // literals.
          var details = new LeistungenBausparvertrag3P()
                        { Bausparsumme = 20000 };

          geld3P.LeistungenBausparvertrag = details;
          geld3P.Wertangabe = eWertangabe3P.geschaetzt;
          geld3P.WertZumAblauf = 20000;
          geld3P.RenditeKlasse = eFinanzAnalyseRenditeKlasse3P.RenditeKlasse2;
          geld3P.WertZumAblaufAlternative1 = 22000;
          geld3P.WertZumAblaufAlternative2 = 18000;

          geldanlagen.Add(geld3P);
        }

        fall3P.Geldanlagen = geldanlagen;
      }

      fall3P = result;

      {
        // Two statutory or professional pensions for the customer, tied to the person through
        // Zuordnung rather than a person list. The state pension sets no Beitrag, Zahlweise or
        // Versicherungsbeginn, while the professional scheme sets all three.
        List<GesetzlicheAltersvorsorge3P> altersVorsorgen3P =
                                    new List<GesetzlicheAltersvorsorge3P>();

        // Projections rise from 1000 to 1200 and 1450; Berufsunfaehigkeitsrente and
        // Erwerbsminderungsrente equal the base Altersrente.
        altersVorsorgen3P.Add( 
                    new GesetzlicheAltersvorsorge3P()
                    {
                      ArtDerVorsorge = eGesetzlicheAltersvorsorge3P.GesetzlicheAltersrente,
                      ExternalID = "13",
                      Altersrente = 1000,
                      AltersrenteHochrechnung1 = 1200,
                      AltersrenteHochrechnung2 = 1450,
                      Berufsunfaehigkeitsrente = 1000,
                      Erwerbsminderungsrente = 1000,
                      Rentenbeginn = new DateTime(2040, 2, 1),
                      Traeger = "Deutsche Rentenversicherung",
                      Vertragsnummer = "121212",
                      Wertangabe = eWertangabe3P.geschaetzt,
                      Zuordnung = ePerson3P.Kunde,
                    }
                  );

        // Projections rise from 2000 to 2500 and 3000, and both disability pensions again equal
        // the base Altersrente.
        altersVorsorgen3P.Add( 
                    new GesetzlicheAltersvorsorge3P()
                    {
                      ArtDerVorsorge = eGesetzlicheAltersvorsorge3P.BerufsstaendigeVersorgung,
                      ExternalID = "14",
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
                      Wertangabe = eWertangabe3P.geschaetzt,
                      Zahlweise = eZahlweise3P.monatlich,
                      Zuordnung = ePerson3P.Kunde,
                    }
                  );

        fall3P.GesetzlicheAltersvorsorgen = altersVorsorgen3P;
      }

      fall3P = result;

      {
        // Four private pension contracts. After the third and the fourth Add, a brace block uses
        // Last() to reach the entry just added and attaches further benefit objects to it.
        List<Altersvorsorge3P> altersVorsorgen3P =
                                    new List<Altersvorsorge3P>();

        // The only entry with Wertangabe Vertrag and a single projection; RenteHochrechnung2 is
        // left at its default.
        altersVorsorgen3P.Add(
                    new Altersvorsorge3P()
                    {
                      ArtDerAltersvorsorge = eAltersvorsorge3P.BasisRente,
                      ExternalID = "15",
                      Zahlweise = eZahlweise3P.monatlich,
                      AuszahlungAb = new DateTime(2030, 2, 1),
                      AuszahlungBis = new DateTime(2050, 1, 1),
                      Beitrag = 200,
                      Gesellschaft = "Allianz",
                      Rente = 700,
                      RenteHochrechnung1 = 1000,
                      VersichertePersonen = new List<ePerson3P> 
                                            {
                                              ePerson3P.Kunde,
                                            },
                      Versicherungsbeginn = new DateTime(2020, 1, 1),
                      Versicherungsnehmer = ePerson3P.Kunde,
                      Vertragsnummer = "BR-120-100001",
                      Wertangabe = eWertangabe3P.Vertrag,
                    }
                  );

        // Belongs entirely to the partner as both insured person and policyholder. AuszahlungAb,
        // AuszahlungBis and the projections are not set and keep their defaults.
        altersVorsorgen3P.Add(
                    new Altersvorsorge3P()
                    {
                      ArtDerAltersvorsorge = eAltersvorsorge3P.RiesterRentePrivat,
                      ExternalID = "16",
                      Zahlweise = eZahlweise3P.monatlich,
                      Beitrag = 175,
                      Gesellschaft = "Allianz",
                      Rente = 500,
                      VersichertePersonen = new List<ePerson3P> 
                                            {
                                              ePerson3P.Partner,
                                            },
                      Versicherungsbeginn = new DateTime(2016, 1, 1),
                      Versicherungsnehmer = ePerson3P.Partner,
                      Vertragsnummer = "RR-120-100001",
                      Wertangabe = eWertangabe3P.Vertrag,
                    }
                  );

        // The two children are the insured persons while the customer is Versicherungsnehmer, so
        // insured and policyholder differ in this contract.
        altersVorsorgen3P.Add(
                    new Altersvorsorge3P()
                    {
                      ArtDerAltersvorsorge = eAltersvorsorge3P.DirektversicherungNach363,
                      ExternalID = "17",
                      Zahlweise = eZahlweise3P.monatlich,
                      AuszahlungAb = new DateTime(2030, 2, 1),
                      AuszahlungBis = new DateTime(2050, 1, 1),
                      Beitrag = 200,
                      Gesellschaft = "Allianz",
                      Rente = 1000,
                      RenteHochrechnung1 = 1000,
                      RenteHochrechnung2 = 1000,
                      VersichertePersonen = new List<ePerson3P> 
                                            {
                                              ePerson3P.Kind1,
                                              ePerson3P.Kind2,
                                            },
                      Versicherungsbeginn = new DateTime(2020, 1, 1),
                      Versicherungsnehmer = ePerson3P.Kunde,
                      Vertragsnummer = "DV-120-100001",
                      Wertangabe = eWertangabe3P.Vertrag,
                    }
                  );

        {
          // Last() from System.Linq returns the most recently added element, here the contract
          // with ExternalID 17. It throws InvalidOperationException on an empty list, which cannot
          // occur here, and any Add inserted before this block would redirect all following
          // assignments to that new entry.
          Altersvorsorge3P altersvorsorge2 = altersVorsorgen3P.Last();

          var details = new LeistungenHinterbliebenenabsicherung3P()
                        {
                          TodesfallleistungGarantiert = 100000,
                          TodesfallleistungUeberschuss = 150000,
                        };

          altersvorsorge2.LeistungenHinterbliebenenabsicherung = details;

          // The occupational-disability rider sets both durations to 20 years and 10 months;
          // counted together that is 20 × 12 + 10 = 250 months. The standalone contract above set
          // only Jahre.
          var details2 = new LeistungenEUBU3P()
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
                                             Monate = 10,
                                           },
                          RenteGarantiert = 1000,
                          RenteUeberschuss = 1200,
                          SteigerungImLeistungsfall = 1.23,
                          Versicherungsdauer = new Dauer3P()
                                               {
                                                 Jahre = 20,
                                                 Monate = 10,
                                               },
                        };

          altersvorsorge2.LeistungenEUBU = details2;
        }

        altersVorsorgen3P.Add(
                    new Altersvorsorge3P()
                    {
                      ArtDerAltersvorsorge = eAltersvorsorge3P.LebensversicherungKapitalgebunden,
                      ExternalID = "18",
                      Zahlweise = eZahlweise3P.jaehrlich,
                      AuszahlungAb = new DateTime(2030, 2, 1),
                      AuszahlungBis = new DateTime(2050, 1, 1),
                      Beitrag = 1000,
                      Gesellschaft = "Allianz",
                      Rente = 1000,
                      RenteHochrechnung1 = 1000,
                      RenteHochrechnung2 = 1000,
                      VersichertePersonen = new List<ePerson3P> 
                                            {
                                              ePerson3P.Kunde,
                                            },
                      Versicherungsbeginn = new DateTime(2020, 1, 1),
                      Versicherungsnehmer = ePerson3P.Kunde,
                      Vertragsnummer = "KL-120-100001",
                      Wertangabe = eWertangabe3P.Vertrag,
                    }
                  );

        {
          // Last() now reaches the contract with ExternalID 18, which gets only survivor benefits
          // of 100000 guaranteed and 100000 surplus.
          Altersvorsorge3P altersvorsorge2 = altersVorsorgen3P.Last();

          var details = new LeistungenHinterbliebenenabsicherung3P()
                        {
                          TodesfallleistungGarantiert = 100000,
                          TodesfallleistungUeberschuss = 100000,
                        };

          altersvorsorge2.LeistungenHinterbliebenenabsicherung = details;
        }

        // The list is attached after the extra benefits were set on its entries; as those are
        // references, attaching earlier would give the same case.
        fall3P.Altersvorsorgen = altersVorsorgen3P;
      }

      fall3P = result;

      {
        List<Beteiligung3P> beteiligungen3P =
                                    new List<Beteiligung3P>();

        // Eigentuemer is a list here and names both adults; the asset, vehicle and animal entries
        // further down take a single ePerson3P instead.
        beteiligungen3P.Add(
                    new Beteiligung3P()
                    {
                      ExternalID = "19",
                      ArtderBeteiligung = eBeteiligung3P.Immobilienbeteiligung,
                      Eigentuemer = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, },
                      Einzahlung = 300,
                      Zahlweise = eZahlweise3P.monatlich,
                      Wertangabe = eWertangabe3P.geschaetzt,
                      AktuellerWert = 10000,
                      RenditeKlasse = eFinanzAnalyseRenditeKlasse3P.RenditeKlasse1,
                    }
                  );

        fall3P.Beteiligungen = beteiligungen3P;
      }

      fall3P = result;

      {
        // Two loans, one per adult, with annuities of 800 and 200, which add up to 1000; the
        // household budget below is entered separately and not computed from them.
        List<Darlehen3P> darlehen3P = new List<Darlehen3P>();

        // Darlehensnehmer is a list, so a loan can name several borrowers; each loan here names
        // exactly one.
        darlehen3P.Add(
                    new Darlehen3P()
                    {
                      Darlehensnehmer = new List<ePerson3P> { ePerson3P.Kunde, },
                      Darlehensgeber = "KFW",
                      AktuelleRestschuld = 75000,
                      Darlehensnummer = "0815 / 475",
                      Annuitaet = 800,
                      SollZinssatz = 1.99,
                      ArtDesDarlehens = eDarlehenTyp3P.ImmobilienDarlehen,
                      ExternalID = "4718",
                    }
                  );

        darlehen3P.Add(
                    new Darlehen3P()
                    {
                      Darlehensnehmer = new List<ePerson3P> { ePerson3P.Partner, },
                      Darlehensgeber = "Sparkasse",
                      AktuelleRestschuld = 5000,
                      Darlehensnummer = "122376",
                      Annuitaet = 200,
                      SollZinssatz = 4.99,
                      ArtDesDarlehens = eDarlehenTyp3P.Konsumentenkredit,
                      ExternalID = "4719",
                    }
                  );

        fall3P.Darlehen = darlehen3P;
      }

      fall3P = result;

      {
        // Two property entries with equal address values held in separate Anschrift3P objects: one
        // owned single-family house with no rent paid, and one rented Einliegerwohnung with
        // Mietausgaben 555.
        List<Immobilie3P> immobilien3P = new List<Immobilie3P>();

        {
          var immo3P = new Immobilie3P()
                       {
                         Eigentumsverhaeltnis = eEigentumsverhaeltnis3P.Eigentum,
                         ExternalID = "20",
                       };

          immo3P.Anschrift = new Anschrift3P()
                             {
                               Strasse = "Lindenallee",
                               Hausnummer = "1",
                               PLZ = "54321",
                               Ort = "Beispielstadt",
                               Bundesland = eBundesland3P.NordrheinWestfalen,
                             };

          // AnteilEigennutzung is 100 and Mieteinnahmen is 0 on both property entries.
          immo3P.AnteilEigennutzung = 100;
          immo3P.Baujahr = 2000;
          immo3P.EigentuemerMieter = new List<ePerson3P> 
                                          {
                                            ePerson3P.Kunde,
                                            ePerson3P.Partner,
                                          };
          immo3P.ImmobilieImRuhestandEntschuldet = true;
          immo3P.JahrDerLetztenSanierung = 2020;
          immo3P.Mietausgaben = 0;
          immo3P.Mieteinnahmen = 0;
          immo3P.Nebenkosten = 200;
          immo3P.Objektart = eImmobilieObjektart3P.Einfamilienhaus;
          immo3P.Oeltank = eImmobilieOeltank3P.keinOeltank;
          immo3P.PhotovoltaikanlageVorhanden = true;
          immo3P.Verkehrswert = 400000;
          immo3P.WertdesGebaudes = 400000;
          // Each property holds exactly one Wohnung3P. Its NeuwertDesHausrats (65000 here, 150000
          // in the rented entry) is independent of the household contents contract above.
          immo3P.Wohnungen = new List<Wohnung3P>()
                            {
                              new Wohnung3P()
                              {
                                ExternalID = "4720",
                                HausratGeschaetzt = true,
                                NeuwertDesHausrats = 65000,
                                Wohnflaeche = 100,
                              },
                            };

          immobilien3P.Add(immo3P);
        }

        {
          // Uses the same field set as the owned house; only Eigentumsverhaeltnis, ExternalID,
          // Mietausgaben, Objektart and the apartment's ExternalID and NeuwertDesHausrats differ.
          var immo3P = new Immobilie3P()
          {
            Eigentumsverhaeltnis = eEigentumsverhaeltnis3P.Miete,
            ExternalID = "21",
          };

          immo3P.Anschrift = new Anschrift3P()
          {
            Strasse = "Lindenallee",
            Hausnummer = "1",
            PLZ = "54321",
            Ort = "Beispielstadt",
            Bundesland = eBundesland3P.NordrheinWestfalen,
          };

          immo3P.AnteilEigennutzung = 100;
          immo3P.Baujahr = 2000;
          immo3P.EigentuemerMieter = new List<ePerson3P> 
                                          {
                                            ePerson3P.Kunde,
                                            ePerson3P.Partner,
                                          };
          immo3P.ImmobilieImRuhestandEntschuldet = true;
          immo3P.JahrDerLetztenSanierung = 2020;
          immo3P.Mietausgaben = 555;
          immo3P.Mieteinnahmen = 0;
          immo3P.Nebenkosten = 200;
          immo3P.Objektart = eImmobilieObjektart3P.Einliegerwohnung;
          immo3P.Oeltank = eImmobilieOeltank3P.keinOeltank;
          immo3P.PhotovoltaikanlageVorhanden = true;
          immo3P.Verkehrswert = 400000;
          immo3P.WertdesGebaudes = 400000;
          immo3P.Wohnungen = new List<Wohnung3P>()
                            {
                              new 
                              Wohnung3P()
                              {
                                ExternalID = "4721",
                                HausratGeschaetzt = true,
                                NeuwertDesHausrats = 150000,
                                Wohnflaeche = 100,
                              },
                            };

          immobilien3P.Add(immo3P);
        }

        fall3P.Immobilien = immobilien3P;
      }

      // Vermoegenswerte, Fahrzeuge and Tiere are each a one-element list built inline and attached
      // directly to fall3P, with no separate local or brace block.
      fall3P.Vermoegenswerte = new List<Vermoegenswert3P>()
                               {
                                 new Vermoegenswert3P()
                                 {
                                   ExternalID = "22",
                                   ArtVermoegenswert = eArtVermoegenswert3P.Kunst,
                                   Beschreibung = "Bild von Tochter",
                                   Eigentuemer = ePerson3P.Partner,
                                 },
                               };

      // The vehicle's owner is a single ePerson3P value, here the customer.
      fall3P.Fahrzeuge = new List<Fahrzeug3P>()
                         {
                           new Fahrzeug3P()
                           {
                             ExternalID = "23",
                             ArtFahrzeug = eArtFahrzeug3P.KFZ,
                             Beschreibung = "Volvo V70",
                             Eigentuemer = ePerson3P.Kunde,
                           },
                         };

      fall3P.Tiere = new List<Tier3P>()
                     {
                       new Tier3P()
                       {
                         ExternalID = "24",
                         Beschreibung = "Spike",
                         ArtTier = eArtTier3P.Hund,
                         Eigentuemer = ePerson3P.Kunde,
                       },
                     };

      fall3P = result;

      // The household budget is one Haushaltsausgaben3P holding sixteen BedarfLiquiditaetZahlung3P
      // items, each with a label, a current amount, an amount in retirement and a flag. Summed,
      // the current amounts come to 5455 and the retirement amounts to 4966.
      Haushaltsausgaben3P haushaltsausgaben3P = new Haushaltsausgaben3P();

      // RelevantImRuhestand is true here although BetragRuhestand is 0, so flag and amount are set
      // independently. The three items with the flag false (children's living costs, loans,
      // short-term saving) also have BetragRuhestand 0.
      haushaltsausgaben3P.AnsparratenAltersvorsorge =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Fond",
                  BetragHeute = 100,
                  BetragRuhestand = 0,
                  RelevantImRuhestand = true,
                };

      haushaltsausgaben3P.Hobbys =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Hobbys",
                  BetragHeute = 100,
                  BetragRuhestand = 200,
                  RelevantImRuhestand = true,
                };

      // BetragHeute 555 equals the Mietausgaben of the rented property above, but it is its own
      // literal; changing one does not update the other.
      haushaltsausgaben3P.Wohnen =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Miete",
                  BetragHeute = 555,
                  BetragRuhestand = 666,
                  RelevantImRuhestand = true,
                };

      // Holiday spending rises from 1000 now to 1500 in retirement; hobbies likewise rise from 100
      // to 200.
      haushaltsausgaben3P.Urlaub =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Urlaub",
                  BetragHeute = 1000,
                  BetragRuhestand = 1500,
                  RelevantImRuhestand = true,
                };

      haushaltsausgaben3P.Konsum =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Konsum",
                  BetragHeute = 300,
                  BetragRuhestand = 300,
                  RelevantImRuhestand = true,
                };

      haushaltsausgaben3P.SonstigeAusgaben =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Sonstiges",
                  BetragHeute = 200,
                  BetragRuhestand = 200,
                  RelevantImRuhestand = true,
                };

      haushaltsausgaben3P.Sachversicherungen =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Sachversicherungen",
                  BetragHeute = 300,
                  BetragRuhestand = 300,
                  RelevantImRuhestand = true,
                };

      haushaltsausgaben3P.Personenversicherungen =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Personenversicherungen",
                  BetragHeute = 300,
                  BetragRuhestand = 300,
                  RelevantImRuhestand = true,
                };

      haushaltsausgaben3P.Nebenkosten =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Nebenkosten",
                  BetragHeute = 200,
                  BetragRuhestand = 200,
                  RelevantImRuhestand = true,
                };

      // One of the three items marked not relevant in retirement, with BetragRuhestand 0
      // accordingly.
      haushaltsausgaben3P.LebenshaltungskostenKinder =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Lebenshaltungskosten Kinder",
                  BetragHeute = 300,
                  BetragRuhestand = 0,
                  RelevantImRuhestand = false,
                };

      haushaltsausgaben3P.LebenshaltungskostenSelbst =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Lebenshaltungskosten Selbst",
                  BetragHeute = 200,
                  BetragRuhestand = 200,
                  RelevantImRuhestand = true,
                };

      haushaltsausgaben3P.Mobilitaet =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Mobilitaet",
                  BetragHeute = 200,
                  BetragRuhestand = 200,
                  RelevantImRuhestand = true,
                };

      // Health insurance costs rise from 400 to 600 in retirement, one of the larger increases in
      // the budget.
      haushaltsausgaben3P.Krankenversicherungskosten =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Krankenversicherung",
                  BetragHeute = 400,
                  BetragRuhestand = 600,
                  RelevantImRuhestand = true,
                };

      // Loan payments are 900 now and 0 in retirement, with the flag false, so they drop out of
      // the retirement side entirely.
      haushaltsausgaben3P.DarlehenVerbindlichkeiten =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Darlehen",
                  BetragHeute = 900,
                  BetragRuhestand = 0,
                  RelevantImRuhestand = false,
                };

      haushaltsausgaben3P.BewirtschaftungskostenFremdgenutzteImmobilie =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Vermietetes Haus",
                  BetragHeute = 300,
                  BetragRuhestand = 300,
                  RelevantImRuhestand = true,
                };

      haushaltsausgaben3P.AnsparratenKurzMittelfristig =
                new BedarfLiquiditaetZahlung3P()
                {
                  Beschriftung = "Sparen",
                  BetragHeute = 100,
                  BetragRuhestand = 0,
                  RelevantImRuhestand = false,
                };

      // The budget is attached last. Each section writes only its own property of the case, so
      // sections could be reordered without changing the returned data; only the Last() reads
      // inside the pension block depend on order.
      fall3P.Haushaltsausgaben = haushaltsausgaben3P;

      // Returns result, the same object every section wrote to through fall3P.
      return result;
    }
    #endregion
  }
}
