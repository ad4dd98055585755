/*
 * Fills a Word template with adviser and client details to produce a consultation document.
 * CreateBeratungsdokumentation puts the values into a static name-to-text dictionary, copies the
 * template to the output path and opens the copy. It changes the copy's type to Document and
 * inserts each value as a bold run right after the bookmark with the same name. Bookmarks without
 * a matching key, and keys without a bookmark, are left alone.
 */
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using System;
using System.Collections.Generic;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Finanzplaner.Schnittstellen
{
    public sealed class OpenXMLWordExport
    {
        private string _filename;
        private string _filenameOut;

        public OpenXMLWordExport(string filename, string filenameOut)
        {
            _filename = filename;
            _filenameOut = filenameOut;
        }

        /// <summary>
        /// The dictionary is static, so all instances share it. Each call clears it first, and Add
        /// throws if a key repeats within one call.
        /// </summary>
        private static Dictionary<string, string> dict = new Dictionary<string, string>();

        public void CreateBeratungsdokumentation(XmlData data, Vermittler vermittler)
        {
            var kunde = data.Eingaben.Fall.Kunde;

            dict.Clear();

            dict.Add("VermittlerAnrede", AnredeConverter.Convert(vermittler.anrede));
            dict.Add("VermittlerVorname", vermittler.Vorname);
            dict.Add("VermittlerName", vermittler.Nachname);
            dict.Add("VermittlerStatus", VermittlerstatusConverter.Convert(vermittler.vermittlerstatus));
            dict.Add("VermittlerFirma", vermittler.Firma);
            dict.Add("VermittlerStraße", vermittler.Strasse);
            dict.Add("VermittlerPLZ", vermittler.PLZ + " " + vermittler.Ort);
            dict.Add("VermittlerTelefon", vermittler.Telefon);
            dict.Add("VermittlerAdresse", vermittler.Strasse + ", " + vermittler.PLZ + " " + vermittler.Ort);
            dict.Add("VermittlerEMail", vermittler.EMail);
            dict.Add("VermittlerRegisternummer", vermittler.registernummer);

            dict.Add("KundeAnrede", AnredeConverter.Convert(kunde.Anrede));
            dict.Add("KundeTitel", kunde.Titel);
            dict.Add("KundeVorname", kunde.Vorname);
            dict.Add("KundeName", kunde.Nachname);
            // ToShortDateString formats the date with the current culture's short date pattern.
            dict.Add("KundeGeburtsdatum", kunde.Geburtsdatum.ToShortDateString());
            dict.Add("KundeStraße", kunde.Kontaktdaten.Anschrift.Strasse);
            dict.Add("KundePLZ", kunde.Kontaktdaten.Anschrift.PLZ);
            dict.Add("KundeOrt", kunde.Kontaktdaten.Anschrift.Ort);
            dict.Add("KundeTelefonPrivat", kunde.Kontaktdaten.TelefonPrivat);
            dict.Add("KundeTelefonDienstlich", kunde.Kontaktdaten.TelefonGeschaeftlich);
            dict.Add("KundeMobil", kunde.Kontaktdaten.Mobil);
            dict.Add("KundeEMail", kunde.Kontaktdaten.EMail);
            dict.Add("KundeFamilienstand", FamilienstandConverter.Convert(data.Eingaben.Fall.Familienstand));
            dict.Add("KundeAdresse", kunde.Kontaktdaten.Anschrift.Strasse + ", " + kunde.Kontaktdaten.Anschrift.PLZ + " " + kunde.Kontaktdaten.Anschrift.Ort);

            try
            {
                // An existing output file is overwritten. A copy failure propagates to the caller
                // before any document is opened.
                File.Copy(_filename, _filenameOut, true);
            }
            catch (Exception)
            {
                throw;
            }

            WordprocessingDocument wordDocument = WordprocessingDocument.Open(_filenameOut, true);
            // This turns the copy into a regular document, for example when the template is a
            // .dotx.
            wordDocument.ChangeDocumentType(WordprocessingDocumentType.Document);

            Dictionary<string, BookmarkStart> bookmarkMap = new Dictionary<string, BookmarkStart>();

            // Only the main document part is searched. For a repeated bookmark name the last match
            // wins, so each name gets at most one insertion.
            foreach (BookmarkStart bookmarkStart in wordDocument.MainDocumentPart.RootElement.Descendants<BookmarkStart>())
            {
                bookmarkMap[bookmarkStart.Name] = bookmarkStart;
            }

            foreach (BookmarkStart bookmarkStart in bookmarkMap.Values)
            {
                if (dict.ContainsKey(bookmarkStart.Name))
                {
                    // Existing bookmark content is kept; the value is added after the start
                    // marker, not in place of it.
                    var text = new Text(dict[bookmarkStart.Name]);
                    var run = new Run(new RunProperties(new Bold()));
                    run.Append(text);

                    // Insert run after the bookmark.
                    bookmarkStart.InsertAfterSelf(run);
                }
            }
            // Saving the main part and then closing the package writes the inserted runs to the
            // output file.
            wordDocument.MainDocumentPart.Document.Save();
            wordDocument.Close();
        }
    }
}
