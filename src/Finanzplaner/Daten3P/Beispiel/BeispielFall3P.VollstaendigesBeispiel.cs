/*
 * Assembles one richly filled Fall3P sample case purely from literal values, with no input and no
 * external lookups. The method first builds each person, contract and asset as a local variable,
 * region by region, then gathers them into typed lists. Finally it wires everything into a single
 * Fall3P through one object initializer. Contracts and assets never hold the person objects
 * themselves; they name people only through ePerson3P values such as Kunde, Partner, Kind1 and
 * Kind2. Personal-insurance benefit blocks come from small factory delegates that can be called
 * more than once. The only ordering rule is that every local must exist before the final
 * initializer reads it.
 */
using Finanzplaner.Daten3P.Enums;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Daten3P.Beispiel
{
    /// <summary>
    /// Erstellt einen vollständig ausgefüllten Beispielfall.
    /// </summary>
    public sealed partial class BeispielFall3P
    {
        /// <summary>
        /// Builds a new, fully populated case on every call, with no shared state. The case holds
        /// two adults, two children, twenty property insurances, nine personal insurances, two
        /// investments, three statutory pensions, four private pensions and one each of holding,
        /// loan, property, valuable, vehicle and pet.
        /// </summary>
        public Fall3P SetzeVollstaendigesBeispiel()
        {
            #region Erwachsene
            // The main customer files under tax class III with a child allowance of 3.5. The
            // partner is set up with class V and no child allowance, so together the two form the
            // class III/V pairing.
            var kunde = new Erwachsener3P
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
                                RVBruttoVorjahr = 800,
                                Gehaltsangaben = new Gehaltsangaben3P 
                                                     {
                                                         Steuerklasse = eSteuerklasse3P.Drei, 
                                                         SteuerklasseIVFaktor = null, 
                                                         Kinderfreibetrag = eKinderfreibetragGesamt3P.Freibetrag35, 
                                                         Bruttogehalt = 4000, 
                                                         Einkuenfte = 500, 
                                                         AbweichendesNettogehalt = 3200, 
                                                         VWL_AG_Anteil = 13.41, 
                                                         VWL_AN_Anteil = 26.59, 
                                                         GeldwerterVorteil = 500, 
                                                         FreiHinzurechnungsBetrag = 200,
                                                         Sonderzahlungen = new List<Sonderzahlung3P> 
                                                                               {
                                                                                   new Sonderzahlung3P 
                                                                                       {
                                                                                           // Only the customer gets special payments; the
                                                                                           // partner's Gehaltsangaben leave Sonderzahlungen
                                                                                           // unset. Worked example: the two entries add up to
                                                                                           // 500 + 1000 = 1500, and twelve monthly gross
                                                                                           // salaries of 4000 add 48000, so the year totals
                                                                                           // 49500. The VWL shares are the same on both adults
                                                                                           // and add to a round sum: 13.41 + 26.59 = 40.00.
                                                                                           // Each Sonderzahlung3P carries its own month value,
                                                                                           // so moving a payment to another month needs only
                                                                                           // that one property changed.
                                                                                           Beschreibung = "Urlaubsgeld", 
                                                                                           SonderzahlungMonat = eMonat3P.Juni, 
                                                                                           Betrag = 500,
                                                                                       },
                                                                                   new Sonderzahlung3P 
                                                                                       {
                                                                                           Beschreibung = "Bonus", 
                                                                                           SonderzahlungMonat = eMonat3P.Dezember, 
                                                                                           Betrag = 1000,
                                                                                       },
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
                                                                            Bundesland = eBundesland3P.NordrheinWestfalen,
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
                                                        JagdAusuebung = true,
                                                        AuslandsaufenthaltAusgeschlossen = false,
                                                        HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P
                                                                                                     {
                                                                                                         AngestellterMitBesonderenAufgaben = false,
                                                                                                         OrganEinerJuristichenPerson = false,
                                                                                                         OeffentlicherDienstBeamter = false,
                                                                                                         SyndikusanwaltAngestellterArzt = false,
                                                                                                         Ehrenamt = true,
                                                                                                     }
                                                    },
                                Krankenversicherung = new KV3P
                                                          {
                                                              Versicherungstyp = eKrankenversicherung3P.Pflicht,
                                                              PKV_BeitragBasisleistungen = 50,
                                                              PKV_BeitragKomfortleistungen = 40,
                                                              PKV_BeitragPflege = 60,
                                                              GKV_Zusatzbeitrag = 0.7,
                                                              GKV_KinderlosAb23 = false,
                                                              Beschreibung = "Techniker Krankenkasse",
                                                          },
                                NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P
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
                                                                             Buergschaft = 0.0
                                                                         }
                             };

            // The partner uses the same address and the same private and business phone numbers as
            // the customer. Only the mobile number, the e-mail addresses and the bank details
            // differ.
            var partner = new Erwachsener3P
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
                                      SteuerklasseIVFaktor = null,
                                      Kinderfreibetrag = eKinderfreibetragGesamt3P.Freibetrag00,
                                      Bruttogehalt = 1500,
                                      Einkuenfte = 200,
                                      AbweichendesNettogehalt = 1200,
                                      VWL_AG_Anteil = 13.41,
                                      VWL_AN_Anteil = 26.59,
                                      GeldwerterVorteil = 200,
                                      FreiHinzurechnungsBetrag = 0
                                  },
                                  Kontaktdaten = new Kontaktdaten3P
                                                    {
                                                        Anschrift = new Anschrift3P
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
                                                        EMailPrivat = "mandy.mustermann@example.com",
                                                        EMailGeschaeftlich = "firma2@example.com"
                                                    },
                                  Berufsgruppe = eBerufsgruppe3P.AngestellterOeffentlichenDienst, 
                                  Zusatzangaben = new Zusatzangaben3P
                                                      {
                                                          Berufsangaben = new Berufsangaben3P
                                                                              {
                                                                                  AusgeuebterBeruf = "Sachbearbeiterin"
                                                                              },
                                                          Steuernummer = "12345679",
                                                          Bankverbindung = new Bankverbindung3P
                                                                               {
                                                                                   IBAN = "DE29 1001 0010 0987 6543 21",
                                                                                   BIC = "PBNKDEFFXXX",
                                                                                   Institut = "Postbank",
                                                                                   Inhaber = "Mandy Mustermann",
                                                                               },                                                                
                                                          JagdAusuebung = false,
                                                          AuslandsaufenthaltAusgeschlossen = false,
                                                          HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P
                                                                                                       {
                                                                                                           AngestellterMitBesonderenAufgaben = false,
                                                                                                           OrganEinerJuristichenPerson = false,
                                                                                                           OeffentlicherDienstBeamter = true,
                                                                                                           SyndikusanwaltAngestellterArzt = false,
                                                                                                           Ehrenamt = true,
                                                                                                        }
                                                      },
                                  Krankenversicherung = new KV3P
                                                            {
                                                                Versicherungstyp = eKrankenversicherung3P.Pflicht,
                                                                PKV_BeitragBasisleistungen = 123.45,
                                                                PKV_BeitragKomfortleistungen = 10.00,
                                                                PKV_BeitragPflege = 15.00,
                                                                GKV_Zusatzbeitrag = 0.7,
                                                                GKV_KinderlosAb23 = false,
                                                                Beschreibung = "Techniker Krankenkasse",
                                                            },
                                  NettoeinnahmenVerbindlichkeitenDIN = new NettoeinnahmenVerbindlichkeitenDIN3P
                                                                           {
                                                                               Nettoerwerbseinkommen = 1200, 
                                                                               Nettorenteneinkommen = 0.0, 
                                                                               Nettovermoegenseinkommen = 0.0,
                                                                               NettoeinkommenVermietungVerpachtung = 0.0, 
                                                                               NettoeinkommenVermietungVerpachtungImRuhestand = 0.0,
                                                                               NettovermoegenseinkommenBetrieb = 200.0, 
                                                                               NettovermoegenseinkommenBetriebWegfall = 0.0, 
                                                                               NettovermoegenseinkommenSonstige = 0.0,
                                                                               SonstigeNettoeinkommen = 0.0, 
                                                                               ZugesagteDispositionskredite = 0.0, 
                                                                               InanspruchgenommeneDispositionskredite = 0.0, 
                                                                               Buergschaft = 0.0,
                                                                           }
                              };
            #endregion

            #region Kinder
            // The children carry different EvtatiaID prefixes: 100003 for this child and 200004
            // for the second, while the adults use 200001 and 200002.
            var kind1 = new Kind3P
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
                                Krankenversicherung = new KV3P
                                                          {
                                                              Versicherungstyp = eKrankenversicherung3P.FamilienMitversicherung,
                                                              PKV_BeitragBasisleistungen = 10,
                                                              PKV_BeitragKomfortleistungen = 15
                                                          },
                                HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P
                                                                             {
                                                                                 AngestellterMitBesonderenAufgaben = false, 
                                                                                 OrganEinerJuristichenPerson = false, 
                                                                                 OeffentlicherDienstBeamter = false, 
                                                                                 SyndikusanwaltAngestellterArzt = false, 
                                                                                 Ehrenamt = false, 
                                                                             }, 
                            };

            // The second child mirrors the first apart from name, birth date, sex, child benefit
            // number and IDs.
            var kind2 = new Kind3P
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
                                Krankenversicherung = new KV3P
                                                          {
                                                              Versicherungstyp = eKrankenversicherung3P.FamilienMitversicherung,
                                                              PKV_BeitragBasisleistungen = 10,
                                                              PKV_BeitragKomfortleistungen = 15
                                                          },
                                HaftungsrisikoAusTaetigkeitUndEhrenamt = new HaftungsrisikoAusTaetigkeitUndEhrenamt3P
                                                                             {
                                                                                 AngestellterMitBesonderenAufgaben = false, 
                                                                                 OrganEinerJuristichenPerson = false, 
                                                                                 OeffentlicherDienstBeamter = false, 
                                                                                 SyndikusanwaltAngestellterArzt = false, 
                                                                                 Ehrenamt = false, 
                                                                             }, 
                            };
            #endregion
            #region Sachversicherungen
             // Every property insurance lists all four people as insured and the customer as
             // policyholder.
             var sachPrivatHaftpflicht = new Sachversicherung3P
                                               {
                                                   Versicherungssparte = eSachversicherung3P.PrivatHaftpflicht,
                                                   ExternalID = "XSV100001",
                                                   Vertragsnummer = "PH-120-100001",
                                                   Zahlweise = eZahlweise3P.jaehrlich,
                                                   Versicherungsbeginn = new DateTime(2020, 4, 4),
                                                   Beitrag = 100,
                                                   Gesellschaft = "Allianz",
                                                   VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                                   Versicherungsnehmer = ePerson3P.Kunde,
                                                   LeistungenHaftpflicht = new LeistungenHaftpflicht3P
                                                                               {
                                                                                   DeckungssummeArt = eDeckungssummeArt3P.pauschal, 
                                                                                   DeckungssummePauschal = 3000000
                                                                               }
                                               };
            // This contract is paid half-yearly. All the other property insurances are paid
            // yearly.
            var sachKfz = new Sachversicherung3P
                              {
                                  Versicherungssparte = eSachversicherung3P.KFZHP,
                                  ExternalID = "XSV100002",
                                  Vertragsnummer = "KH-120-100001",
                                  Zahlweise = eZahlweise3P.halbjaehrlich,
                                  Versicherungsbeginn = new DateTime(2020, 4, 4),
                                  Beitrag = 390,
                                  Gesellschaft = "HUK COBURG",
                                  VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                  Versicherungsnehmer = ePerson3P.Kunde,
                                  LeistungenHaftpflicht = new LeistungenHaftpflicht3P
                                                              {
                                                                  Kaskoversicherung = eKaskoversicherung3P.Vollkasko,
                                                                  DeckungssummeArt = eDeckungssummeArt3P.detailliert, 
                                                                  DeckungssummePersonenschaeden = 10000000, 
                                                                  DeckungssummeSachschaeden = 10000000,  
                                                                  DeckungssummeVermoegensschaeden = 5000000
                                                              }
                              };
            // The professional liability contract repeats the private liability contract's cover:
            // flat type with 3000000. The block is still a separate LeistungenHaftpflicht3P
            // instance written out in its own initializer, so editing one contract's cover never
            // changes the other. Flat cover uses only DeckungssummePauschal. The motor contract
            // above uses the detailed type, which fills three separate sums instead: 10000000 for
            // injuries, 10000000 for property and 5000000 for financial loss.
            var sachBerufhaftpflicht = new Sachversicherung3P
                                           {
                                               Versicherungssparte = eSachversicherung3P.BerufHP,
                                               ExternalID = "XSV100003",
                                               Vertragsnummer = "BH-120-100001",
                                               Zahlweise = eZahlweise3P.jaehrlich,
                                               Versicherungsbeginn = new DateTime(2020, 4, 4),
                                               Beitrag = 100,
                                               Gesellschaft = "Allianz",
                                               VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                               Versicherungsnehmer = ePerson3P.Kunde,
                                               LeistungenHaftpflicht = new LeistungenHaftpflicht3P
                                                                           {
                                                                               DeckungssummeArt = eDeckungssummeArt3P.pauschal, 
                                                                               DeckungssummePauschal = 3000000
                                                                           }
                                           };
            // Among the assets built further down, the dog is owned by the customer, who is also
            // the policyholder on this contract and on the two animal contracts at the end of the
            // region. All three refer to the customer only through ePerson3P.Kunde. Nothing in
            // this method links the contract to the Tier3P object itself, so renaming or removing
            // the dog leaves these contracts unchanged.
            var sachTierhalterhaftpflicht = new Sachversicherung3P
                                              {
                                                  Versicherungssparte = eSachversicherung3P.TierhalterHaftpflicht,
                                                  ExternalID = "XSV100004",
                                                  Vertragsnummer = "HP-120-100001",
                                                  Zahlweise = eZahlweise3P.jaehrlich,
                                                  Versicherungsbeginn = new DateTime(2020, 4, 4),
                                                  Beitrag = 100,
                                                  Gesellschaft = "Allianz",
                                                  VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                                  Versicherungsnehmer = ePerson3P.Kunde,
                                                  LeistungenHaftpflicht = new LeistungenHaftpflicht3P
                                                                              {
                                                                                  DeckungssummeArt = eDeckungssummeArt3P.pauschal, 
                                                                                  DeckungssummePauschal = 3000000
                                                                              }
                                              };
            // The insured sum and the living area keep the same ratio as the flat's own figures
            // further down. 130000 / 200 gives 650 per unit of area, and the flat's
            // NeuwertDesHausrats of 65000 over its area of 100 also gives 650. The contract sets
            // UnbegrenzteDeckung as well as a finite Versicherungssumme, so code reading this
            // block sees both values at once.
            var sachHausrat = new Sachversicherung3P
                                  {
                                      Versicherungssparte = eSachversicherung3P.Hausrat,
                                      ExternalID = "XSV100005",
                                      Vertragsnummer = "HR-120-100001",
                                      Zahlweise = eZahlweise3P.jaehrlich,
                                      Versicherungsbeginn = new DateTime(2020, 4, 4),
                                      Beitrag = 123,
                                      Gesellschaft = "Allianz",
                                      VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                      Versicherungsnehmer = ePerson3P.Kunde,
                                      LeistungenHausrat = new LeistungenHausrat3P
                                                              {
                                                                  Wohnflaeche = 200,
                                                                  Versicherungssumme = 130000,
                                                                  UnbegrenzteDeckung = true,                                                                  
                                                              }
                                  };
            // The building's insured sum of 400000 matches both Verkehrswert and WertdesGebaudes
            // of the house built in the property region. All three are separate literals, so
            // changing the house value does not move this sum. GleitenderNeuwert is switched on
            // here while Unterversicherungsverzicht stays off, so the two flags can be read
            // independently.
            var sachGebaeude = new Sachversicherung3P
                                   {
                                       Versicherungssparte = eSachversicherung3P.Wohngebaeudeversicherung,
                                       ExternalID = "XSV100006",
                                       Vertragsnummer = "WGH-120-100001",
                                       Zahlweise = eZahlweise3P.jaehrlich,
                                       Versicherungsbeginn = new DateTime(2020, 4, 4),
                                       Beitrag = 670,
                                       Gesellschaft = "Allianz",
                                       VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                       Versicherungsnehmer = ePerson3P.Kunde,
                                       LeistungenWohngebaeude = new LeistungenWohngebaeude3P
                                                                    {
                                                                        Versicherungssumme = 400000,
                                                                        GleitenderNeuwert = true,
                                                                        Unterversicherungsverzicht = false,
                                                                    }
                                   };
            // This contract sets a flat cover of 20,000 and unlimited cover at the same time.
            var sachRechtsschutz = new Sachversicherung3P
                                       {
                                           Versicherungssparte = eSachversicherung3P.Rechtsschutzversicherung,
                                           ExternalID = "XSV100007",
                                           Vertragsnummer = "RS-120-100001", 
                                           Zahlweise = eZahlweise3P.jaehrlich,
                                           Versicherungsbeginn = new DateTime(2020, 4, 4), 
                                           Beitrag = 450, 
                                           Gesellschaft = "ADVOCARD Rechtsschutzversicherung AG ",
                                           VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                           Versicherungsnehmer = ePerson3P.Kunde,
                                           LeistungenRechtsschutz = new LeistungenRechtsschutz3P
                                                                        {
                                                                            DeckungssummeArt = eDeckungssummeArt3P.pauschal, 
                                                                            Deckungssumme = 20000, 
                                                                            UnbegrenzteDeckung = true, 
                                                                            PrivatRechtsschutz = true, 
                                                                            VerkehrsRechtsschutz = true, 
                                                                            ArbeitsRechtsschutz = true, 
                                                                            MieterRechtsschutz = true, 
                                                                            VermieterRechtsschutz = true, 
                                                                            FamilienRechtsschutz = true, 
                                                                            WohnungGrundstueckRechtsschutz = true,
                                                                        },
                                       };
            // This contract and the remaining property insurances carry no benefit block, only the
            // contract data.
            var sachBauleistung = new Sachversicherung3P
                                      {
                                          Versicherungssparte = eSachversicherung3P.Bauleistungsversicherung,
                                          ExternalID = "XSV100008",
                                          Vertragsnummer = "BL-120-100001",
                                          Zahlweise = eZahlweise3P.jaehrlich,
                                          Versicherungsbeginn = new DateTime(2020, 4, 4),
                                          Beitrag = 100,
                                          Gesellschaft = "Allianz",
                                          VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                          Versicherungsnehmer = ePerson3P.Kunde,
                                      };

            // Like every property insurance here, this contract gets its own new List<ePerson3P>
            // for the insured people. Adding or removing someone on one contract therefore never
            // shows up on another, even though the lists start with the same four values.
            // ExternalIDs run without gaps from XSV100001 to XSV100020 in declaration order. This
            // one is number 9, so index 8 in the zero-based list built at the end of the region.
            var sachFeuerbau = new Sachversicherung3P
                                   {
                                       Versicherungssparte = eSachversicherung3P.Feuerrohbauversicherung,
                                       ExternalID = "XSV100009",
                                       Vertragsnummer = "FRB-120-100001",
                                       Zahlweise = eZahlweise3P.jaehrlich,
                                       Versicherungsbeginn = new DateTime(2020, 4, 4),
                                       Beitrag = 100,
                                       Gesellschaft = "Allianz",
                                       VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                       Versicherungsnehmer = ePerson3P.Kunde,
                                   };
            // This contract and the electronics contract below both use contract number
            // EV-120-100001.
            var sachElementar = new Sachversicherung3P
                                    {
                                        Versicherungssparte = eSachversicherung3P.Elementar,
                                        ExternalID = "XSV100010",
                                        Vertragsnummer = "EV-120-100001",
                                        Zahlweise = eZahlweise3P.jaehrlich,
                                        Versicherungsbeginn = new DateTime(2020, 4, 4),
                                        Beitrag = 100,
                                        Gesellschaft = "Allianz",
                                        VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                        Versicherungsnehmer = ePerson3P.Kunde,
                                    };
            // The contract number follows the same scheme as its neighbours, a prefix, then 120,
            // then 100001. Here the prefix is a single letter, and Sammlungen below does the same,
            // so code that parses these numbers cannot assume prefixes of a fixed length. Worked
            // index: XSV100011 gives 100011 − 100001 = 10, which is this contract's zero-based
            // position in sachversicherungen.
            var sachGlasbruch = new Sachversicherung3P
                                    {
                                        Versicherungssparte = eSachversicherung3P.Glasbruch,
                                        ExternalID = "XSV100011",
                                        Vertragsnummer = "G-120-100001",
                                        Zahlweise = eZahlweise3P.jaehrlich,
                                        Versicherungsbeginn = new DateTime(2020, 4, 4),
                                        Beitrag = 100,
                                        Gesellschaft = "Allianz",
                                        VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                        Versicherungsnehmer = ePerson3P.Kunde,
                                    };
            // This contract repeats the elementary-damage contract's Vertragsnummer, but its
            // ExternalID is different: XSV100012 here against XSV100010 there. Within this case,
            // ExternalID is the field that tells the two apart. Code that finds a contract by
            // Vertragsnummer alone would hit two entries.
            var sachElektronik = new Sachversicherung3P
                                     {
                                         Versicherungssparte = eSachversicherung3P.Elektronik,
                                         ExternalID = "XSV100012",
                                         Vertragsnummer = "EV-120-100001",
                                         Zahlweise = eZahlweise3P.jaehrlich,
                                         Versicherungsbeginn = new DateTime(2020, 4, 4),
                                         Beitrag = 100,
                                         Gesellschaft = "Allianz",
                                         VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                         Versicherungsnehmer = ePerson3P.Kunde,
                                     };
            // This is another contract with only the shared contract fields: yearly payment,
            // premium 100, the common start date, all four people insured and the customer as
            // policyholder. Its benefit properties are never assigned, so they keep whatever
            // default Sachversicherung3P gives them. Code that reads a benefit block must
            // therefore handle contracts that never set one.
            var sachInhalt = new Sachversicherung3P
                                 {
                                     Versicherungssparte = eSachversicherung3P.Inhalt,
                                     ExternalID = "XSV100013",
                                     Vertragsnummer = "IV-120-100001",
                                     Zahlweise = eZahlweise3P.jaehrlich,
                                     Versicherungsbeginn = new DateTime(2020, 4, 4),
                                     Beitrag = 100,
                                     Gesellschaft = "Allianz",
                                     VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                     Versicherungsnehmer = ePerson3P.Kunde,
                                 };
            // Again only the shared contract data is set. With a premium of 100 on this and twelve
            // similar contracts, plus 100 each for both liability contracts, the yearly-paid
            // property insurances that cost exactly 100 number fifteen. Of the twenty property
            // contracts, only the motor, home contents, building and legal-protection contracts
            // carry other premiums: 390, 123, 670 and 450.
            var sachSammlungen = new Sachversicherung3P
                                     {
                                         Versicherungssparte = eSachversicherung3P.Sammlungen,
                                         ExternalID = "XSV100014",
                                         Vertragsnummer = "S-120-100001",
                                         Zahlweise = eZahlweise3P.jaehrlich,
                                         Versicherungsbeginn = new DateTime(2020, 4, 4),
                                         Beitrag = 100,
                                         Gesellschaft = "Allianz",
                                         VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                         Versicherungsnehmer = ePerson3P.Kunde,
                                     };
            // The case's only vehicle, built further down, is an ordinary car owned by the
            // customer. This contract names no vehicle and holds only the shared contract fields.
            // Any pairing between vehicles and this contract would have to be made by code outside
            // this method, since nothing here ties them together.
            var sachOldtimer = new Sachversicherung3P
                                   {
                                       Versicherungssparte = eSachversicherung3P.Oldtimer,
                                       ExternalID = "XSV100015",
                                       Vertragsnummer = "OT-120-100001",
                                       Zahlweise = eZahlweise3P.jaehrlich,
                                       Versicherungsbeginn = new DateTime(2020, 4, 4),
                                       Beitrag = 100,
                                       Gesellschaft = "Allianz",
                                       VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                       Versicherungsnehmer = ePerson3P.Kunde,
                                   };
            // All four people in the case are built with AuslandsaufenthaltAusgeschlossen set to
            // false, and all four are insured on this contract. The contract itself sets only the
            // common fields, with no benefit block, like the other contracts from the construction
            // cover onward.
            var sachAuslandsUnfall = new Sachversicherung3P
                                         {
                                             Versicherungssparte = eSachversicherung3P.AuslandsUnfall,
                                             ExternalID = "XSV100016",
                                             Vertragsnummer = "AU-120-100001",
                                             Zahlweise = eZahlweise3P.jaehrlich,
                                             Versicherungsbeginn = new DateTime(2020, 4, 4),
                                             Beitrag = 100,
                                             Gesellschaft = "Allianz",
                                             VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                             Versicherungsnehmer = ePerson3P.Kunde,
                                         };
            // The enum member name Reiserücktritt contains a non-ASCII letter. C# accepts Unicode
            // letters in identifiers, so the source file has to be saved in an encoding that keeps
            // the character intact. Otherwise this line and the enum declaration no longer match
            // and the code fails to compile. The same holds for Reisegepäck below.
            var sachReise = new Sachversicherung3P
                                {
                                    Versicherungssparte = eSachversicherung3P.Reiserücktritt,
                                    ExternalID = "XSV100017",
                                    Vertragsnummer = "RR-120-100001",
                                    Zahlweise = eZahlweise3P.jaehrlich,
                                    Versicherungsbeginn = new DateTime(2020, 4, 4),
                                    Beitrag = 100,
                                    Gesellschaft = "Allianz",
                                    VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                    Versicherungsnehmer = ePerson3P.Kunde,
                                };
            // This contract is built exactly like the travel-cancellation contract above it; only
            // the branch, ExternalID and contract number differ. It uses the enum member
            // Reisegepäck, so the same encoding rule applies as for Reiserücktritt.
            var sachReisegepaeck = new Sachversicherung3P
                                       {
                                           Versicherungssparte = eSachversicherung3P.Reisegepäck,
                                           ExternalID = "XSV100018",
                                           Vertragsnummer = "RG-120-100001",
                                           Zahlweise = eZahlweise3P.jaehrlich,
                                           Versicherungsbeginn = new DateTime(2020, 4, 4),
                                           Beitrag = 100,
                                           Gesellschaft = "Allianz",
                                           VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                           Versicherungsnehmer = ePerson3P.Kunde,
                                       };
            // This is the first of the two animal contracts, and both list all four people as
            // insured. Like every contract from the construction cover onward, it carries only the
            // contract data. The dog that these contracts relate to by topic is reached only
            // through the separate Tiere list in the finished case.
            var sachTierkv = new Sachversicherung3P
                                 {
                                     Versicherungssparte = eSachversicherung3P.TierKV,
                                     ExternalID = "XSV100019",
                                     Vertragsnummer = "TKV-120-100001",
                                     Zahlweise = eZahlweise3P.jaehrlich,
                                     Versicherungsbeginn = new DateTime(2020, 4, 4),
                                     Beitrag = 100,
                                     Gesellschaft = "Allianz",
                                     VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                     Versicherungsnehmer = ePerson3P.Kunde,
                                 };
            // This is the last property insurance, with ExternalID XSV100020. The list built next
            // therefore holds twenty entries, indexes 0 to 19. A contract added after this one
            // should take XSV100021 to keep IDs matching list positions, and it must also be added
            // to that list by hand, because declaring the variable alone does not put it into the
            // case.
            var sachTierleben = new Sachversicherung3P
                                    {
                                        Versicherungssparte = eSachversicherung3P.TierLeben,
                                        ExternalID = "XSV100020",
                                        Vertragsnummer = "TL-120-100001",
                                        Zahlweise = eZahlweise3P.jaehrlich,
                                        Versicherungsbeginn = new DateTime(2020, 4, 4),
                                        Beitrag = 100,
                                        Gesellschaft = "Allianz",
                                        VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner, ePerson3P.Kind1, ePerson3P.Kind2 },
                                        Versicherungsnehmer = ePerson3P.Kunde,
                                    };


            // The list follows the order in which the contracts were declared above.
            var sachversicherungen = new List<Sachversicherung3P>
                                         {
                                             sachPrivatHaftpflicht, 
                                             sachKfz, 
                                             sachBerufhaftpflicht,
                                             sachTierhalterhaftpflicht, 
                                             sachHausrat, 
                                             sachGebaeude, 
                                             sachRechtsschutz,
                                             sachBauleistung, 
                                             sachFeuerbau, 
                                             sachElementar, 
                                             sachGlasbruch, 
                                             sachElektronik,
                                             sachInhalt, 
                                             sachSammlungen, 
                                             sachOldtimer, 
                                             sachAuslandsUnfall,
                                             sachReise, 
                                             sachReisegepaeck, 
                                             sachTierkv, 
                                             sachTierleben,
                                         };
            #endregion

            #region Personenversicherungen
            // The benefit blocks are built by factories rather than shared instances, so every
            // call returns a new object. The single-risk contracts and the multi-risk contract
            // each hold their own copy, and a change made to one contract's benefits later never
            // shows up in another.
            Func<LeistungenEUBU3P> ebu = () => new LeistungenEUBU3P
                          {
                              Versicherungsdauer = new Dauer3P { Jahre = 63 },
                              Leistungsdauer = new Dauer3P { Jahre = 65 },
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
                          };
            // Both care settings carry the same amount per care grade, and care grade 1 pays 0.
            // EingabeProzentWerte is true here, so how the amounts are read may hang on that flag,
            // while the inline block in perspKV sets it to false.
            Func<LeistungenPflege3P> pflege = () => new LeistungenPflege3P
                             {
                                 Einmalzahlung = 3000,
                                 BeitragsfreiheitImPflegefallPG = ePflegegrad3P.PflegeGrad3,
                                 Laienpflege = true,
                                 EingabeProzentWerte = true,
                                 AmbulantPflegedienst = new LeistungenPflegeDetails3P
                                                            {
                                                                BetragPG5 = 2700,
                                                                BetragPG4 = 2700,
                                                                BetragPG3 = 2000,
                                                                BetragPG2 = 1500,
                                                                BetragPG1 = 0,
                                                            },
                                 Stationaer = new LeistungenPflegeDetails3P
                                                  {
                                                      BetragPG5 = 2700,
                                                      BetragPG4 = 2700,
                                                      BetragPG3 = 2000,
                                                      BetragPG2 = 1500,
                                                      BetragPG1 = 0,
                                                  },
                             };
            // The three sick-pay tiers are paired with waiting periods that rise in step: 50 after
            // 43, 35 after 70 and 20 after 100.
            Func<LeistungenKV3P> kv = () => new LeistungenKV3P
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
                             StationaerZusatz = eKVStationaerZusatz3P.EinOderZweiBettZimmer,
                         };
            // The accident factory is called twice, once for the single accident contract and once
            // for the multi-risk contract, and each call yields a fresh object. The death benefit
            // is a quarter of the invalidity base sum: 25000 / 100000 = 0.25. The daily sick pay
            // of 20 uses the same waiting period of 43 as the first sick-pay tier in the kv
            // factory. Both numbers are separate literals and do not follow each other.
            Func<LeistungenUnfall3P> unfall = () => new LeistungenUnfall3P
                             {
                                 Invaliditaetsgrundsumme = 100000, 
                                 UnfallRente = 500,
                                 Krankengeld = 20, 
                                 KrankengeldKarenzzeit = 43, 
                                 Todesfallleistung = 25000, 
                                 Progression = eUnfallProgression3P.Variante225,
                             };
            // The dread-disease factory sets a sum of 100000, with a guaranteed death benefit of
            // 50000, half of it, and a surplus death benefit of 75000, three quarters of it. As
            // with the other factories, the lambda captures no local variable. Calling it earlier
            // or later in the method gives identical values, so the call order of the factories
            // does not matter.
            Func<LeistungenDD3P> dd = () => new LeistungenDD3P
                         {
                             Versicherungssumme = 100000,
                             TodesfallleistungGarantiert = 50000, 
                             TodesfallleistungUeberschuss = 75000
                         };
            // The survivor factory feeds both the term-life contract and the multi-risk contract.
            // Its figures, 75000 guaranteed and 125000 surplus, differ from the survivor blocks
            // written inline on the direct-insurance contract (100000 and 150000) and the life
            // contract (100000 and 100000). Changing this factory therefore leaves those two
            // pension contracts untouched.
            Func<LeistungenHinterbliebenenabsicherung3P> hla = () => new LeistungenHinterbliebenenabsicherung3P
                          {
                              TodesfallleistungGarantiert = 75000, 
                              TodesfallleistungUeberschuss = 125000
                          };
            // The basic-abilities factory fills only Rente, with 1500; every other property of the
            // block keeps its type default. It is used by the basic-abilities contract and by the
            // multi-risk contract.
            Func<LeistungenGrundfaehigkeit3P> gf = () => new LeistungenGrundfaehigkeit3P
                         {
                             Rente = 1500
                         };
            // The invalidity factory mirrors the one above with a single value, Rente 1600. It
            // feeds the children's invalidity contract and the multi-risk contract. Like every
            // factory here, it is a Func that captures nothing, so each call returns an equal but
            // separate object.
            Func<LeistungenInvaliditaet3P> inv = () => new LeistungenInvaliditaet3P
                          {
                              Rente = 1600
                          };

            // Disability cover is for the customer alone. Most other personal insurances below
            // cover the customer and both children.
            var perspEU = new Personenversicherung3P
                              {
                                  Versicherungssparte = ePersonenversicherung3P.Erwerbsunfaehigkeit,
                                  ExternalID = "XPV100001",
                                  Vertragsnummer = "EU-120-100001",
                                  Zahlweise = eZahlweise3P.monatlich,
                                  Versicherungsbeginn = new DateTime(2020, 4, 4),
                                  Beitrag = 78.77,
                                  Gesellschaft = "Stuttgarter Versicherung",
                                  VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde },
                                  Versicherungsnehmer = ePerson3P.Kunde,
                                  LeistungenEUBU = ebu(),
                              };
            // The care contract takes its benefits from pflege(), so its care block has
            // EingabeProzentWerte set to true and PG1 amounts of 0. It insures the customer and
            // both children but not the partner, the same set as most of the personal insurances
            // after it. Its monthly premium of 47.78 is the same literal as on the private health
            // contract, but the two are entered separately.
            var perspPflege = new Personenversicherung3P
                                  {
                                      Versicherungssparte = ePersonenversicherung3P.Pflegetagegeldversicherung,
                                      ExternalID = "XPV100002",
                                      Gesellschaft = "ARAG",
                                      Vertragsnummer = "PT-120-100001",
                                      Versicherungsbeginn = new DateTime(2020, 4, 4),
                                      Beitrag = 47.78,
                                      Zahlweise = eZahlweise3P.monatlich,
                                      VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Kind1, ePerson3P.Kind2 },
                                      Versicherungsnehmer = ePerson3P.Kunde,
                                      LeistungenPflege = pflege(),
                                  };
            // This contract gets its own care block written out inline instead of pflege(). Its
            // amounts differ from the factory's: the care-grade 1 amount is 700 here and 0 there,
            // and the care-grade 5 amount is 3000 here and 2700 there.
            var perspKV = new Personenversicherung3P
                              {
                                  Versicherungssparte = ePersonenversicherung3P.KrankenversicherungPrivat,
                                  ExternalID = "XPV100003",
                                  Gesellschaft = "LVM",
                                  Vertragsnummer = "PK-120-100001",
                                  Versicherungsbeginn = new DateTime(2020, 4, 4),
                                  Beitrag = 47.78,
                                  Zahlweise = eZahlweise3P.monatlich,
                                  VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Kind1, ePerson3P.Kind2 },
                                  Versicherungsnehmer = ePerson3P.Kunde,
                                  LeistungenKV = kv(),
                                  LeistungenPflege = new LeistungenPflege3P
                                                         {
                                                             Einmalzahlung = 3500,
                                                             BeitragsfreiheitImPflegefallPG = ePflegegrad3P.PflegeGrad1,
                                                             Laienpflege = false,
                                                             EingabeProzentWerte = false,
                                                             Stationaer = new LeistungenPflegeDetails3P
                                                                              {
                                                                                  BetragPG5 = 3000,
                                                                                  BetragPG4 = 2700,
                                                                                  BetragPG3 = 2000,
                                                                                  BetragPG2 = 1500,
                                                                                  BetragPG1 = 700,
                                                                              },
                                                             AmbulantPflegedienst = new LeistungenPflegeDetails3P
                                                                                        {
                                                                                            BetragPG5 = 3000,
                                                                                            BetragPG4 = 2700,
                                                                                            BetragPG3 = 2000,
                                                                                            BetragPG2 = 1500,
                                                                                            BetragPG1 = 700,
                                                                                        },
                                                         },
                              };
            // This is the only personal insurance apart from the basic-abilities and children's
            // invalidity contracts that is paid yearly. The others are paid monthly, except the
            // term-life contract, which is paid quarterly. Its accident block comes from unfall(),
            // so it is equal to, but separate from, the multi-risk contract's accident block.
            var perspUnfall = new Personenversicherung3P
                                  {
                                      Versicherungssparte = ePersonenversicherung3P.Unfallversicherung, 
                                      ExternalID = "XPV100004", 
                                      Gesellschaft = "Europa", 
                                      Vertragsnummer = "UV-120-100001",
                                      Versicherungsbeginn = new DateTime(2020, 4, 4), 
                                      Beitrag = 98.88, 
                                      Zahlweise = eZahlweise3P.jaehrlich, 
                                      VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Kind1, ePerson3P.Kind2 },
                                      Versicherungsnehmer = ePerson3P.Kunde, 
                                      LeistungenUnfall = unfall(), 
                                  };
            // This initializer lists its properties in a different order from its neighbours; for
            // example, the premium comes before the start date. Object initializers assign
            // properties in the order written, but each assignment here is an independent literal,
            // so the order does not change the resulting values.
            var perspDD = new Personenversicherung3P
                              {
                                  Versicherungssparte = ePersonenversicherung3P.DreadDisease, 
                                  ExternalID = "XPV100005", 
                                  Gesellschaft = "Nürnberger", 
                                  Vertragsnummer = "DD-120-100001",
                                  Beitrag = 55, 
                                  Zahlweise = eZahlweise3P.monatlich, 
                                  Versicherungsbeginn = new DateTime(2020, 4, 4), 
                                  Versicherungsnehmer = ePerson3P.Kunde,
                                  VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Kind1, ePerson3P.Kind2 },
                                  LeistungenDD = dd(),                                  
                              };
            // This is the only contract in the whole case paid quarterly. Across the case, the
            // payment modes used are monthly, quarterly, half-yearly, yearly and one-off, with
            // half-yearly on the motor contract and one-off on the fixed deposit. A change that
            // drops this contract also drops the case's only quarterly example.
            var perspRisikoLeben = new Personenversicherung3P
                                       {
                                           Versicherungssparte = ePersonenversicherung3P.RisikoLebensversicherung, 
                                           ExternalID = "XPV100006", 
                                           Vertragsnummer = "RL-120-100001",
                                           Versicherungsbeginn = new DateTime(2020, 4, 4), 
                                           Zahlweise = eZahlweise3P.quartalsweise, 
                                           Beitrag = 45, 
                                           Gesellschaft = "Hannoversche", 
                                           VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Kind1, ePerson3P.Kind2 },
                                           Versicherungsnehmer = ePerson3P.Kunde,
                                           LeistungenHinterbliebenenabsicherung = hla(), 
                                       };
            // This start date differs from the one shared by most contracts, and the children's
            // invalidity contract below uses yet another. Code that groups or checks contracts by
            // start date therefore sees three distinct values among the personal insurances.
            var perspGF = new Personenversicherung3P
                              {
                                  Versicherungssparte = ePersonenversicherung3P.Grundfaehigkeit, 
                                  ExternalID = "XPV100007", 
                                  Vertragsnummer = "GF-120-100001",
                                  Versicherungsbeginn = new DateTime(2020, 5, 5),
                                  Zahlweise = eZahlweise3P.jaehrlich, 
                                  Beitrag = 50, 
                                  Gesellschaft = "Allianz", 
                                  VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Kind1, ePerson3P.Kind2 },
                                  Versicherungsnehmer = ePerson3P.Kunde,
                                  LeistungenGrundfaehigkeit = gf(), 
                              };
            // Only the children are insured here, while the customer is the policyholder.
            var perspInv = new Personenversicherung3P
                               {
                                   Versicherungssparte = ePersonenversicherung3P.KinderInvaliditaet, 
                                   ExternalID = "XPV100008", 
                                   Vertragsnummer = "KI-120-100001",
                                   Versicherungsbeginn = new DateTime(2020, 6, 6), 
                                   Zahlweise = eZahlweise3P.jaehrlich, 
                                   Beitrag = 60, 
                                   Gesellschaft = "LVM", 
                                   VersichertePersonen = new List<ePerson3P> { ePerson3P.Kind1, ePerson3P.Kind2 },
                                   Versicherungsnehmer = ePerson3P.Kunde,
                                   LeistungenInvaliditaet = inv(), 
                               };
            // The multi-risk contract calls every factory a second time. Its benefit values are
            // the same as those of the single contracts above, but the objects are separate, so
            // changing a factory changes both places together.
            var perspMultiRisk = new Personenversicherung3P
                                     {
                                         Versicherungssparte = ePersonenversicherung3P.MultiRiskPolice, 
                                         ExternalID = "XPV100009", 
                                         Gesellschaft = "Allianz", 
                                         Vertragsnummer = "MR-120-100001",
                                         Versicherungsbeginn = new DateTime(2020, 4, 4), 
                                         Beitrag = 50, 
                                         Zahlweise = eZahlweise3P.monatlich, 
                                         VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Kind1, ePerson3P.Kind2 },
                                         Versicherungsnehmer = ePerson3P.Kunde,
                                         LeistungenEUBU = ebu(), 
                                         LeistungenPflege = pflege(), 
                                         LeistungenKV = kv(), 
                                         LeistungenUnfall = unfall(), 
                                         LeistungenDD = dd(), 
                                         LeistungenHinterbliebenenabsicherung = hla(), 
                                         LeistungenGrundfaehigkeit = gf(), 
                                         LeistungenInvaliditaet = inv(), 
                                     };
            
            // The list order matches the ExternalIDs XPV100001 to XPV100009, so the zero-based
            // index equals the ID suffix minus 100001. Example: perspGF is XPV100007 and sits at
            // index 6. The list is passed into the case as this same object, so adding to it
            // before the Fall3P initializer runs also changes the case.
            var personenversicherungen = new List<Personenversicherung3P>
                                             {
                                                 perspEU,
                                                 perspPflege,
                                                 perspKV,
                                                 perspUnfall,
                                                 perspDD,
                                                 perspRisikoLeben,
                                                 perspGF,
                                                 perspInv,
                                                 perspMultiRisk,
                                             };
            #endregion

            #region Geldanlagen
            // The building-savings contract has a target amount of 20000, the same as its expected
            // value at maturity.
            var geldBauspar = new Geldanlage3P
                                  {
                                      ArtDerGeldanlage = eGeldanlage3P.Bausparvertrag,
                                      ExternalID = "XGA100001",
                                      Institut = "On Vista",
                                      Vertragsnummer = "BSV-120-100001",
                                      Einzahlung = 100,
                                      Zahlweise = eZahlweise3P.jaehrlich,
                                      Wertangabe = eWertangabe3P.geschaetzt,
                                      AktuellerWert = 10000,
                                      WertZumAblauf = 20000,
                                      WertZumAblaufAlternative1 = 22000,
                                      WertZumAblaufAlternative2 = 18000,
                                      RenditeKlasse = eFinanzAnalyseRenditeKlasse3P.RenditeKlasse2,
                                      Kontoinhaber = new List<ePerson3P> { ePerson3P.Kunde },
                                      LeistungenBausparvertrag = new LeistungenBausparvertrag3P
                                                                     {
                                                                         Bausparsumme = 20000
                                                                     }
                                  };
            // The one-off deposit of 10000 equals the current value, and the maturity value of
            // 10100 is a gain of 100, that is 1 percent. Alternative1 is 10050, a 0.5 percent
            // gain, and Alternative2 is 10250, a 2.5 percent gain. Here Alternative1 lies below
            // the base value and Alternative2 above it, the reverse of the building-savings
            // contract, where they are 22000 and 18000 around 20000.
            var geldFestgeld = new Geldanlage3P
                                   {
                                       ArtDerGeldanlage = eGeldanlage3P.Festgeld,
                                       ExternalID = "XGA100002",
                                       Institut = "On Vista",
                                       Vertragsnummer = "FG-120-100001",
                                       Einzahlung = 10000,
                                       Zahlweise = eZahlweise3P.einmalig,
                                       Wertangabe = eWertangabe3P.Vertrag,
                                       AktuellerWert = 10000,
                                       WertZumAblauf = 10100,
                                       WertZumAblaufAlternative1 = 10050,
                                       WertZumAblaufAlternative2 = 10250,
                                       RenditeKlasse = eFinanzAnalyseRenditeKlasse3P.RenditeKlasse1,
                                       Kontoinhaber = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner },
                                   };
            
            // The building-savings contract is held by the customer alone, while the fixed deposit
            // is held jointly by customer and partner through its Kontoinhaber list. Only the
            // building-savings contract sets a typed benefit block.
            var geldanlagen = new List<Geldanlage3P>
                                  {
                                      geldBauspar,
                                      geldFestgeld,
                                  };
            #endregion

            #region Gesetzliche Altersvorsorge
            // The statutory pension is assigned to the partner. The civil-servant pension and the
            // professional pension scheme are assigned to the customer.
            var gavRV = new GesetzlicheAltersvorsorge3P
                            {
                                ArtDerVorsorge = eGesetzlicheAltersvorsorge3P.GesetzlicheAltersrente,
                                ExternalID = "XGAV100001",
                                Traeger = "Deutsche Rentenversicherung",
                                Vertragsnummer = "GAV-120-100001",
                                Zahlweise = eZahlweise3P.monatlich,
                                Versicherungsbeginn = new DateTime(2020, 1, 1),
                                Wertangabe = eWertangabe3P.geschaetzt,
                                Altersrente = 1000,
                                AltersrenteHochrechnung1 = 1200,
                                AltersrenteHochrechnung2 = 1450,
                                Erwerbsminderungsrente = 1000,
                                Berufsunfaehigkeitsrente = 1000,
                                Rentenbeginn = new DateTime(2040, 2, 1),
                                Zuordnung = ePerson3P.Partner
                            };
            
            // The civil-servant pension's projections rise from 2000 to 2600 and 3100, that is +30
            // and +55 percent. The statutory pension's projections rise from 1000 to 1200 and
            // 1450, +20 and +45 percent. The professional scheme's go from 2000 to 2500 and 3000,
            // +25 and +50 percent. All three share the same Rentenbeginn and Versicherungsbeginn.
            // Each projection is a literal, not computed from the base pension.
            var gavBeamte = new GesetzlicheAltersvorsorge3P
                                {
                                    ArtDerVorsorge = eGesetzlicheAltersvorsorge3P.Beamtenpension,
                                    ExternalID = "XGAV100002",
                                    Traeger = "kvw - Kommunale Versorgungskassen Westfalen-Lippe",
                                    Vertragsnummer = "GAV-120-100002",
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
                                };
            // Of the three statutory pensions, only the professional pension scheme sets a
            // contribution.
            var gavBerufsstaendig = new GesetzlicheAltersvorsorge3P
                                        {
                                            ArtDerVorsorge = eGesetzlicheAltersvorsorge3P.BerufsstaendigeVersorgung,
                                            ExternalID = "XGAV100003",
                                            Traeger = "Versorgungswerk für Architekten",
                                            Vertragsnummer = "GAV-120-100003",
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
                                        };
            
            // The customer is assigned two of the three entries, the civil-servant pension and the
            // professional scheme, with a base pension of 2000 each, 4000 in total. The partner is
            // assigned one, the statutory pension, with 1000. Assignment uses Zuordnung, a single
            // ePerson3P, unlike private pensions, which use a policyholder plus a list of insured
            // people.
            var gavn = new List<GesetzlicheAltersvorsorge3P>
                           {
                               gavRV,
                               gavBeamte,
                               gavBerufsstaendig,
                           };
            #endregion

            #region Private Altersvorsorge
            // The basic pension sets Rente 700 and RenteHochrechnung1 1000 but leaves
            // RenteHochrechnung2 unassigned, so that property keeps its type default. The
            // direct-insurance and life contracts set both projections. The payout window defined
            // by AuszahlungAb and AuszahlungBis is identical on this, the direct-insurance and the
            // life contract.
            var avBasisRente = new Altersvorsorge3P
                                   {
                                       ArtDerAltersvorsorge = eAltersvorsorge3P.BasisRente,
                                       ExternalID = "XAV100001",
                                       Gesellschaft = "Allianz",
                                       Vertragsnummer = "BR-120-100001",
                                       Versicherungsbeginn = new DateTime(2020, 1, 1),
                                       Beitrag = 200,
                                       Zahlweise = eZahlweise3P.monatlich,
                                       AuszahlungAb = new DateTime(2030, 2, 1),
                                       AuszahlungBis = new DateTime(2050, 1, 1),
                                       Wertangabe = eWertangabe3P.Vertrag,
                                       Rente = 700,
                                       RenteHochrechnung1 = 1000,
                                       Versicherungsnehmer = ePerson3P.Kunde,
                                       VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde }
                                   };
            
            // This disability block is written inline instead of coming from ebu(), so changes to
            // the ebu factory never reach it. It differs from the factory's block in its
            // durations, 20 years plus 10 months against 63 and 65 whole years with Monate unset,
            // and in its pensions, 1000 guaranteed plus 1200 surplus against 500 plus 1000. The
            // increase rate of 1.23 and all flags match the factory's values.
            var avDirekt = new Altersvorsorge3P
                               {
                                   ArtDerAltersvorsorge = eAltersvorsorge3P.DirektversicherungNach363,
                                   ExternalID = "XAV100002",
                                   Gesellschaft = "Allianz",
                                   Vertragsnummer = "DV-120-100001",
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
                                   VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde },
                                   LeistungenEUBU = new LeistungenEUBU3P
                                                        {
                                                            Versicherungsdauer = new Dauer3P { Jahre = 20, Monate = 10 },
                                                            Leistungsdauer = new Dauer3P { Jahre = 20, Monate = 10 },
                                                            RenteGarantiert = 1000,
                                                            RenteUeberschuss = 1200,
                                                            SteigerungImLeistungsfall = 1.23,
                                                            AbstrakterVerweisungsverzicht = true,
                                                            BeitragsbefreiungImLeistungsfall = true,
                                                            Dienstunfaehigkeitsklausel = true,
                                                            LeistungAbPflegeGrad = ePflegegrad3P.PflegeGrad3,
                                                            LeistungBeiBerufsunfall = true,
                                                            LeistungBeiFreizeitunfall = true,
                                                            LeistungBeiDU = true
                                                        },
                                   LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P
                                                                              {
                                                                                  TodesfallleistungGarantiert = 100000, 
                                                                                  TodesfallleistungUeberschuss = 150000
                                                                              },
                               };
            
            // The Riester contract is the only private pension of the partner. It sets no payout
            // dates and no projections.
            var riesterRente = new Altersvorsorge3P
                                   {
                                       ArtDerAltersvorsorge = eAltersvorsorge3P.RiesterRentePrivat,
                                       ExternalID = "XAV100003",
                                       Gesellschaft = "Allianz",
                                       Vertragsnummer = "RR-120-100001",
                                       Versicherungsbeginn = new DateTime(2016, 1, 1),
                                       Beitrag = 175,
                                       Zahlweise = eZahlweise3P.monatlich,
                                       Rente = 500,
                                       Versicherungsnehmer = ePerson3P.Partner,
                                       Wertangabe = eWertangabe3P.Vertrag,
                                       VersichertePersonen = new List<ePerson3P> { ePerson3P.Partner }
                                   };
            
            // The capital life contract is paid yearly with 1000, while the other customer
            // pensions are paid monthly with 200 each. Its survivor block sets guaranteed and
            // surplus death benefits of 100000 each. All three of its pension figures equal 1000,
            // so the projections match the base pension.
            var avLeben = new Altersvorsorge3P
                              {
                                  ArtDerAltersvorsorge = eAltersvorsorge3P.LebensversicherungKapitalgebunden,
                                  ExternalID = "XAV100004",
                                  Gesellschaft = "Allianz",
                                  Vertragsnummer = "KL-120-100001",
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
                                  VersichertePersonen = new List<ePerson3P> { ePerson3P.Kunde },
                                  LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P
                                                                             {
                                                                                 TodesfallleistungGarantiert = 100000,
                                                                                 TodesfallleistungUeberschuss = 100000
                                                                             },
                              };
            
            // The list order matches the ExternalIDs XAV100001 to XAV100004. This local is handed
            // to Altersvorsorgen, while the statutory list gavn goes to
            // GesetzlicheAltersvorsorgen. Mixing the two lists up would still compile only if the
            // two properties shared a type, and they do not.
            var avn = new List<Altersvorsorge3P>
                          {
                              avBasisRente,
                              avDirekt,
                              riesterRente,
                              avLeben,
                          };
            #endregion
             
            #region Beteiligung
            // All four value figures are 10000: the current value, the maturity value and both
            // alternatives. This investment therefore shows no change in value under any scenario,
            // despite the monthly payment of 300. Ownership is joint, recorded in an ePerson3P
            // list named Eigentuemer rather than Kontoinhaber as on the cash investments.
            var beteiligung = new Beteiligung3P
                                  {
                                      ArtderBeteiligung = eBeteiligung3P.Immobilienbeteiligung,
                                      ExternalID = "XB100001",
                                      Gesellschaft = "Beispiel GmbH & Co. KG",
                                      Vertragsnummer = "IB-120-100001",
                                      Einzahlung = 300,
                                      Zahlweise = eZahlweise3P.monatlich,
                                      Wertangabe = eWertangabe3P.geschaetzt,
                                      AktuellerWert = 10000,
                                      WertZumAblauf = 10000,
                                      WertZumAblaufAlternative1 = 10000,
                                      WertZumAblaufAlternative2 = 10000,
                                      RenditeKlasse = eFinanzAnalyseRenditeKlasse3P.RenditeKlasse1,
                                      Eigentuemer = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner }
                                  };

            // This is a one-entry list, like those for loans, properties, valuables, vehicles and
            // animals. Each region still wraps its single object in a list because the matching
            // Fall3P properties are lists. Adding a second holding means only another local and
            // another entry here.
            var beteiligungen = new List<Beteiligung3P>
                                  {
                                      beteiligung,
                                  };

            #endregion

            #region Darlehen
            // The loan belongs to the customer alone. The annuity is 800 a month at a 1.99
            // borrowing rate, with 75000 still owed.
            var darlehen = new Darlehen3P
                               {
                                   ArtDesDarlehens = eDarlehenTyp3P.ImmobilienDarlehen,
                                   ExternalID = "XD100001",
                                   Darlehensgeber = "KFW",
                                   Darlehensnummer = "ID-120-100001",
                                   Annuitaet = 800,
                                   SollZinssatz = 1.99,
                                   AktuelleRestschuld = 75000,
                                   Darlehensnehmer = new List<ePerson3P> { ePerson3P.Kunde },
                               };

            // The monthly annuity of 800 here and the household item for loans, 900 today, are
            // both plain literals. Nothing in this method derives one from the other, so editing
            // the loan does not update the household expenses, nor the other way round.
            var darlehen1 = new List<Darlehen3P>
                              {
                                  darlehen,
                              };
            #endregion

            #region Immobilien
            // Own use is set to 100 percent, yet rental income of 750 is entered as well.
            var immoEigentum = new Immobilie3P
                                   {
                                       Objektart = eImmobilieObjektart3P.Zweifamilienhaus,
                                       ExternalID = "XI100001",
                                       Eigentumsverhaeltnis = eEigentumsverhaeltnis3P.Eigentum,
                                       AnteilEigennutzung = 100.0,
                                       ImmobilieImRuhestandEntschuldet = true,
                                       Baujahr = 2000,
                                       JahrDerLetztenSanierung = 2020,
                                       Verkehrswert = 400000,
                                       WertdesGebaudes = 400000,
                                       Mieteinnahmen = 750,
                                       Mietausgaben = 0,
                                       Nebenkosten = 200,
                                       PhotovoltaikanlageVorhanden = true,
                                       Oeltank = eImmobilieOeltank3P.Kellertank,
                                       EigentuemerMieter = new List<ePerson3P> { ePerson3P.Kunde, ePerson3P.Partner },
                                       Anschrift = new Anschrift3P
                                                       {
                                                           Strasse = "Lindenweg",
                                                           Hausnummer = "1",
                                                           PLZ = "54321",
                                                           Ort = "Beispielhausen",
                                                           Bundesland = eBundesland3P.NordrheinWestfalen
                                                       },
                                       Wohnungen = new List<Wohnung3P>
                                                       {
                                                           new Wohnung3P
                                                               {
                                                                   // The building's one flat has 100 of living area.
                                                                   // The home contents insurance lists 200.
                                                                   ExternalID = "XW100001",
                                                                   HausratGeschaetzt = true,
                                                                   NeuwertDesHausrats = 65000,
                                                                   Wohnflaeche = 100
                                                               },
                                                       }
                                   };

            // The property's owners, in EigentuemerMieter, are customer and partner, the same pair
            // as on the holding and the fixed deposit. Its address is a separate Anschrift3P
            // instance from the one on the customer's contact data, with different values, so the
            // house is not the home address held in the contact data.
            var immobilien = new List<Immobilie3P>
                                  {
                                      immoEigentum,
                                  };
            #endregion

            #region Vermögenswerte
            
            // The valuable belongs to the partner alone, recorded through a single ePerson3P in
            // Eigentuemer rather than a list. This single-owner shape is shared by the vehicle and
            // the animal. The holding and the property use lists for their owners instead.
            var vermoegenswert1 = new Vermoegenswert3P
                                      {
                                          ArtVermoegenswert = eArtVermoegenswert3P.Kunst,
                                          ExternalID = "XVW100001",
                                          Beschreibung = "Bild von Tochter",
                                          Eigentuemer = ePerson3P.Partner,
                                          Wert = 1500
                                      };
            // This holds the case's only valuable, worth 1500.
            var vermoegenswerte = new List<Vermoegenswert3P>
                                      {
                                          vermoegenswert1,
                                      };
            #endregion

            #region Fahrzeuge
            
            // The planned replacement costs 45000 against a current value of 30000, a gap of
            // 15000, or 1.5 times the current value. The replacement fields only carry meaning
            // together with ErsatzinvestitionNotwendig, which is set to true here, so all three
            // values are filled in as a set.
            var fahrzeug1 = new Fahrzeug3P
                                {
                                    ArtFahrzeug = eArtFahrzeug3P.KFZ,
                                    ExternalID = "XFZ100001",
                                    Beschreibung = "Volvo V70",
                                    Eigentuemer = ePerson3P.Kunde,
                                    Wert = 30000,
                                    ErsatzinvestitionNotwendig = true,
                                    ErsatzinvestitionZeitpunkt = new DateTime(2023, 5, 2),
                                    ErsatzinvestitionBetrag = 45000
                                };
            // This holds the case's only vehicle, owned by the customer.
            var fahrzeuge = new List<Fahrzeug3P>
                                {
                                    fahrzeug1,
                                };
            #endregion

            #region Tiere
            // The animal sets no value, unlike the valuable and the vehicle, so any Wert-like
            // property on Tier3P keeps its type default. Its owner is the customer, who is also
            // the policyholder on the animal liability contract and the two animal contracts.
            var tierHund = new Tier3P
                               {
                                   ArtTier = eArtTier3P.Hund,
                                   ExternalID = "XT100001",
                                   Beschreibung = "Spike",
                                   Eigentuemer = ePerson3P.Kunde,
                               };

            // This holds the case's only animal. The household expenses built next are a single
            // object, not a list, and go straight into the Fall3P initializer.
            var tiere = new List<Tier3P>
                            {
                                tierHund,
                            };
            #endregion

            #region Haushalt
            // Each item has an amount for today and one for retirement. The items marked not
            // relevant in retirement (child costs, short-term saving, loans) carry 0 for
            // retirement.
            var haushaltsausgaben = new Haushaltsausgaben3P
                                        {
                                            Wohnen = new BedarfLiquiditaetZahlung3P 
                                                        {
                                                            Beschriftung = "Miete", 
                                                            BetragHeute = 555, 
                                                            BetragRuhestand = 666, 
                                                            RelevantImRuhestand = true
                                                        },
                                            Nebenkosten = new BedarfLiquiditaetZahlung3P
                                                        {
                                                            Beschriftung = "Nebenkosten", 
                                                            BetragHeute = 200, 
                                                            BetragRuhestand = 200, 
                                                            RelevantImRuhestand = true
                                                        },
                                            LebenshaltungskostenSelbst = new BedarfLiquiditaetZahlung3P
                                                        {
                                                            Beschriftung = "Lebenshaltungskosten Selbst", 
                                                            BetragHeute = 200, 
                                                            BetragRuhestand = 200, 
                                                            RelevantImRuhestand = true
                                                        },
                                            LebenshaltungskostenKinder = new BedarfLiquiditaetZahlung3P
                                                        {
                                                            Beschriftung = "Lebenshaltungskosten Kinder", 
                                                            BetragHeute = 300, 
                                                            BetragRuhestand = 0, 
                                                            RelevantImRuhestand = false
                                                        },
                                            Mobilitaet = new BedarfLiquiditaetZahlung3P
                                                        {
                                                            Beschriftung = "Mobilitaet", 
                                                            BetragHeute = 200, 
                                                            BetragRuhestand = 200, 
                                                            RelevantImRuhestand = true
                                                        },
                                            Krankenversicherungskosten = new BedarfLiquiditaetZahlung3P
                                                        {
                                                            Beschriftung = "Krankenversicherung", 
                                                            BetragHeute = 400, 
                                                            BetragRuhestand = 600, 
                                                            RelevantImRuhestand = true
                                                        },
                                            Urlaub = new BedarfLiquiditaetZahlung3P
                                                        {
                                                            Beschriftung = "Urlaub", 
                                                            BetragHeute = 1000, 
                                                            BetragRuhestand = 1500, 
                                                            RelevantImRuhestand = true
                                                        },
                                            Hobbys = new BedarfLiquiditaetZahlung3P
                                                        {
                                                            Beschriftung = "Hobbys", 
                                                            BetragHeute = 100, 
                                                            BetragRuhestand = 200, 
                                                            RelevantImRuhestand = true
                                                        },
                                            AnsparratenKurzMittelfristig = new BedarfLiquiditaetZahlung3P
                                                        {
                                                            Beschriftung = "Sparen", 
                                                            BetragHeute = 100, 
                                                            BetragRuhestand = 0, 
                                                            RelevantImRuhestand = false
                                                        },
                                            AnsparratenAltersvorsorge = new BedarfLiquiditaetZahlung3P
                                                        {
                                                            Beschriftung = "Fond", 
                                                            BetragHeute = 100, 
                                                            BetragRuhestand = 100, 
                                                            RelevantImRuhestand = true
                                                        },
                                            Sachversicherungen = new BedarfLiquiditaetZahlung3P
                                                        {
                                                            Beschriftung = "Sachversicherungen", 
                                                            BetragHeute = 300, 
                                                            BetragRuhestand = 300, 
                                                            RelevantImRuhestand = true
                                                        },
                                            Personenversicherungen = new BedarfLiquiditaetZahlung3P
                                                        {
                                                            Beschriftung = "Personenversicherungen", 
                                                            BetragHeute = 300, 
                                                            BetragRuhestand = 300, 
                                                            RelevantImRuhestand = true
                                                        },
                                            DarlehenVerbindlichkeiten = new BedarfLiquiditaetZahlung3P
                                                        {
                                                            Beschriftung = "Darlehen", 
                                                            BetragHeute = 900, 
                                                            BetragRuhestand = 0, 
                                                            RelevantImRuhestand = false
                                                        },
                                            BewirtschaftungskostenFremdgenutzteImmobilie = new BedarfLiquiditaetZahlung3P
                                                        {
                                                            Beschriftung = "Vermietetes Haus", 
                                                            BetragHeute = 300, 
                                                            BetragRuhestand = 300, 
                                                            RelevantImRuhestand = true
                                                        },
                                            Konsum = new BedarfLiquiditaetZahlung3P
                                                        {
                                                            Beschriftung = "Konsum", 
                                                            BetragHeute = 300, 
                                                            BetragRuhestand = 300, 
                                                            RelevantImRuhestand = true
                                                        },
                                            SonstigeAusgaben = new BedarfLiquiditaetZahlung3P
                                                        {
                                                            Beschriftung = "Sonstiges", 
                                                            BetragHeute = 200, 
                                                            BetragRuhestand = 200, 
                                                            RelevantImRuhestand = true
                                                        },
                                        };
            #endregion
            // The lists built above are handed over as they are. The case and the local variables
            // refer to the same list objects.
            var fall = new Fall3P
            {
                ExternalID = "XF100001",
                Familienstand = eFamilienstand3P.verheiratet,
                Prognosedatum = DateTime.Today,
                Hochzeitsdatum = new DateTime(2014, 5, 2),
                Kunde = kunde,
                Partner = partner,
                Kinder = new List<Kind3P>
                    {
                        kind1, 
                        kind2,
                    },
                Sachversicherungen = sachversicherungen,
                Personenversicherungen = personenversicherungen,
                Geldanlagen = geldanlagen,
                GesetzlicheAltersvorsorgen = gavn,
                Altersvorsorgen = avn,
                Beteiligungen = beteiligungen,
                Darlehen = darlehen1,
                Immobilien = immobilien,
                Vermoegenswerte = vermoegenswerte,
                Fahrzeuge = fahrzeuge,
                Tiere = tiere,
                Haushaltsausgaben = haushaltsausgaben, 
            };
            // The returned case depends on the day of the call, because Prognosedatum is taken
            // from DateTime.Today. Two calls on different days therefore give cases that differ in
            // that one field. The caller gets the only reference to the new object graph. Worked
            // totals for the household expenses: the today amounts add up to 5455 and the
            // retirement amounts to 5066.
            return fall;
        }

    }
}
