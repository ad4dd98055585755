/*
 * Holds one data line of the import as eleven raw cell strings and converts it into a Vorsorge, a
 * SonstigeVersicherung or a Finanzierungsrechner. The two enum lookups search the Tarif in tables
 * shared with EvrenexImport and throw when it is absent. ToVorsorge and ToHUKS catch that
 * exception, ask EvrenexUi instead, and store the answer in the same shared table when it is to be
 * remembered. Dates and the yearly amount are parsed only at conversion time, so unreadable date
 * text surfaces as an exception from the conversion method.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Schnittstellen.ExcelCSV;

namespace Finanzplaner.Schnittstellen.EvreNex
{
    public sealed class EvrenexRow
    {
        /// <summary>
        /// The public fields mirror the header columns in order, each holding the cell text
        /// unchanged.
        /// </summary>
        public string Vertragsnummer;
        public string Bündelvertrag;
        public string Weiterer_Vertragsinhaber;
        public string Anbieter;
        public string Tarif;
        public string Vertragsbeginn;
        public string Vertragsablauf;
        public string Gekündigt_am;
        public string Jahresbeitrag_Brutto;
        public string Makler_Status;
        public string Vertrags_Status;

        private readonly EvrenexUi _ui;
        /// <summary>
        /// The constructor replaces these initial tables with its arguments, so inserts go into the
        /// tables that EvrenexImport later saves.
        /// </summary>
        private readonly StringLookupTable<eVorsorgeart> _merkenVorsorgeart = new StringLookupTable<eVorsorgeart>();
        private readonly StringLookupTable<eVersicherungssparte> _merkenVersicherungssparte = new StringLookupTable<eVersicherungssparte>();

        public EvrenexRow(List<string> csvRow, EvrenexUi ui, StringLookupTable<eVorsorgeart> merkenVorsorgeart, StringLookupTable<eVersicherungssparte> merkenVersicherungssparte)
        {
            // Cells are read by fixed position 0 to 10, matching the header order that
            // EvrenexImport.Run checks.
            Vertragsnummer = csvRow[0];
            Bündelvertrag = csvRow[1];
            Weiterer_Vertragsinhaber = csvRow[2];
            Anbieter = csvRow[3];
            Tarif = csvRow[4];

            Vertragsbeginn = csvRow[5];
            Vertragsablauf = csvRow[6];
            Gekündigt_am = csvRow[7];

            Jahresbeitrag_Brutto = csvRow[8];

            Makler_Status = csvRow[9];
            Vertrags_Status = csvRow[10];

            _ui = ui;
            _merkenVorsorgeart = merkenVorsorgeart;
            _merkenVersicherungssparte = merkenVersicherungssparte;
        }

        /// <summary>
        /// Undefiniert is only the value passed by ref for Get to fill. An unknown Tarif throws
        /// instead of returning it, and EvrenexImport relies on that exception to classify rows.
        /// </summary>
        public eVorsorgeart ToVorsorgeartEnum()
        {
            eVorsorgeart result = eVorsorgeart.Undefiniert;

            if (_merkenVorsorgeart.Get(Tarif, ref result))
                return result;
            else
                throw new Exception(Tarif + " kann nicht in eVorsorgeart umgewandelt werden");
        }

        /// <summary>
        /// Works like ToVorsorgeartEnum against the Versicherungssparte table.
        /// </summary>
        public eVersicherungssparte ToVersicherungssparteEnum()
        {
            eVersicherungssparte result = eVersicherungssparte.Undefiniert;

            if (_merkenVersicherungssparte.Get(Tarif, ref result))
                return result;
            else
                throw new Exception(Tarif + " kann nicht in eVersicherungssparte umgewandelt werden");
        }

        /// <summary>
        /// Builds a yearly payment stream. "00.01.1900" and "31.12.1899" count as no date and leave
        /// begin or end at the Zahlungsstrom default. Other date text goes through DateTime.Parse,
        /// which throws on text it cannot read. The amount drops "€" and outer spaces, so "120,00
        /// €" becomes "120,00" before parsing; a failed parse gives 0.
        /// </summary>
        private Zahlungsstrom GetZahlungsstrom()
        {
            Zahlungsstrom zahlungsstrom = new Zahlungsstrom();

            if (Vertragsbeginn != "00.01.1900" && Vertragsbeginn != "31.12.1899")
            {
                zahlungsstrom.BeginnZeitpunkt = DateTime.Parse(Vertragsbeginn);
            }

            if (Vertragsablauf != "00.01.1900" && Vertragsablauf != "31.12.1899")
            {
                zahlungsstrom.EndZeitpunkt = DateTime.Parse(Vertragsablauf);
            }

            double jahresbeitrag;

            double.TryParse(Jahresbeitrag_Brutto.Replace("€", "").Trim(), out jahresbeitrag);

            zahlungsstrom.Betrag = jahresbeitrag;
            zahlungsstrom.Zahlungsweise = eZahlungsweise.Jahr;

            return zahlungsstrom;
        }

        /// <summary>
        /// Joins the non-empty fields as "Label: value " pairs. For example, Tarif "X" and
        /// Makler-Status "aktiv" give "Tarif: X Makler-Status: aktiv ", with a trailing space. A
        /// cancellation date of "00.01.1900" is left out.
        /// </summary>
        private string GetBemerkungen()
        {
            string bemerkungen = "";

            if (Tarif != "")
            {
                bemerkungen += "Tarif: " + Tarif + " ";
            }

            if (Bündelvertrag != "")
            {
                bemerkungen += "Bündelvertrag: " + Bündelvertrag + " ";
            }

            if (Weiterer_Vertragsinhaber != "")
            {
                bemerkungen += "Weiterer Vertragsinhaber: " + Weiterer_Vertragsinhaber + " ";
            }

            if (Gekündigt_am != "" && Gekündigt_am != "00.01.1900")
            {
                bemerkungen += "Gekündigt am: " + Gekündigt_am + " ";
            }

            if (Makler_Status != "")
            {
                bemerkungen += "Makler-Status: " + Makler_Status + " ";
            }

            if (Vertrags_Status != "")
            {
                bemerkungen += "Vertrags-Status: " + Vertrags_Status + " ";
            }

            return bemerkungen;
        }

        /// <summary>
        /// If the Tarif has no remembered Vorsorgeart, the UI is asked. On Skip the Vorsorgeart
        /// keeps the value a new Vorsorge starts with, and the row is still converted and returned.
        /// </summary>
        public Vorsorge ToVorsorge()
        {
            Vorsorge vorsorge = new Vorsorge();

            try
            {
                vorsorge.Vorsorgeart = ToVorsorgeartEnum();
            }
            catch (Exception)
            {
                EvrenexUiAnswer<eVorsorgeart> result = _ui.GetVorsorgeart(this);
                if (!result.Skip)
                {
                    if (result.Merken)
                    {
                        _merkenVorsorgeart.Insert(new Pair<string, eVorsorgeart>(Tarif, result.EnumWert));
                    }
                    vorsorge.Vorsorgeart = result.EnumWert;
                }

            }

            vorsorge.Vertragsnummer = Vertragsnummer;
            vorsorge.Gesellschaft = Anbieter;

            if (Vertragsbeginn != "00.01.1900")
            {
                vorsorge.ZahlungsstromEinzahlungsphase.BeginnZeitpunkt = DateTime.Parse(Vertragsbeginn);
            }

            if (Vertragsablauf != "00.01.1900")
            {
                vorsorge.ZahlungsstromEinzahlungsphase.EndZeitpunkt = DateTime.Parse(Vertragsablauf);
            }

            vorsorge.ZahlungsstromEinzahlungsphase = GetZahlungsstrom();
            vorsorge.Beschreibung = GetBemerkungen();

            return vorsorge;
        }

        /// <summary>
        /// Same fallback as ToVorsorge, using the Versicherungssparte table and the UI question for
        /// it.
        /// </summary>
        public SonstigeVersicherung ToHUKS()
        {
            SonstigeVersicherung sonstigeVersicherung = new SonstigeVersicherung();

            try
            {
                sonstigeVersicherung.Versicherungssparte = ToVersicherungssparteEnum();
            }
            catch (Exception)
            {
                EvrenexUiAnswer<eVersicherungssparte> result = _ui.GetVersicherungssparte(this);
                if (!result.Skip)
                {
                    if (result.Merken)
                    {
                        _merkenVersicherungssparte.Insert(new Pair<string, eVersicherungssparte>(Tarif, result.EnumWert));
                    }
                    sonstigeVersicherung.Versicherungssparte = result.EnumWert;
                }
            }

            sonstigeVersicherung.Vertragsnummer = Vertragsnummer;
            sonstigeVersicherung.Gesellschaft = Anbieter;
            sonstigeVersicherung.Einzahlung = GetZahlungsstrom();
            sonstigeVersicherung.Beschreibung = GetBemerkungen();

            return sonstigeVersicherung;
        }

        /// <summary>
        /// The yearly amount becomes Annuitaet only when it parses; otherwise the new
        /// Finanzierungsrechner's value stays. Vertragsbeginn, unless it is a no-date value,
        /// becomes the first instalment date. Vertragsablauf is not used.
        /// </summary>
        public Finanzierungsrechner.Finanzierungsrechner ToDarlehen()
        {
            Finanzierungsrechner.Finanzierungsrechner darlehen = new Finanzierungsrechner.Finanzierungsrechner();

            {
                double annuität;
                if (double.TryParse(Jahresbeitrag_Brutto.Replace("€", "").Trim(), out annuität))
                    darlehen.Eingaben.Annuitaet = annuität;
            }

            darlehen.Eingaben.Aktiv = true;

            if (Vertragsbeginn != "00.01.1900" && Vertragsbeginn != "31.12.1899")
            {
                darlehen.Eingaben.Datum_erster_Ratenzahlung = DateTime.Parse(Vertragsbeginn);
            }

            string bemerkung = GetBemerkungen();

            // Unlike ToVorsorge and ToHUKS, Vertragsnummer and Anbieter are appended to the
            // description text rather than set as separate properties.
            if (Vertragsnummer != "")
            {
                bemerkung += " Vertragsnummer: " + Vertragsnummer;
            }

            if (Anbieter != "")
            {
                bemerkung += " Anbieter: " + Anbieter;
            }

            darlehen.Eingaben.Beschreibung = bemerkung;
            return darlehen;
        }
    }
}
