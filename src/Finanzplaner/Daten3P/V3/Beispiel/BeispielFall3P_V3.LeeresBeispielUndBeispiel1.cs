/*
 * Builds sample Fall3P_V3 object graphs with object initializers: a nearly blank case and a filled
 * case with a customer, salary, contact, tax, bank and job data, two children and one property
 * insurance. Both methods use no fields and depend on no call order. Each call constructs new
 * objects and new lists, so a caller can change the returned case without affecting the result of
 * a later call.
 */
using Finanzplaner.Daten3P.V3.Enums;
using System.Collections.Generic;
using System;

namespace Finanzplaner.Daten3P.V3.Beispiel
{
    public sealed partial class BeispielFall3P_V3
    {
        /// <summary>
        /// Sets only the customer and its salutation, so every other property of the case and the
        /// customer keeps its type's default value rather than a value from this initializer.
        /// </summary>
        public Fall3P_V3 SetzeLeeresBeispiel()
        {
            return new Fall3P_V3
            {
                Kunde = new Erwachsener3P_V3
                {
                    Anrede = eAnrede3P_V3.Herr
                }
            };
        }

        /// <summary>
        /// Fills every nested section of one case in a single expression, giving a full sample for
        /// code that reads customer, children and insurance data together.
        /// </summary>
        public Fall3P_V3 SetzeBeispiel1()
        {
            return new Fall3P_V3
            {
                ExternalID = "4710",
                Familienstand = eFamilienstand3P_V3.ledig,
                Kunde = new Erwachsener3P_V3
                {
                    ExternalID = "47121/0815",
                    Anrede = eAnrede3P_V3.Herr,
                    Titel = "Dr.",
                    Vorname = "Max",
                    Nachname = "Mustermann",
                    Geburtsdatum = new DateTime(1987, 12, 20),
                    Bundesland = eBundesland3P_V3.NordrheinWestfalen,
                    Kirchensteuerpflichtig = true,
                    Gehaltsangaben = new Gehaltsangaben3P_V3
                    {
                        Bruttogehalt = 4500,
                        VWL_AG_Anteil = 26.59,
                        VWL_AN_Anteil = 13.41,
                        GeldwerterVorteil = 200
                    },
                    Kontaktdaten = new Kontaktdaten3P_V3
                    {
                        TelefonPrivat = "01234 567890",
                        TelefonGeschaeftlich = "01234 567891",
                        Mobil = "01234 567892",
                        EMailPrivat = "privat@beispiel.example",
                        EMailGeschaeftlich = "buero@beispiel.example",
                        Anschrift = new Anschrift3P_V3
                        {
                            Strasse = "Beispielweg",
                            Hausnummer = "1",
                            PLZ = "12345",
                            Ort = "Beispielstadt"
                        }
                    },
                    Zusatzangaben = new Zusatzangaben3P_V3
                    {
                        Steuernummer = "3472654723",
                        Bankverbindung = new Bankverbindung3P_V3
                        {
                            Institut = "ING-DiBa",
                            BIC = "INGDDEFFXXX ",
                            IBAN = "DE23 500 1 05 17 5 432 1098 76",
                            Inhaber = "Max Mustermann"
                        },
                        Berufsangaben = new Berufsangaben3P_V3
                        {
                            AusgeuebterBeruf = "Softwareentwickler"
                        }
                    }
                },
                Kinder = new List<Kind3P_V3>
                {
                    new Kind3P_V3
                    {
                        // Children's external IDs are free text, so any string fits, not just
                        // digit strings like those used for the case and the customer.
                        ExternalID = "Kind 1",
                        Vorname = "Mara",
                        Nachname = "Mustermann",
                        Geburtsdatum = new DateTime(2013, 9, 24),
                        Geschlecht = eGeschlecht3P_V3.Weiblich
                    },
                    new Kind3P_V3
                    {
                        ExternalID = "Kind 2",
                        Vorname = "Markus",
                        Nachname = "Mustermann",
                        Geburtsdatum = new DateTime(2016, 10, 28),
                        Geschlecht = eGeschlecht3P_V3.Maennlich
                    }
                },
                Sachversicherungen = new List<Sachversicherung3P_V3>
                {
                    new Sachversicherung3P_V3
                    {
                        // This ID, 4709, differs from the case's 4710, so every external ID in
                        // this sample is unique, even across object types.
                        ExternalID = "4709",
                        Versicherungssparte = eSachversicherung3P_V3.PrivatHaftpflicht,
                        Gesellschaft = "Allianz",
                        Vertragsnummer = "23498234",
                        Beitrag = 78
                    }
                }
            };
        }
    }
}
