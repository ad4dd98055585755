using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Schnittstellen.ErfassungsbogenFA;
using iTextSharp.text.pdf;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Liest und füllt die Formularfelder (AcroForm) von PDF-Formularen wie dem Erfassungsbogen.
    /// </summary>
    public sealed class ITextSharp
    {
        /// <summary>
        /// Alle Formularfelder des PDFs mit ihrem Wert, in der Reihenfolge des Formulars.
        /// </summary>
        public static List<Pair<string, string>> GetKeyValueList(byte[] bytesPDF)
        {
            PdfReader reader = new PdfReader(bytesPDF);
            try
            {
                AcroFields felder = reader.AcroFields;
                return felder.Fields.Keys.Select(name => new Pair<string, string>(name, felder.GetField(name) ?? "")).ToList();
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Setzt die Felder des PDFs auf die Werte und liefert das gefüllte PDF. Felder, die das
        /// Formular nicht hat, werden übergangen.
        /// </summary>
        public static byte[] FillFields(byte[] bytesPDF, List<(string, string)> values)
        {
            PdfReader reader = new PdfReader(bytesPDF);
            using (MemoryStream ms = new MemoryStream())
            {
                PdfStamper stamper = new PdfStamper(reader, ms);
                AcroFields felder = stamper.AcroFields;
                foreach (var (name, wert) in values)
                {
                    if (felder.Fields.ContainsKey(name))
                    {
                        felder.SetField(name, wert ?? "");
                    }
                }
                stamper.Close();
                reader.Close();
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Liest einen ausgefüllten Erfassungsbogen in den geöffneten Fall ein.
        /// </summary>
        public void ReadFields(XmlData xmlData, string fileName)
        {
            new ErfassungsbogenFA().Import(xmlData, fileName);
        }

        /// <summary>
        /// Füllt die Vorlage des Erfassungsbogens aus dem Fall und schreibt sie nach ausgabe.
        /// </summary>
        public void FillFieldsErfassungsbogen(XmlData xmlData, string vorlage, string ausgabe)
        {
            File.WriteAllBytes(ausgabe, new ErfassungsbogenFA().Export(xmlData, vorlage));
        }

        /// <summary>
        /// Füllt jede Vorlage wie den Erfassungsbogen aus dem Fall (Felder nach den Pfaden
        /// Kunde_…/Partner_…) und schreibt sie in das Ausgabeverzeichnis, benannt nach der Vorlage
        /// und der gewählten Person. Eine vorhandene Datei wird nur überschrieben, wenn
        /// ueberschreiben zustimmt.
        /// </summary>
        public void FillFieldsNordBav(XmlData xmlData, eZuordnung zuordnung, string[] vorlagen, string ausgabeVerzeichnis, Func<string, bool> ueberschreiben)
        {
            Erwachsener person = xmlData.Eingaben.Fall.GetPersonFromZuordnung(zuordnung);
            foreach (string vorlage in vorlagen)
            {
                string name = Path.GetFileNameWithoutExtension(vorlage) + "_" + person.Nachname + "_" + person.Vorname + ".pdf";
                string ausgabe = Path.Combine(ausgabeVerzeichnis, new string(name.Where(c => !Path.GetInvalidFileNameChars().Contains(c)).ToArray()));
                if (File.Exists(ausgabe) && !ueberschreiben(ausgabe))
                {
                    continue;
                }
                File.WriteAllBytes(ausgabe, new ErfassungsbogenFA().Export(xmlData, vorlage));
            }
        }
    }
}
