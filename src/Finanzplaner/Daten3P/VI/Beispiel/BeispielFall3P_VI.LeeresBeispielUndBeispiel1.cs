/*
 * Builds fixed sample data sets of type Fall3P_VI, either a minimal case or a fully filled one,
 * for callers that need a valid data state. Each method constructs a fresh object graph with
 * object and collection initializers on every call, and the two methods here read no fields. A
 * caller can therefore change the returned case without affecting the next call's result. No call
 * order is required between the two methods.
 */
using System;
using System.Collections.Generic;

using Finanzplaner.Daten3P.VI.Enums;

namespace Finanzplaner.Daten3P.VI.Beispiel
{
    /// <summary>
    /// Beispiel-Klasse für die Befüllung der einzelnen Klassen mit einem validen Datenstand.
    /// </summary>
    public sealed partial class BeispielFall3P_VI
    {
        /// <summary>
        /// Setzt einen leeren Beispiel-Datenstand.
        /// </summary>
        public Fall3P_VI SetzeLeeresBeispiel()
        {
            // Only the customer and its salutation are set. Every other property of the case and
            // of the customer keeps whatever default its type gives it.
            return new Fall3P_VI
            {
                Kunde = new Erwachsener3P_VI
                {
                    Anrede = eAnrede3P_VI.Herr
                }
            };
        }
        /// <summary>
        /// Setzt einen vollen Beispiel-Datenstand.
        /// </summary>
        public Fall3P_VI SetzeBeispiel1()
        {
            // The full case combines a single customer with salary data, contact data, additional
            // data, two children and one property insurance. The customer's two capital-forming
            // benefit shares add up to a round amount: 26.59 from the employer plus 13.41 from the
            // employee gives 40, alongside a gross salary of 4500 and a non-cash benefit of 200.
            return new Fall3P_VI
            {
                ExternalID = "4710",
                Familienstand = eFamilienstand3P_VI.ledig,

                #region Kunde 
                Kunde = new Erwachsener3P_VI
                {
                    ExternalID = "47121/0815",
                    Anrede = eAnrede3P_VI.Herr,
                    Titel = "Dr.",
                    Vorname = "Max",
                    Nachname = "Mustermann",
                    Geburtsdatum = new DateTime(1987, 12, 20),
                    Bundesland = eBundesland3P_VI.NordrheinWestfalen,
                    Kirchensteuerpflichtig = true,

                    Gehaltsangaben = new Gehaltsangaben3P_VI
                    {
                        Bruttogehalt = 4500,
                        VWL_AG_Anteil = 26.59,
                        VWL_AN_Anteil = 13.41,
                        GeldwerterVorteil = 200,
                    },

                    Kontaktdaten = new Kontaktdaten3P_VI
                    {
                        TelefonPrivat = "01234 56789",
                        TelefonGeschaeftlich = "01234 567890",
                        Mobil = "0170 1234567",
                        EMailPrivat = "privat@beispielkunde.example",
                        EMailGeschaeftlich = "buero@beispielfirma.example",
                        Anschrift = new Anschrift3P_VI
                        {
                            Strasse = "Beispielweg",
                            Hausnummer = "1",
                            PLZ = "12345",
                            Ort = "Beispielstadt"
                        }
                    },

                    Zusatzangaben = new Zusatzangaben3P_VI
                    {
                        Steuernummer = "3472654723",
                        Bankverbindung = new Bankverbindung3P_VI
                        {
                            Institut = "ING-DiBa",
                            BIC = "INGDDEFFXXX ",
                            IBAN = "DE23 500 1 05 17 5 432 1098 76",
                            Inhaber = "Max Mustermann",
                        },

                        Berufsangaben = new Berufsangaben3P_VI
                        {
                            AusgeuebterBeruf = "Softwareentwickler"
                        }
                    },
                },
                #endregion

                #region Kinder 
                Kinder = new List<Kind3P_VI>
                {
                    new Kind3P_VI
                    {
                        // Each child gets its own ExternalID string, so "Kind 1" and "Kind 2" can
                        // be told apart even though both share the surname. The list keeps them in
                        // birth order, 2013 before 2016.
                        ExternalID = "Kind 1",
                        Vorname = "Mara",
                        Nachname = "Mustermann",
                        Geburtsdatum = new DateTime(2013, 9, 24),
                        Geschlecht = eGeschlecht3P_VI.Weiblich,
                    },
                    new Kind3P_VI // Beispiel eines Kindes
                    {
                        ExternalID = "Kind 2",
                        Vorname = "Markus",
                        Nachname = "Mustermann",
                        Geburtsdatum = new DateTime(2016, 10, 28),
                        Geschlecht = eGeschlecht3P_VI.Maennlich,
                    }
                },
                #endregion

                #region Sachversicherungen 
                Sachversicherungen = new List<Sachversicherung3P_VI>
                {
                    new Sachversicherung3P_VI // Beispiel einer Privat-Haftpflicht Versicherung
                    {
                        // The property insurance list holds exactly one entry, a private liability
                        // contract with a contribution of 78. The unit and billing period of that
                        // amount are not stated here.
                        ExternalID = "4709",
                        Versicherungssparte = eSachversicherung3P_VI.PrivatHaftpflicht,
                        Gesellschaft = "Allianz",
                        Vertragsnummer = "23498234",
                        Beitrag = 78
                    },
                },
                #endregion
            };
        }
    }
}
