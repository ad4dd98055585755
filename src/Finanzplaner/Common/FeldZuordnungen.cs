/*
 * Turns placeholder names from document templates into text taken from the current case and the
 * broker settings in XmlDataWPF.Instance, and writes edited text back into those same objects.
 * FeldZuordnen and FeldZuordnenBerDok read values, and Name2Feld writes them. Each lookup is a
 * chain of substring tests in which the first matching key wins, so for names that contain several
 * keys the order of the tests decides the result. A name that matches no test yields a
 * FeldZuordnung whose FeldVorhanden is false and whose Wert is left null.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.WPF;

namespace Finanzplaner.Common
{
    /// <summary>
    /// Ordnet Feldnamen aus Dokumentvorlagen den Daten des Falls und des Vermittlers zu.
    /// </summary>
    internal sealed class FeldZuordnungen
    {
        public FeldZuordnungen()
        {
        }

        /// <summary>
        /// Liefert den Wert für das angegebene Feld.
        /// </summary>
        public static FeldZuordnung FeldZuordnen(string feldName)
        {
            // The case is fetched on every call rather than held in a field, so the result
            // reflects whichever case is loaded at that moment.
            Fall fall = XmlDataWPF.Instance.Eingaben.Fall;
            // Contains here is ordinal and case-sensitive, so "kunde" does not match. A name that
            // contains both "Kunde" and "Partner" is treated as the client, because the client
            // test comes first.
            if (feldName.Contains("Kunde") || feldName.Contains("Partner"))
            {
                Erwachsener person;
                if (feldName.Contains("Kunde"))
                {
                    person = fall.Kunde;
                }
                else
                {
                    person = fall.Ehepartner;
                }

                // Person keys are tested in this order, so a name such as "Kunde.Ort" reaches the
                // Ort test only after every earlier key has failed. If no person key matches,
                // control falls through to the case-wide and broker tests below instead of
                // returning.
                if (feldName.Contains("Vorname"))
                {
                    return new FeldZuordnung(person.Vorname);
                }
                if (feldName.Contains("Nachname"))
                {
                    return new FeldZuordnung(person.Nachname);
                }
                if (feldName.Contains("Anrede"))
                {
                    return new FeldZuordnung(AnredeConverter.Convert(person.Anrede));
                }
                if (feldName.Contains("Strasse"))
                {
                    return new FeldZuordnung(person.Kontaktdaten.Anschrift.Ergebnisse.StrasseMitHausnummer);
                }
                if (feldName.Contains("Geburtsdatum"))
                {
                    // The custom format fixes the order of day, month and year. For example, 5
                    // March 1970 becomes "05.03.1970".
                    return new FeldZuordnung(person.Geburtsdatum.ToString("dd.MM.yyyy"));
                }
                if (feldName.Contains("PLZ"))
                {
                    return new FeldZuordnung(person.Kontaktdaten.Anschrift.PLZ);
                }
                if (feldName.Contains("Ort"))
                {
                    return new FeldZuordnung(person.Kontaktdaten.Anschrift.Ort);
                }
                if (feldName.Contains("Bruttogehalt"))
                {
                    // The amount is formatted by toEuroString, and Name2Feld strips "€" again when
                    // it parses the value back.
                    return new FeldZuordnung(person.Gehaltsangaben.Bruttogehalt.toEuroString(eStringFormatZero.normal));
                }
                if (feldName.Contains("Nettogehalt"))
                {
                    return new FeldZuordnung(person.Gehaltsangaben.Ergebnisse.NettoGehalt_ohne_Sonderzahlungen.toEuroString(eStringFormatZero.normal));
                }
                if (feldName.Contains("Arbeitgeber"))
                {
                    return new FeldZuordnung(person.Zusatzangaben.Arbeitgeberangaben.Firmenname);
                }
                if (feldName.Contains("VollerName"))
                {
                    return new FeldZuordnung(person.Ergebnisse.VollerNameMitAnrede);
                }
            }

            // This is reached both by names without a person key and by person names that matched
            // none of the person tests above.
            if (feldName.Contains("Prognosedatum"))
            {
                return new FeldZuordnung(fall.Prognosedatum.ToString("dd.MM.yyyy"));
            }
            if (feldName.Contains("Inflationsrate"))
            {
                return new FeldZuordnung(fall.Inflationsrate.toProzentString(true));
            }
            if (feldName.Contains("Rentensteigerung"))
            {
                return new FeldZuordnung(fall.Rentenwert_Steigerung.toProzentString(true));
            }

            // Broker fields come from the settings, not from the case.
            if (feldName.Contains("Vermittler"))
            {
                Vermittler vermittler = XmlDataWPF.Instance.Einstellungen.Vermittler;
                // This is tested before the other broker keys, so any broker name that contains
                // "Name" returns the full name.
                if (feldName.Contains("Name"))
                {
                    return new FeldZuordnung(vermittler.Ergebnisse.VollerName);
                }
                if (feldName.Contains("Firma"))
                {
                    return new FeldZuordnung(vermittler.Firma);
                }
                if (feldName.Contains("Straße"))
                {
                    return new FeldZuordnung(vermittler.Strasse);
                }
                if (feldName.Contains("Telefon"))
                {
                    return new FeldZuordnung(vermittler.Telefon);
                }
                if (feldName.Contains("mobil"))
                {
                    return new FeldZuordnung(vermittler.mobil);
                }
                if (feldName.Contains("Anrede"))
                {
                    return new FeldZuordnung(AnredeConverter.Convert(vermittler.anrede));
                }
                // PLZ and Ort are joined into one line. For example, PLZ "12345" and Ort
                // "Musterstadt" give "12345 Musterstadt".
                if (feldName.Contains("PLZ"))
                {
                    return new FeldZuordnung(vermittler.PLZ + " " + vermittler.Ort);
                }
            }

            // Every name that no test matched ends here. Callers can recognise this result by
            // FeldVorhanden being false.
            return new FeldZuordnung(false);
        }

        /// <summary>
        /// Liefert den Wert für ein Feld der Beratungsdokumentation.
        /// </summary>
        public static FeldZuordnung FeldZuordnenBerDok(string feldName, Finanzplaner.Rechner.Common.Beratungsdokumentation beratungsdokumentation)
        {
            // This serves the consultation document. The address fields come from the case, and
            // the three text fields come from the passed Beratungsdokumentation.
            Fall fall = XmlDataWPF.Instance.Eingaben.Fall;
            if (feldName.Contains("Empfänger"))
            {
                // Builds a three-line address block separated by CRLF: salutation and name, then
                // street and house number, then postcode and town. Street and house number are
                // joined here from their separate fields, not taken from StrasseMitHausnummer.
                return new FeldZuordnung(AnredeConverter.Convert(fall.Kunde.Anrede) + " " + fall.Kunde.Vorname + " " + fall.Kunde.Nachname + "\r\n"
                    + fall.Kunde.Kontaktdaten.Anschrift.Strasse + " " + fall.Kunde.Kontaktdaten.Anschrift.Hausnummer + "\r\n"
                    + fall.Kunde.Kontaktdaten.Anschrift.PLZ + " " + fall.Kunde.Kontaktdaten.Anschrift.Ort);
            }
            if (feldName.Contains("VolleAnrede"))
            {
                return new FeldZuordnung(fall.Kunde.Ergebnisse.VollerNameMitAnredePlusSehrGeehrt);
            }
            // The three text fields need an exact match of the whole name, unlike the Contains
            // tests above, so a name with extra characters such as a trailing space does not
            // match.
            if (feldName == "Beratungsanlass")
            {
                return new FeldZuordnung(beratungsdokumentation.Beratungsanlass);
            }
            if (feldName == "Kundenbedarf")
            {
                return new FeldZuordnung(beratungsdokumentation.Kundenbedarf);
            }
            if (feldName == "Rat")
            {
                return new FeldZuordnung(beratungsdokumentation.Rat);
            }
            return new FeldZuordnung(false);
        }

        /// <summary>
        /// Schreibt den Wert eines Feldes zurück in die Daten des Falls oder des Vermittlers.
        /// </summary>
        public static FeldZuordnung Name2Feld(string feldName, string value)
        {
            // Writes into the same shared objects that FeldZuordnen reads. The three sections
            // below are separate if-chains with no early return, so a name that matches keys in
            // more than one section writes into each of them.
            Fall fall = XmlDataWPF.Instance.Eingaben.Fall;
            // On this side the person keys need the trailing dot ("Kunde." or "Partner."), which
            // is stricter than the read side.
            if (feldName.Contains("Kunde.") || feldName.Contains("Partner."))
            {
                Erwachsener person;
                if (feldName.Contains("Kunde."))
                {
                    person = fall.Kunde;
                }
                else
                {
                    person = fall.Ehepartner;
                }

                if (feldName.Contains("Vorname"))
                {
                    person.Vorname = value;
                }
                else if (feldName.Contains("Nachname"))
                {
                    person.Nachname = value;
                }
                else if (feldName.Contains("Anrede"))
                {
                    person.Anrede = AnredeConverter.Convert(value);
                }
                else if (feldName.Contains("Strasse"))
                {
                    // The read side returns street and house number together, so the house number
                    // is cut off before the street is stored. With Hausnummer "12", the value
                    // "Hauptweg 12" ends with " 12" and becomes "Hauptweg", while a value without
                    // that ending is stored unchanged. An empty, null or blank house number skips
                    // the cut, so a lone trailing space is never removed.
                    string hausnummer = " " + person.Kontaktdaten.Anschrift.Hausnummer;
                    if (value != null && hausnummer.Trim().Length > 0 && value.EndsWith(hausnummer))
                    {
                        value = value.Substring(0, value.Length - hausnummer.Length);
                    }
                    person.Kontaktdaten.Anschrift.Strasse = value;
                }
                else if (feldName.Contains("Geburtsdatum"))
                {
                    person.Geburtsdatum = value.toDateTime();
                }
                else if (feldName.Contains("PLZ"))
                {
                    person.Kontaktdaten.Anschrift.PLZ = value;
                }
                else if (feldName.Contains("Ort"))
                {
                    person.Kontaktdaten.Anschrift.Ort = value;
                }
                else if (feldName.Contains("Bruttogehalt"))
                {
                    // The euro sign that toEuroString adds on the read side is removed before the
                    // value is parsed.
                    person.Gehaltsangaben.Bruttogehalt = value.Replace("€", "").toDouble(false);
                }
                else if (feldName.Contains("Nettogehalt"))
                {
                    person.Gehaltsangaben.Ergebnisse.NettoGehalt_ohne_Sonderzahlungen = value.Replace("€", "").toDouble(false);
                }
                else if (feldName.Contains("Arbeitgeber"))
                {
                    person.Zusatzangaben.Arbeitgeberangaben.Firmenname = value;
                }
            }

            if (feldName.Contains("Prognosedatum"))
            {
                fall.Prognosedatum = value.toDateTime();
            }
            else if (feldName.Contains("Inflationsrate"))
            {
                // The percent sign is removed before parsing, matching what toProzentString
                // produces on the read side.
                fall.Inflationsrate = value.Replace("%", "").toDouble(false);
            }
            else if (feldName.Contains("Rentensteigerung"))
            {
                fall.Rentenwert_Steigerung = value.Replace("%", "").toDouble(false);
            }

            if (feldName.Contains("Vermittler"))
            {
                Vermittler vermittler = XmlDataWPF.Instance.Einstellungen.Vermittler;
                // Broker names that contain "Name" are ignored on write, because the read side
                // returns the computed Ergebnisse.VollerName for them.
                if (!feldName.Contains("Name"))
                {
                    if (feldName.Contains("Firma"))
                    {
                        vermittler.Firma = value;
                    }
                    else if (feldName.Contains("Strasse"))
                    {
                        vermittler.Strasse = value;
                    }
                    else if (feldName.Contains("Ort"))
                    {
                        vermittler.Ort = value;
                    }
                    else if (feldName.Contains("Telefon"))
                    {
                        vermittler.Telefon = value;
                    }
                    else if (feldName.Contains("mobil"))
                    {
                        vermittler.mobil = value;
                    }
                }
            }

            // Every path ends here, so FeldVorhanden is false even when a value was written. The
            // return value does not report whether anything was stored.
            return new FeldZuordnung(false);
        }

        public static void TextToFeld(string feldname, string value)
        {
        }
    }
}
