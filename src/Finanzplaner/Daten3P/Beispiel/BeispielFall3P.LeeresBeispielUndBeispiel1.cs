/*
 * Builds sample Fall3P cases for the planner: one almost empty and one filled with fixed demo
 * data. Both methods use only object initializers and read no instance state, so each call returns
 * a new, independent object graph. The filled case nests a customer with salary, contact, address,
 * tax and bank details, plus a list of children and a list of property insurances. Callers may
 * change the returned case freely without affecting later calls.
 */
using Finanzplaner.Daten3P.Enums;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Daten3P.Beispiel
{
    public sealed partial class BeispielFall3P
    {

        /// <summary>
        /// Erzeugt einen FallMit leeren Daten
        /// </summary>
        public Fall3P SetzeLeeresBeispiel()
        {
            // Only the customer and its salutation are set here. Every other property of Fall3P
            // and Erwachsener3P keeps whatever default those types give it, so code using this
            // case must cope with unset values.
            return new Fall3P()
            {
                Kunde = new Erwachsener3P()
                {
                    Anrede = eAnrede3P.Herr
                }
            };
        }

        /// <summary>
        /// Erzeugt einen FallMit generischen Beispieldaten
        /// </summary>
        public Fall3P SetzeBeispiel1()
        {
            // Every value is a fixed literal, so repeated calls give equal but separate cases. The
            // two capital-forming contribution shares, 26.59 from the employer and 13.41 from the
            // employee, add up to 40. The benefit in kind of 200 is held separately from the gross
            // salary of 4500.
            return new Fall3P()
            {
                ExternalID = "4710",
                Familienstand = eFamilienstand3P.ledig,
                Kunde = new Erwachsener3P()
                {
                    ExternalID = "47121/0815",
                    Anrede = eAnrede3P.Herr,
                    Titel = "Dr.",
                    Vorname = "Max",
                    Nachname = "Mustermann",
                    Geburtsdatum = new DateTime(1987, 12, 20),
                    Bundesland = eBundesland3P.NordrheinWestfalen,
                    Kirchensteuerpflichtig = true,
                    Gehaltsangaben = new Gehaltsangaben3P()
                    {
                        Bruttogehalt = 4500,
                        VWL_AG_Anteil = 26.59,
                        VWL_AN_Anteil = 13.41,
                        GeldwerterVorteil = 200
                    },
                    Kontaktdaten = new Kontaktdaten3P()
                    {
                        TelefonPrivat = "01234 567890",
                        TelefonGeschaeftlich = "01234 987654",
                        Mobil = "0170 1234567",
                        EMailPrivat = "privat@beispiel.example",
                        EMailGeschaeftlich = "buero@beispielfirma.example",
                        Anschrift = new Anschrift3P()
                        {
                            Strasse = "Musterstr.",
                            Hausnummer = "1",
                            PLZ = "12345",
                            Ort = "Musterstadt",
                        }
                    },
                    Zusatzangaben = new Zusatzangaben3P()
                    {
                        Steuernummer = "3472654723",
                        Bankverbindung = new Bankverbindung3P()
                        {
                            Institut = "ING-DiBa",
                            BIC = "INGDDEFFXXX ",
                            IBAN = "DE23 500 1 05 17 5 432 1098 76",
                            Inhaber = "Max Mustermann"
                        },
                        Berufsangaben = new Berufsangaben3P()
                        {
                            AusgeuebterBeruf = "Softwareentwickler",
                        }
                    }
                },
                Kinder = new List<Kind3P>(){
                    new Kind3P(){
                            // Children are identified by text IDs rather than numbers. The list
                            // keeps the order in which they are entered, so the child born in 2013
                            // comes before the one born in 2016.
                            ExternalID = "Kind 1",
                            Vorname = "Mara",
                            Nachname = "Mustermann",
                            Geburtsdatum = new DateTime(2013,09,24),
                            Geschlecht = eGeschlecht3P.Weiblich
                            },
                    new Kind3P(){
                            ExternalID = "Kind 2",
                            Vorname = "Markus",
                            Nachname = "Mustermann",
                            Geburtsdatum = new DateTime(2016,10,28),
                            Geschlecht=eGeschlecht3P.Maennlich
                    }
                },
                Sachversicherungen = new List<Sachversicherung3P>()
                {
                    new Sachversicherung3P()
                    {
                        // The insurance has its own ExternalID, "4709", which differs from the
                        // case ID, "4710", and from the customer ID. This keeps each object in the
                        // sample separately identifiable.
                        ExternalID="4709",
                        Versicherungssparte=eSachversicherung3P.PrivatHaftpflicht,
                        Gesellschaft="Allianz",
                        Vertragsnummer="23498234",
                        Beitrag=78
                    }
                },
            };
        }

    }


}
