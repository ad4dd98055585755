using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DrawingWrapper;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.Schnittstellen.ExcelCSV;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Stapelverarbeitung des Gehaltsrechners (Druckdialog, Reiter "Stapelverarbeitung"): liest die
    /// Angestellten einer Excel- oder CSV-Datei (eine Zeile je Angestellten, Spalten wie beim
    /// Excel-/CSV-Import), rechnet für jeden den Gehaltsrechner und legt im Ausgabeordner je
    /// Angestellten die Gehaltsberechnung als PDF und die Falldatei (.fppx) ab, dazu je Arbeitgeber
    /// die Potenzialanalyse der Firmenberechnung als PDF.
    /// </summary>
    public sealed class GehaltsrechnerStapelverarbeitung
    {
        /// <summary>
        /// Arbeitet die Datei excelDatei ab. po ist das Druckobjekt des Gehaltsrechners mit der
        /// Auswahl des Dialogs. Der Fortschritt (0 bis 100) geht an setPercent; was nicht gelang,
        /// geht am Ende als ein Text an showError (ein Angestellter, der nicht gerechnet werden
        /// kann, hält die übrigen nicht auf).
        /// </summary>
        public void print_pdf_Stapelverarbeitung(print_object po, Einstellungen einstellungen, Action<double> setPercent, Action<string> showError,
            string excelDatei, string pdfAusgabePfad, string faelleAusgabePfad, bool pdfsErzeugen, bool kundenfaelleErzeugen, bool pdfPotenzialanalyseErzeugen)
        {
            List<string> fehler = new List<string>();
            CSVImport import = new CSVImport();
            try
            {
                import.SpaltenEinlesen(excelDatei);
                import.LadeFealle();
            }
            catch (Exception ex)
            {
                showError?.Invoke("Die Datei " + excelDatei + " konnte nicht gelesen werden: " + ex.Message);
                return;
            }
            if (import.Faelle.Count == 0)
            {
                showError?.Invoke("Die Datei " + excelDatei + " enthält keine Angestellten.");
                return;
            }

            // Die Angestellten je Arbeitgeber (Firmenname), in der Reihenfolge der Datei.
            Dictionary<string, GehaltsrechnerFirmenberechnung> firmen = new Dictionary<string, GehaltsrechnerFirmenberechnung>();
            List<string> firmenReihenfolge = new List<string>();

            for (int i = 0; i < import.Faelle.Count; i++)
            {
                setPercent?.Invoke(100.0 * i / import.Faelle.Count);
                Fall fall = import.Faelle[i];
                string name = fall.Kunde.Nachname + ", " + fall.Kunde.Vorname;
                XmlData data = new XmlData { Einstellungen = einstellungen };
                data.Eingaben.Fall = fall;
                data.Eingaben.Gehaltsrechner.FoerderquotenBerechnung = einstellungen.Optionen.GehaltsrechnerFoerderquotenBerechnung;
                data.Eingaben.Gehaltsrechner.ZeigeDetails = einstellungen.Optionen.GehaltsrechnerDetailsAnzeigen;
                string dateiname = print_object.StaticCreateDefaultFilename(fall, po.DefaultFilename);
                string personalnummer = fall.Kunde.Zusatzangaben.Berufsangaben.Personalnummer;
                if (!string.IsNullOrWhiteSpace(personalnummer))
                    dateiname += "_" + FilenameCleaner.Clean(personalnummer.Trim());
                try
                {
                    if (pdfsErzeugen)
                    {
                        DWrapper dw = new pdf_generator(data).print_pdf_NEU(po, data.Eingaben, einstellungen, null);
                        dw.generate_pdf(FreierDateiname(pdfAusgabePfad, dateiname, ".pdf"), einstellungen.Optionen.PDFPasswort);
                    }
                    if (kundenfaelleErzeugen)
                    {
                        data.WriteFpkxFile(FreierDateiname(faelleAusgabePfad, dateiname, ".fppx"));
                    }
                }
                catch (Exception ex)
                {
                    fehler.Add(name + ": " + ex.Message);
                }

                if (pdfPotenzialanalyseErzeugen)
                {
                    Firma arbeitgeber = fall.Kunde.Zusatzangaben.Arbeitgeberangaben;
                    string firmenname = arbeitgeber.Firmenname ?? string.Empty;
                    if (!firmen.ContainsKey(firmenname))
                    {
                        firmen.Add(firmenname, new GehaltsrechnerFirmenberechnung(arbeitgeber));
                        firmenReihenfolge.Add(firmenname);
                    }
                    firmen[firmenname].AddAngestellten(data, eZuordnung.Kunde);
                }
            }

            foreach (string firmenname in firmenReihenfolge)
            {
                string dateiname = "Potenzialanalyse" + (firmenname.Length > 0 ? "_" + FilenameCleaner.Clean(firmenname) : string.Empty);
                try
                {
                    DWrapper dw = new GehaltsrechnerPrinter_Firmenberechnung(firmen[firmenname], einstellungen).print();
                    dw.generate_pdf(FreierDateiname(pdfAusgabePfad, dateiname, ".pdf"), einstellungen.Optionen.PDFPasswort);
                }
                catch (Exception ex)
                {
                    fehler.Add("Potenzialanalyse " + firmenname + ": " + ex.Message);
                }
            }
            setPercent?.Invoke(100.0);

            if (fehler.Count > 0)
                showError?.Invoke(string.Join(Environment.NewLine, fehler));
        }

        /// <summary>
        /// Pfad der Datei name + endung im Ordner; gibt es sie schon, bekommt der Name eine Nummer:
        /// "x.pdf", "x(2).pdf", "x(3).pdf" …
        /// </summary>
        private static string FreierDateiname(string ordner, string name, string endung)
        {
            string pfad = Path.Combine(ordner, name + endung);
            for (int nummer = 2; File.Exists(pfad); nummer++)
                pfad = Path.Combine(ordner, name + "(" + nummer + ")" + endung);
            return pfad;
        }
    }
}
