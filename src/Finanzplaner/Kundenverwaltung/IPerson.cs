/*
 * Contract for a person record that groups IDs from several systems, the linked Fall, anonymity
 * flags, personal data, health insurance details and a forecast date. Every member except
 * Zuordnung can be both read and set.
 */
using System;
using Finanzplaner.Common;
using Newtonsoft.Json;
using Finanzplaner.Mail;
using Finanzplaner.Daten3P.VI;
using Finanzplaner.Daten3P.VI.Konverter;
using System.Security.Cryptography;
using Finanzplaner.Rechner;
using Finanzplaner.Allgemein;
using System.Security.Cryptography.X509Certificates;

namespace Finanzplaner.Kundenverwaltung
{
    public interface IPerson
    {
        string FP24ID { get; set; }
        string ExternalID { get; set; }

        // IDs von weiteren Schnittstellen
        string DordeTecID { get; set; }
        int EvtatiaID { get; set; }

        string OBROVIO_ID { get; set; }

        string SitID { get; set; }

        Fall Fall { get; set; }

        bool Anonymous { get; set; }
        bool Pseudonymisiert { get; set; }
        /// <summary>
        /// Has no setter, so code using only this interface can read the assignment but cannot
        /// change it.
        /// </summary>
        eZuordnung Zuordnung { get; }
        int KonsumentenID { get; set; }
        string NameInklGeb { get; set; }
        string Vorname { get; set; }
        string Nachname { get; set; }
        /// <summary>
        /// Non-nullable, so an unset birth date is default(DateTime), not null.
        /// </summary>
        DateTime Geburtsdatum { get; set; }
        eAnrede Anrede { get; set; }
        FinanzAnalyseNormKVLeistungen KVLeistungen { get; set; }
        eKrankenversicherung Krankenversicherungstyp { get; set; }

        /// <summary>
        /// Also non-nullable; it is default(DateTime) until it is assigned.
        /// </summary>
        DateTime Prognosedatum { get; set; }
    }
}
