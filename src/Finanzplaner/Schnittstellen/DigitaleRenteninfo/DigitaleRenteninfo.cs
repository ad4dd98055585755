/*
 * Turns a semicolon-separated Digitale Renteninformation export into DigitaleRenteninfoVertrag
 * objects, one per data row, and maps each one onto the application's Vorsorge model.
 * DigitaleRenteninfoCsvProcessor.Read treats the first non-empty line as a header. Each header
 * cell is linked to a property name through propMap, and each later cell is written onto a fresh
 * contract by reflection. The contract keeps almost every column as raw text. Its Convert method
 * then parses the few amounts, dates and codes it needs into a Vorsorge, choosing the product type
 * and payment interval from fixed text labels.
 */
using Finanzplaner.SharedEnums;
using MiddlewareModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Finanzplaner.Schnittstellen.DigitaleRenteninfo
{
    /// <summary>
    /// Holds one imported row as plain properties whose names must match the values in
    /// DigitaleRenteninfoCsvProcessor.propMap, because Read finds them by name. All columns except
    /// the three dates stay as unparsed strings until Convert reads them.
    /// </summary>
    public class DigitaleRenteninfoVertrag
    {
        private string _KontaktStrasse;
        public string KontaktStrasse
        {
            get { return _KontaktStrasse; }
            set { _KontaktStrasse = value; }
        }

        private string _KontaktHausnummer;
        public string KontaktHausnummer
        {
            get { return _KontaktHausnummer; }
            set { _KontaktHausnummer = value; }
        }

        private string _KontaktOrt;
        public string KontaktOrt
        {
            get { return _KontaktOrt; }
            set { _KontaktOrt = value; }
        }

        private string _KontaktPLZ;
        public string KontaktPLZ
        {
            get { return _KontaktPLZ; }
            set { _KontaktPLZ = value; }
        }

        private string _KontaktPostfach;
        public string KontaktPostfach
        {
            get { return _KontaktPostfach; }
            set { _KontaktPostfach = value; }
        }

        private string _KontaktStaat;
        public string KontaktStaat
        {
            get { return _KontaktStaat; }
            set { _KontaktStaat = value; }
        }

        private string _KontaktURL;
        public string KontaktURL
        {
            get { return _KontaktURL; }
            set { _KontaktURL = value; }
        }

        private string _Anspruch;
        public string Anspruch
        {
            get { return _Anspruch; }
            set { _Anspruch = value; }
        }

        private string _AnsprechpartnerEMail;
        public string AnsprechpartnerEMail
        {
            get { return _AnsprechpartnerEMail; }
            set { _AnsprechpartnerEMail = value; }
        }

        private string _AnsprechpartnerTelefon;
        public string AnsprechpartnerTelefon
        {
            get { return _AnsprechpartnerTelefon; }
            set { _AnsprechpartnerTelefon = value; }
        }

        private string _BezeichnungderGesellschaftMarkeFirma;
        public string BezeichnungderGesellschaftMarkeFirma
        {
            get { return _BezeichnungderGesellschaftMarkeFirma; }
            set { _BezeichnungderGesellschaftMarkeFirma = value; }
        }

        private string _AktenzeichenOrdnungsbegriff;
        public string AktenzeichenOrdnungsbegriff
        {
            get { return _AktenzeichenOrdnungsbegriff; }
            set { _AktenzeichenOrdnungsbegriff = value; }
        }

        private string _Produktart;
        public string Produktart
        {
            get { return _Produktart; }
            set { _Produktart = value; }
        }

        private string _Produktbezeichnung;
        public string Produktbezeichnung
        {
            get { return _Produktbezeichnung; }
            set { _Produktbezeichnung = value; }
        }

        private string _URL;
        public string URL
        {
            get { return _URL; }
            set { _URL = value; }
        }

        private string _LeistungsbeginnEinmalbetrag;
        public string LeistungsbeginnEinmalbetrag
        {
            get { return _LeistungsbeginnEinmalbetrag; }
            set { _LeistungsbeginnEinmalbetrag = value; }
        }

        /// <summary>
        /// Set to default(DateTime) by Read when the cell is empty or cannot be parsed, and passed
        /// unchanged into the payout phase start by Convert.
        /// </summary>
        private DateTime _LeistungsbeginnRente;
        public DateTime LeistungsbeginnRente
        {
            get { return _LeistungsbeginnRente; }
            set { _LeistungsbeginnRente = value; }
        }

        private DateTime _LeistungsendeRente;
        public DateTime LeistungsendeRente
        {
            get { return _LeistungsendeRente; }
            set { _LeistungsendeRente = value; }
        }

        /// <summary>
        /// Only the exact texts "Monatsrente" and "Jahresrente" are recognised by GetZahlungsweise;
        /// any other value counts as yearly.
        /// </summary>
        private string _IntervallRentenangabe;
        public string IntervallRentenangabe
        {
            get { return _IntervallRentenangabe; }
            set { _IntervallRentenangabe = value; }
        }

        private string _Leistungsart;
        public string Leistungsart
        {
            get { return _Leistungsart; }
            set { _Leistungsart = value; }
        }

        /// <summary>
        /// Becomes RueckkaufswertDatum in Convert, so it dates the StandKapital value copied into
        /// Rueckkaufswert.
        /// </summary>
        private DateTime _StichtagWertangaben;
        public DateTime StichtagWertangaben
        {
            get { return _StichtagWertangaben; }
            set { _StichtagWertangaben = value; }
        }

        /// <summary>
        /// The amount columns from here on are kept as text; Convert parses only five of them with
        /// double.TryParse, so the remaining amounts do not reach the Vorsorge.
        /// </summary>
        private string _GarantierterreichterEinmalbetrag;
        public string GarantierterreichterEinmalbetrag
        {
            get { return _GarantierterreichterEinmalbetrag; }
            set { _GarantierterreichterEinmalbetrag = value; }
        }

        private string _GarantierterreichteRente;
        public string GarantierterreichteRente
        {
            get { return _GarantierterreichteRente; }
            set { _GarantierterreichteRente = value; }
        }

        private string _PrognostizierterreichterEinmalbetrag;
        public string PrognostizierterreichterEinmalbetrag
        {
            get { return _PrognostizierterreichterEinmalbetrag; }
            set { _PrognostizierterreichterEinmalbetrag = value; }
        }

        private string _PrognostizierterreichteRente;
        public string PrognostizierterreichteRente
        {
            get { return _PrognostizierterreichteRente; }
            set { _PrognostizierterreichteRente = value; }
        }

        private string _GarantierterreichbarerEinmalbetrag;
        public string GarantierterreichbarerEinmalbetrag
        {
            get { return _GarantierterreichbarerEinmalbetrag; }
            set { _GarantierterreichbarerEinmalbetrag = value; }
        }

        private string _GarantierterreichbareRente;
        public string GarantierterreichbareRente
        {
            get { return _GarantierterreichbareRente; }
            set { _GarantierterreichbareRente = value; }
        }

        private string _PrognostizierterreichbarerEinmalbetrag;
        public string PrognostizierterreichbarerEinmalbetrag
        {
            get { return _PrognostizierterreichbarerEinmalbetrag; }
            set { _PrognostizierterreichbarerEinmalbetrag = value; }
        }

        private string _PrognostizierterreichbareRente;
        public string PrognostizierterreichbareRente
        {
            get { return _PrognostizierterreichbareRente; }
            set { _PrognostizierterreichbareRente = value; }
        }

        private string _GarantierterreichterKapitalwert;
        public string GarantierterreichterKapitalwert
        {
            get { return _GarantierterreichterKapitalwert; }
            set { _GarantierterreichterKapitalwert = value; }
        }

        private string _PrognostizierterreichterKapitalwert;
        public string PrognostizierterreichterKapitalwert
        {
            get { return _PrognostizierterreichterKapitalwert; }
            set { _PrognostizierterreichterKapitalwert = value; }
        }

        private string _GarantierterreichbarerKapitalwert;
        public string GarantierterreichbarerKapitalwert
        {
            get { return _GarantierterreichbarerKapitalwert; }
            set { _GarantierterreichbarerKapitalwert = value; }
        }

        private string _PrognostizierterreichbarerKapitalwert;
        public string PrognostizierterreichbarerKapitalwert
        {
            get { return _PrognostizierterreichbarerKapitalwert; }
            set { _PrognostizierterreichbarerKapitalwert = value; }
        }

        /// <summary>
        /// Parsed in Convert as the surrender value (Rueckkaufswert) that is dated by
        /// StichtagWertangaben.
        /// </summary>
        private string _StandKapital;
        public string StandKapital
        {
            get { return _StandKapital; }
            set { _StandKapital = value; }
        }

        private string _Rentenanpassung;
        public string Rentenanpassung
        {
            get { return _Rentenanpassung; }
            set { _Rentenanpassung = value; }
        }

        private string _NochkeinAnspruch;
        public string NochkeinAnspruch
        {
            get { return _NochkeinAnspruch; }
            set { _NochkeinAnspruch = value; }
        }

        private string _KeineBeitragszahlung;
        public string KeineBeitragszahlung
        {
            get { return _KeineBeitragszahlung; }
            set { _KeineBeitragszahlung = value; }
        }

        private string _Ratenzahlung;
        public string Ratenzahlung
        {
            get { return _Ratenzahlung; }
            set { _Ratenzahlung = value; }
        }

        private string _Invaliditaetsabsicherung;
        public string Invaliditaetsabsicherung
        {
            get { return _Invaliditaetsabsicherung; }
            set { _Invaliditaetsabsicherung = value; }
        }

        private string _Hinterbliebenenabsicherung;
        public string Hinterbliebenenabsicherung
        {
            get { return _Hinterbliebenenabsicherung; }
            set { _Hinterbliebenenabsicherung = value; }
        }

        private string _Sozialabgabenpflicht;
        public string Sozialabgabenpflicht
        {
            get { return _Sozialabgabenpflicht; }
            set { _Sozialabgabenpflicht = value; }
        }

        private string _Steuerpflicht;
        public string Steuerpflicht
        {
            get { return _Steuerpflicht; }
            set { _Steuerpflicht = value; }
        }

        private string _Anrechnung;
        public string Anrechnung
        {
            get { return _Anrechnung; }
            set { _Anrechnung = value; }
        }

        /// <summary>
        /// Builds a new active Vorsorge with no pending action, copying company, contract number,
        /// reference date and a contact text, then fills the payout phase and the projected values
        /// from the text fields. Each amount is set only if double.TryParse succeeds under the
        /// current culture, so an empty or non-numeric cell leaves the Vorsorge default in place
        /// instead of failing.
        /// </summary>
        public Vorsorge Convert()
        {
            Vorsorge v = new Vorsorge()
            {
                Aktion = eVersicherungAktion.keine,
                Aktiv = true,
                Beschreibung = CreateDescriptionFromContact(),
                Gesellschaft = BezeichnungderGesellschaftMarkeFirma,
                Vertragsnummer = AktenzeichenOrdnungsbegriff,
                Vorsorgeart = GetVorsorgeart(),
                RueckkaufswertDatum = StichtagWertangaben
            };

            // Writes start, end and interval into the ZahlungsstromAuszahlungsphase object that
            // the newly created Vorsorge exposes; missing dates arrive here as default(DateTime).
            v.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = LeistungsbeginnRente;
            v.ZahlungsstromAuszahlungsphase.EndZeitpunkt = LeistungsendeRente;
            v.ZahlungsstromAuszahlungsphase.Zahlungsweise = GetZahlungsweise();

            //Leistungen
            double betrag;
            // The order of these checks matters: the projected lump sum is written to Betrag first
            // and is then overwritten by the guaranteed pension whenever that one parses. Example:
            // "50000" and "320" give Betrag 320, while "50000" and an empty pension cell give
            // 50000.
            if (double.TryParse(PrognostizierterreichterEinmalbetrag, out betrag))
                v.ZahlungsstromAuszahlungsphase.Betrag = betrag;

            if (double.TryParse(StandKapital, out betrag))
                v.Rueckkaufswert = betrag;

            // Overwrites the Betrag set from PrognostizierterreichterEinmalbetrag above whenever a
            // guaranteed pension value parses.
            if (double.TryParse(GarantierterreichteRente, out betrag))
                v.ZahlungsstromAuszahlungsphase.Betrag = betrag;

            // The two projection alternatives take the guaranteed and the forecast reachable
            // pension respectively; under a German culture a cell like "1234,56" parses to
            // 1234.56.
            if (double.TryParse(GarantierterreichbareRente, out betrag))
                v.HochrechnungAlternative1 = betrag;

            if (double.TryParse(PrognostizierterreichbareRente, out betrag))
                v.HochrechnungAlternative2 = betrag;

            return v;
        }

        /// <summary>
        /// Builds the multi-line Beschreibung from a fixed import label followed by the non-blank
        /// contact parts, joined with CRLF.
        /// </summary>
        private string CreateDescriptionFromContact()
        {
            List<string> strList = new List<string>();
            strList.Add("Import aus Digitale Renteninformation");

            if (!String.IsNullOrWhiteSpace(KontaktStrasse))
                strList.Add(KontaktStrasse);

            // Postcode and town share one line. For example, "10115" and "Berlin" give "10115
            // Berlin", a missing postcode with "Berlin" gives " Berlin" with its leading space,
            // and both empty give "", which the whitespace check then drops.
            String plz = KontaktPLZ;
            String ort = !String.IsNullOrEmpty(KontaktOrt) ? KontaktOrt : "";
            String str = plz + (!String.IsNullOrEmpty(ort) ? " " + ort : "");
            if (!String.IsNullOrWhiteSpace(str))
                strList.Add(str);

            if (!String.IsNullOrWhiteSpace(KontaktPostfach))
                strList.Add(KontaktPostfach);

            if (!String.IsNullOrWhiteSpace(KontaktStaat))
                strList.Add(KontaktStaat);

            return String.Join("\r\n", strList);
        }

        /// <summary>
        /// Maps the product type label to eVorsorgeart by exact, case-sensitive string comparison,
        /// so a label differing only in spacing, case or quote characters falls through to
        /// Sonstige.
        /// </summary>
        private eVorsorgeart GetVorsorgeart()
        {
            // A missing product type is the only case that yields undefiniert; every non-empty
            // label yields a concrete type.
            if (String.IsNullOrEmpty(Produktart))
                return eVorsorgeart.undefiniert;

            switch (Produktart)
            {
                case "Gesetzliche Rentenversicherung":
                    return eVorsorgeart.GesetzlicheAltersrente;
                case "Alterssicherung der Landwirte":
                    return eVorsorgeart.LandwirtschaftlicheAlterskasse;
                case "Berufsständische Versorgung":
                    return eVorsorgeart.BerufsstaendigeVersorgung;
                case "Beamtenversorgung":
                    return eVorsorgeart.Beamtenpension;
                case "Direktzusage":
                    return eVorsorgeart.Direktzusage;
                case "Unterstützungskasse":
                    return eVorsorgeart.UKasse;
                case "Pensionskasse":
                    return eVorsorgeart.Pensionskasse;
                case "Zusatzversorgung des öffentlichen Dienstes":
                    return eVorsorgeart.ZusatzversorgungOeffentlicherDienst;
                case "Direktversicherung":
                    return eVorsorgeart.DirektversicherungNach363;
                // The labels in this switch must match the export text character for character,
                // including the typographic quotes and the section signs.
                case "Geförderte Altersvorsorge nach § 10 Absatz 1 Nr. 2 Satz 1 Buchstabe b EstG „Basis-Rente“":
                case "Fonds- oder Indexgebundene Basis-Rente mit Garantieleistung":
                case "Fonds- oder Indexgebundene Basis-Rente ohne Garantieleistung":
                    return eVorsorgeart.BasisRente;
                case "Klassische Riester-Rente":
                case "Fonds- oder Indexgebundene Riester-Rente":
                    return eVorsorgeart.RiesterRentePrivat;
                case "Klassische private Altersvorsorge":
                    return eVorsorgeart.LebensversicherungKapitalgebunden;
                case "Fonds- oder Indexgebundene private Altersvorsorge mit Garantieleistung":
                case "Fonds- oder Indexgebundene private Altersvorsorge ohne Garantieleistung":
                    return eVorsorgeart.LebensversicherungFondsgebunden;
                case "Riester-Bank-Sparplan":
                case "Fondsparplan":
                case "Riester-Fonds-Sparplan":
                case "Fonds-Sparplan mit Garantie (Basis-Rente)":
                case "Fonds-Sparplan ohne Garantie (Basis-Rente)":
                    return eVorsorgeart.Fondssparplan;
                case "Pensionsfonds":
                    return eVorsorgeart.Pensionsfonds;
                // These explicitly listed labels return the same Sonstige value as the fallback
                // below; only the empty case differs from it.
                case "sonstige private Altersvorsorge":
                case "Pensions-Sicherungs-Verein Versicherungsverein auf Gegenseitigkeit":
                case "Geförderte Altersvorsorge nach § 10a i.V.m. / Abschnitt XI EstG „Riester-Verträge“":
                    return eVorsorgeart.Sonstige;
            }

            return eVorsorgeart.Sonstige;
        }

        /// <summary>
        /// Chooses the payout interval from IntervallRentenangabe: "Monatsrente" gives Monat, and
        /// every other value, including null or empty, gives Jahr.
        /// </summary>
        private eZahlungsweise GetZahlungsweise()
        {
            switch (IntervallRentenangabe)
            {
                case "Monatsrente":
                    return eZahlungsweise.Monat;
                case "Jahresrente":
                    return eZahlungsweise.Jahr;
            }

            //Jahr als Standard
            return eZahlungsweise.Jahr;
        }
    }

    /// <summary>
    /// Reads the export text into contract objects; it holds no instance state, only the shared
    /// header-to-property table.
    /// </summary>
    public class DigitaleRenteninfoCsvProcessor
    {
        /// <summary>
        /// Keys must equal the header text exactly after surrounding quotes are stripped, including
        /// "ß" and spacing. Values must equal a property name of DigitaleRenteninfoVertrag, because
        /// Type.GetProperty is case-sensitive; an entry whose name has no matching property is
        /// skipped silently by Read.
        /// </summary>
        private static Dictionary<string, string> propMap = new Dictionary<string, string>()
        {
            { "Kontakt-Straße", "KontaktStrasse" },
            { "Kontakt-Hausnummer", "KontaktHausnummer" },
            { "Kontakt-Ort", "KontaktOrt" },
            { "Kontakt-PLZ", "KontaktPLZ" },
            { "Kontakt-Postfach", "KontaktPostfach" },
            { "Kontakt-Staat", "KontaktStaat" },
            { "Kontakt-URL", "KontaktURL" },
            { "Anspruch", "Anspruch" },
            { "Ansprechpartner-E-Mail", "AnsprechpartnerEMail" },
            { "Ansprechpartner-Telefon", "AnsprechpartnerTelefon" },
            { "Bezeichnung der Gesellschaft / Marke / Firma", "BezeichnungderGesellschaftMarkeFirma" },
            { "Aktenzeichen / Ordnungsbegriff", "AktenzeichenOrdnungsbegriff" },
            { "Produktart", "Produktart" },
            { "Produktbezeichnung", "Produktbezeichnung" },
            { "URL", "URL" },
            { "Leistungsbeginn Einmalbetrag", "LeistungsbeginnEinmalbetrag" },
            { "Leistungsbeginn Rente", "LeistungsbeginnRente" },
            { "Leistungsende Rente", "LeistungsendeRente" },
            { "Intervall Rentenangabe", "IntervallRentenangabe" },
            { "Leistungsart", "Leistungsart" },
            { "Stichtag Wertangaben", "StichtagWertangaben" },
            { "Garantiert erreichter Einmalbetrag", "GarantierterreichterEinmalbetrag" },
            { "Garantiert erreichte Rente", "GarantierterreichteRente" },
            { "Prognostiziert erreichter Einmalbetrag", "PrognostizierterreichterEinmalbetrag" },
            { "Prognostiziert erreichte Rente", "PrognostizierterreichteRente" },
            { "Garantiert erreichbarer Einmalbetrag", "GarantierterreichbarerEinmalbetrag" },
            { "Garantiert erreichbare Rente", "GarantierterreichbareRente" },
            { "Prognostiziert erreichbarer Einmalbetrag", "PrognostizierterreichbarerEinmalbetrag" },
            { "Prognostiziert erreichbare Rente", "PrognostizierterreichbareRente" },
            { "Garantiert erreichter Kapitalwert", "GarantierterreichterKapitalwert" },
            { "Prognostiziert erreichter Kapitalwert", "PrognostizierterreichterKapitalwert" },
            { "Garantiert erreichbarer Kapitalwert", "GarantierterreichbarerKapitalwert" },
            { "Prognostiziert erreichbarer Kapitalwert", "PrognostizierterreichbarerKapitalwert" },
            { "Stand Kapital", "StandKapital" },
            { "Rentenanpassung", "Rentenanpassung" },
            { "Noch kein Anspruch", "NochkeinAnspruch" },
            { "Keine Beitragszahlung", "KeineBeitragszahlung" },
            { "Ratenzahlung", "Ratenzahlung" },
            { "Invaliditaetsabsicherung", "Invaliditaetsabsicherung" },
            { "Hinterbliebenenabsicherung", "Hinterbliebenenabsicherung" },
            { "Sozialabgabenpflicht", "Sozialabgabenpflicht" },
            { "Steuerpflicht", "Steuerpflicht" },
            { "Anrechnung", "Anrechnung" }
        };

        /// <summary>
        /// Returns one contract for each non-empty line after the header, in file order. Columns
        /// are matched by position to the header cells, so a data row with more cells than the
        /// header has its extra cells ignored. A row with fewer cells leaves the remaining
        /// properties at their defaults.
        /// </summary>
        public static List<DigitaleRenteninfoVertrag> Read(string csvString)
        {
            var vertraege = new List<DigitaleRenteninfoVertrag>();
            var properties = new Dictionary<int, string>();

            // Null or empty input gives an empty list rather than an exception.
            if (String.IsNullOrEmpty(csvString))
                return vertraege;

            // Counts only non-empty lines, so row 0 is always the first line that has text, even
            // when blank lines come before it.
            int zeile = 0;
            // Splits on the platform's newline sequence and drops empty lines; a line made only of
            // spaces is kept and treated as a row.
            foreach (var row in Regex.Split(csvString, Environment.NewLine).ToList().Where(A => !String.IsNullOrEmpty(A)))
            {
                // Splits on every semicolon, with no regard for quoting; a trailing semicolon
                // produces an extra empty cell that is ignored if the header has no such column.
                string[] split = Regex.Split(row, ";");

                // A contract is also created for the header row but is never added to the result.
                var v = new DigitaleRenteninfoVertrag();
                
                for (int i = 0; i < split.Length; i++)
                {
                    // Removes every leading and trailing double quote of the cell, but keeps
                    // quotes inside it; for example, "\"ABC\"" becomes "ABC".
                    split[i] = split[i].Trim('"');

                    // For the header row, records column index to header text; each index appears
                    // only once per row, so Add cannot hit a duplicate key.
                    if (zeile == 0)
                        properties.Add(i, split[i]);
                    else
                    {
                        string value;
                        // Looks up which header belongs to this column; cells beyond the header's
                        // width have no entry and are skipped.
                        if (properties.TryGetValue(i, out value))
                        {
                            if (value == null) continue;
                            string prop;
                            // Headers that are not in propMap are skipped, so unknown or extra
                            // export columns do not cause errors.
                            if (propMap.TryGetValue(value, out prop))
                            {
                                if (prop == null) continue;
                                PropertyInfo propInfo = v.GetType().GetProperty(prop);
                                
                                string val = split[i];
                                dynamic propVal = ""; //standard
                                
                                // Skips a mapped name that DigitaleRenteninfoVertrag does not
                                // define.
                                if (propInfo == null) continue;
                                if (propInfo.PropertyType == typeof(int))
                                {
                                    int tmpInt;
                                    if (int.TryParse(val, out tmpInt))
                                        propVal = tmpInt;
                                }
                                else if (propInfo.PropertyType == typeof(DateTime))
                                {
                                    if (!String.IsNullOrEmpty(val)) 
                                    { 
                                        DateTime tmpDate;
                                        if (DateTime.TryParse(val, out tmpDate))
                                            propVal = tmpDate;
                                        else
                                            propVal = default(DateTime);
                                    }
                                    else
                                        propVal = default(DateTime);
                                }
                                else
                                    propVal = split[i];

                                // Assigns the converted value through reflection; the dynamic
                                // variable carries the int, DateTime or string chosen above.
                                propInfo.SetValue(v, propVal, null);
                            }
                        }

                    }
                }

                // Skips the header row, so only data rows enter the result.
                if (zeile > 0)
                    vertraege.Add(v);

                // Incremented after each processed line, so the header test above is true only for
                // the first non-empty line.
                zeile++;
            }

            return vertraege;
        }
    }
}
