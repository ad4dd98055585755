/*
 * Stores an employer's company, contact and tax details as nullable strings, plus one Anschrift3P
 * reference for the company address, all behind plain get/set properties. Each property carries
 * Fall3PPropAttribute metadata with length limits, data type, GUI name and GUI path, and the
 * setters do not apply these limits. No member reads another, so the properties can be set in any
 * order.
 */
using Finanzplaner.Daten3P.Enums;
using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// Der Datensatz zu den Arbeitgeberangaben.
    /// </summary>
    public sealed class Arbeitgeberangaben3P
    {
        /// <summary>
        /// Every string field starts as null, meaning "not entered". An empty string is a different
        /// value that counts as entered.
        /// </summary>
        private string m_Firmenname = null;
        /// <summary>
        /// The attribute allows 50 characters for the short name, half the 100 allowed for every
        /// other string here, but a longer value is still stored.
        /// </summary>
        private string m_FirmennameKurz = null;
        /// <summary>
        /// Name and telephone of the contact person are separate fields and can be filled
        /// independently of each other.
        /// </summary>
        private string m_AnsprechpartnerName = null;
        private string m_AnsprechpartnerTelefon = null;
        /// <summary>
        /// Fax, internet, e-mail and telephone values are kept as free text, and this class checks
        /// no format.
        /// </summary>
        private string m_Fax = null;
        private string m_Geschaeftsfuehrer = null;
        private string m_Internet = null;
        /// <summary>
        /// UmsatzsteuerID and Steuernummer are independent fields, so either one can be set without
        /// the other.
        /// </summary>
        private string m_UmsatzsteuerID = null;
        private string m_Steuernummer = null;
        private string m_EMail = null;
        /// <summary>
        /// Held by reference and null until assigned, so callers must check for null before reading
        /// address parts. Anschrift3P.Equals treats a null part of that address as matching any
        /// non-blank counterpart, while a blank counterpart never matches.
        /// </summary>
        private Anschrift3P m_Anschrift = null;

        /// <summary>
        /// Initialisiert eine neue Arbeitgeberangaben.
        /// </summary>
        public Arbeitgeberangaben3P()
        {
        }

        /// <summary>
        /// Der Firmenname des Arbeitgebers.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0 Zeichen", MaxValue = "100 Zeichen", Kommentar = "Der Firmenname des Arbeitgebers.", DatenTyp = "String", NameGUI = "Firma", PfadGUI = "Beruf / Einkommen / KV | 4. Optionale Tätigkeitsangaben | Arbeitgeber | Arbeitgeber - ...")]
        public string Firmenname
        {
            get { return m_Firmenname; }
            // The value is stored unchanged, without trimming, so leading and trailing spaces are
            // kept.
            set { m_Firmenname = value; }
        }

        /// <summary>
        /// Das Kürzel der Firma.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0 Zeichen", MaxValue = "50 Zeichen", Kommentar = "Das Kürzel der Firma.", DatenTyp = "String", NameGUI = "Firma Kürzel", PfadGUI = "Beruf / Einkommen / KV | 4. Optionale Tätigkeitsangaben | Arbeitgeber | Arbeitgeber - ...")]
        public string FirmennameKurz
        {
            get { return m_FirmennameKurz; }
            set { m_FirmennameKurz = value; }
        }

        /// <summary>
        /// Der Ansprechpartner in der Firma.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0 Zeichen", MaxValue = "100 Zeichen", Kommentar = "Der Ansprechpartner in der Firma.", DatenTyp = "String", NameGUI = "Ansprechpartner", PfadGUI = "Beruf / Einkommen / KV | 4. Optionale Tätigkeitsangaben | Arbeitgeber | Arbeitgeber - ...")]
        public string AnsprechpartnerName
        {
            get { return m_AnsprechpartnerName; }
            set { m_AnsprechpartnerName = value; }
        }

        /// <summary>
        /// Die Telefonnummer des Ansprechpartners in der Firma.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0 Zeichen", MaxValue = "100 Zeichen", Kommentar = "Die Telefonnummer des Ansprechpartners in der Firma.", DatenTyp = "String", NameGUI = "Ansprechpartner Telefonnummer", PfadGUI = "Beruf / Einkommen / KV | 4. Optionale Tätigkeitsangaben | Arbeitgeber | Arbeitgeber - ...")]
        public string AnsprechpartnerTelefon
        {
            get { return m_AnsprechpartnerTelefon; }
            // Like every other string property here, the setter accepts null and replaces any
            // earlier value.
            set { m_AnsprechpartnerTelefon = value; }
        }

        /// <summary>
        /// Die Telefaxnummer des Arbeitgebers.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0 Zeichen", MaxValue = "100 Zeichen", Kommentar = "Die Telefaxnummer des Arbeitgebers.", DatenTyp = "String", NameGUI = "Fax", PfadGUI = "Beruf / Einkommen / KV | 4. Optionale Tätigkeitsangaben | Arbeitgeber | Arbeitgeber - ...")]
        public string Fax
        {
            get { return m_Fax; }
            set { m_Fax = value; }
        }

        /// <summary>
        /// Der Geschäftsfuehrer des Arbeitgebers.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0 Zeichen", MaxValue = "100 Zeichen", Kommentar = "Der Geschäftsfuehrer des Arbeitgebers.", DatenTyp = "String", NameGUI = "Geschäftsführer", PfadGUI = "Beruf / Einkommen / KV | 4. Optionale Tätigkeitsangaben | Arbeitgeber | Arbeitgeber - ...")]
        public string Geschaeftsfuehrer
        {
            get { return m_Geschaeftsfuehrer; }
            set { m_Geschaeftsfuehrer = value; }
        }

        /// <summary>
        /// Die Internetadresse des Arbeitgebers.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0 Zeichen", MaxValue = "100 Zeichen", Kommentar = "Die Internetadresse des Arbeitgebers.", DatenTyp = "String", NameGUI = "Internet", PfadGUI = "Beruf / Einkommen / KV | 4. Optionale Tätigkeitsangaben | Arbeitgeber | Arbeitgeber - ...")]
        public string Internet
        {
            get { return m_Internet; }
            set { m_Internet = value; }
        }

        /// <summary>
        /// Die Umsatzsteuer-ID des Arbeitgebers.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0 Zeichen", MaxValue = "100 Zeichen", Kommentar = "Die Umsatzsteuer-ID des Arbeitgebers.", DatenTyp = "String", NameGUI = "Umsatzsteuer-ID", PfadGUI = "Beruf / Einkommen / KV | 4. Optionale Tätigkeitsangaben | Arbeitgeber | Arbeitgeber - ...")]
        public string UmsatzsteuerID
        {
            get { return m_UmsatzsteuerID; }
            set { m_UmsatzsteuerID = value; }
        }

        /// <summary>
        /// Die Steuernummer des Arbeitgebers.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0 Zeichen", MaxValue = "100 Zeichen", Kommentar = "Die Steuernummer des Arbeitgebers.", DatenTyp = "String", NameGUI = "Steuernummer", PfadGUI = "Beruf / Einkommen / KV | 4. Optionale Tätigkeitsangaben | Arbeitgeber | Arbeitgeber - ...")]
        public string Steuernummer
        {
            get { return m_Steuernummer; }
            set { m_Steuernummer = value; }
        }

        /// <summary>
        /// Die E-Mail-Adresse des Arbeitgebers.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0 Zeichen", MaxValue = "100 Zeichen", Kommentar = "Die E-Mail-Adresse des Arbeitgebers.", DatenTyp = "String", NameGUI = "E-Mail", PfadGUI = "Beruf / Einkommen / KV | 4. Optionale Tätigkeitsangaben | Arbeitgeber | Arbeitgeber - ...")]
        public string EMail
        {
            get { return m_EMail; }
            set { m_EMail = value; }
        }

        /// <summary>
        /// Die Firmenanschrift des Arbeitgebers.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Die Firmenanschrift des Arbeitgebers.", DatenTyp = "Anschrift3P", NameGUI = "Arbeitgeber - ...", PfadGUI = "Beruf / Einkommen / KV | 4. Optionale Tätigkeitsangaben | Arbeitgeber")]
        public Anschrift3P Anschrift
        {
            // Returns the same instance that was set, so edits made through it change this
            // record's address directly.
            get { return m_Anschrift; }
            set { m_Anschrift = value; }
        }
    }
}
