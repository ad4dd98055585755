/*
 * Keeps a lookup table of OpenData records keyed by their Datei value and stores it in a
 * semicolon-separated text file, one record per line. ReadLookupFile fills the sorted map from the
 * file, and WriteLookupFile writes every entry back in the same nine-column order, so the two
 * column orders must stay in step. A literal ';' inside a value is swapped for a placeholder on
 * write and turned back on read. FenmeliaImportVertrag checks whether an imported contract's
 * product is usable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Finanzplaner.Allgemein;
using Finanzplaner;

namespace Finanzplaner.Allgemein
{
    
    public sealed class FenmeliaImportVertrag
    {
        public String Kundennummer;
        public String Vertragsnummer;
        public String Gesellschaft;
        public String Produkt;
        public String Sparte;
        public String Beginn;
        public String Ablauf;
        public String Guthaben;
        public String Versicherungs_Deckungs_Summe;
        public String Beitrag;
        public String Zahlweise;
        public String Ablauf_Bindefrist;
        public String Riester_Dauerzulagenvertrag_Vorhanden;
        public String Riester_Beitragsjahr;
        public String Riester_Datum_der_Verarbeitung;
        public String Riester_Hoehe_der_Zulage;

         public FenmeliaImportVertrag()
        {
        }

         /// <summary>
         /// Returns true only when ConvertFromFenmeliaCSV accepts Produkt without throwing. Any
         /// exception yields false, and the converted value is thrown away.
         /// </summary>
         public bool is_valid_and_relevant()
         {
             eVorsorgeart vorsorgeart;
             try
             {
                 vorsorgeart = VorsorgeartConverter.ConvertFromFenmeliaCSV(Produkt );
             }
             catch(Exception)
             {
                 return false;
             }
             return true;
         }
    }

    public sealed class FENMELIAReader
    {
        /// <summary>
        /// Stands in for ';' inside field values so that splitting on ';' yields exactly the nine
        /// columns. For example, a Beschreibung of "a;b" is stored as "a~_~b".
        /// </summary>
        const string semikolonErsatz = "~_~";
        
        /// <summary>
        /// The map is sorted by the default string comparer, and WriteLookupFile emits the entries
        /// in that order.
        /// </summary>
        SortedDictionary<String, OpenData> _list = new SortedDictionary<String, OpenData>();

        public FENMELIAReader()
        {
        }

        public void ReadLookupFile(String filename)
        {
            // A missing file is not an error; it leaves the map unchanged.
            if (File.Exists(filename) == false) return;
            using (FPStreamReader sr = new FPStreamReader(filename, new UnicodeEncoding()))
            {
                while (sr.Peek() >= 0)
                {
                    // Each line must have at least nine fields, or the indexing below throws.
                    String[] werte = sr.ReadLine().Split(new char[]{';'});
                    OpenData od = new OpenData();

                    int index = 0;
                    od.Name = werte[index++].Replace(semikolonErsatz, ";"); ;
                    od.Vorname = werte[index++].Replace(semikolonErsatz, ";"); ;
                    od.Ort = werte[index++].Replace(semikolonErsatz, ";"); ;
                    
                    DateTime tmpDt;
                    // The date column is not unescaped. An unparseable value leaves LetzteÄnderung
                    // as the fresh OpenData holds it.
                    if (DateTime.TryParse(werte[index++], out tmpDt)) od.LetzteÄnderung = tmpDt;

                    od.Datei = werte[index++].Replace(semikolonErsatz, ";"); ;
                    od.PLZ = werte[index++].Replace(semikolonErsatz, ";"); ;
                    od.Beschreibung = werte[index++].Replace(semikolonErsatz, ";"); ;
                    od.HashWert = werte[index++].Replace(semikolonErsatz, ";"); ;
                    od.Firma = werte[index++].Replace(semikolonErsatz, ";"); ;
                    
                    // A later line with the same Datei replaces the earlier one.
                    _list[od.Datei] = od;
                }
            }
        }

        public void WriteLookupFile(String filename)
        {

            // Uses the same UnicodeEncoding as ReadLookupFile so the file reads back correctly.
            using (FPStreamWriter sr = new FPStreamWriter(filename, false, new UnicodeEncoding()))
            {
                foreach (KeyValuePair<String, OpenData> kp in _list)
                {
                    OpenData od = kp.Value;
                    StringBuilder s = new StringBuilder();
                    s.Append((od.Name ?? "").Replace(";", semikolonErsatz));
                    s.Append(";");
                    s.Append(od.Vorname.Replace(";", semikolonErsatz));
                    s.Append(";");
                    s.Append(od.Ort.Replace(";", semikolonErsatz));
                    s.Append(";");
                    // The DateTime is appended in its default string form, which ReadLookupFile
                    // parses back with TryParse.
                    s.Append(od.LetzteÄnderung);
                    s.Append(";");
                    s.Append(od.Datei.Replace(";", semikolonErsatz));
                    s.Append(";");
                    s.Append(od.PLZ.Replace(";", semikolonErsatz));
                    s.Append(";");
                    // Line breaks are removed so that each record stays on the one line that
                    // ReadLine returns.
                    s.Append(od.Beschreibung.Replace("\n", "").Replace("\r", "").Replace(";", semikolonErsatz));
                    s.Append(";");
                    s.Append(od.HashWert.Replace(";", semikolonErsatz));
                    s.Append(";");
                    s.Append(od.Firma.Replace(";", semikolonErsatz));
                    sr.WriteLine(s.ToString());
                }
            }

        }

        /// <summary>
        /// Parsing is handed to XMlWriterReader, and the result is not added to the map.
        /// </summary>
        public OpenData ReadFallQuick(CodeProject.FileData fileData)
        {
            XMlWriterReader xr = new XMlWriterReader();
            return xr.ReadFallQuick(fileData);
        }

    }
}
