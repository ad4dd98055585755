/*
 * Copies the registration values under /FREISCHALTUNG/MAIN of the old program's file into the
 * given Registrierung. It then uses them to fill the still-empty fields of the given Vermittler
 * and saves the Vermittler through Update. Registrierung is only filled here, not saved. Both
 * arguments must be non-null, since their members are used directly.
 */
using Finanzplaner.Data;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Takes the registration data of the old (VB6) program, /FREISCHALTUNG/MAIN of
    /// XmlFiles.RegistryFilename_VB6, into the settings. The old program had no adviser profile:
    /// its registered user also fills the adviser fields that are still empty. No licence state
    /// is taken over.
    /// </summary>
    public static class XmlAltRegistryParser
    {
        public static void ReadVB6RegistryFile(Registrierung registrierung, Vermittler vermittler)
        {
            XmlFiles files = new XmlFiles();
            MyXmlReader reader = new MyXmlReader(MyXmlReader.file_to_string(files.RegistryFilename_VB6));
            // The base path is set before the first get_value call, so the short tag names below
            // are read relative to it.
            reader.base_path = "/FREISCHALTUNG/MAIN";

            // Each of these fields is overwritten unconditionally, so any value already held in
            // the Registrierung is replaced by what the file yields.
            registrierung.EMail = reader.get_value("E-MAIL");
            registrierung.Telefax = reader.get_value("FAX");
            registrierung.Internet = reader.get_value("INTERNET");
            registrierung.Ort = reader.get_value("ORT");
            registrierung.PLZ = reader.get_value("PLZ");
            registrierung.Strasse = reader.get_value("STRASSE");
            registrierung.Telefon = reader.get_value("TELEFON");
            registrierung.Firma = reader.get_value("FIRMA");
            registrierung.Nachname = reader.get_value("NACHNAME");
            registrierung.Vorname = reader.get_value("VORNAME");
            registrierung.BLZ = reader.get_value("BLZ");
            registrierung.Kontonummer = reader.get_value("KONTONUMMER");
            registrierung.Kontoinhaber = reader.get_value("KONTOINHABER");
            registrierung.Kreditinstitut = reader.get_value("INSTITUT");

            // The name is taken over as a pair, and only when both parts are empty. A Vermittler
            // with Vorname "Anna" and no Nachname keeps "Anna" and gets no surname from the
            // registration.
            if (string.IsNullOrEmpty(vermittler.Vorname) && string.IsNullOrEmpty(vermittler.Nachname))
            {
                vermittler.Vorname = registrierung.Vorname;
                vermittler.Nachname = registrierung.Nachname;
            }
            // Each remaining field is filled on its own, and only if it is null or empty; an
            // existing value is never replaced.
            if (string.IsNullOrEmpty(vermittler.Firma)) vermittler.Firma = registrierung.Firma;
            if (string.IsNullOrEmpty(vermittler.Strasse)) vermittler.Strasse = registrierung.Strasse;
            if (string.IsNullOrEmpty(vermittler.PLZ)) vermittler.PLZ = registrierung.PLZ;
            if (string.IsNullOrEmpty(vermittler.Ort)) vermittler.Ort = registrierung.Ort;
            if (string.IsNullOrEmpty(vermittler.Telefon)) vermittler.Telefon = registrierung.Telefon;
            if (string.IsNullOrEmpty(vermittler.EMail)) vermittler.EMail = registrierung.EMail;
            // Update runs every time, even when no Vermittler field was changed.
            vermittler.Update();
        }
    }
}
