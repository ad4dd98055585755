/*
 * Turns XML text into a flat dictionary that maps each element path to its text, and builds XML
 * text back from such paths. MyXmlReader parses once in its constructor and keys each element's
 * text by the joined names of its open ancestors, e.g. "/Finanzplaner/Fall/Name". The two
 * key-rewriting methods then replace xml_entries with renamed copies, and the get_value family
 * reads entries relative to base_path with fallbacks. MyXmlWriter collects path/value pairs into a
 * MyXmlNode tree through add, and add_element puts them below the path given to SetBasePath. write
 * serializes that tree once, ReadFromXmlReader replays every reader entry into a writer, and
 * file_to_string and string_to_file load and store the text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Finanzplaner.Rechner.Data.Verwaltung;
using System.Globalization;
using Finanzplaner.SharedEnums;

namespace Finanzplaner.Data
{
    /// <summary>
    /// Klasse um richtig formatierten XML-Text auszulesen
    /// </summary>
    public sealed class MyXmlReader
    {
        #region Construction

        /// <summary>
        /// Leaves xml_entries empty, so entries can only come from assigning the public field
        /// afterwards.
        /// </summary>
        public MyXmlReader()
        {
            xml_entries = new Dictionary<string, string>();
        }

        /// <summary>
        /// All parsing happens here; there is no separate load call. A null or empty text gives an
        /// empty dictionary, and text that is not well-formed XML makes XmlReader throw out of the
        /// constructor. Two entries for the same full path, such as repeated sibling names, make
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        public MyXmlReader(string xmlString)
        {
            xml_entries = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(xmlString))
            {
                return;
            }

            // Because of this, text saved as "&amp;#" reads back as "& #" rather than "&#".
            xmlString = xmlString.Replace("&amp;#", "&amp; #");

            //ungueltige XML-Zeichen vor '<' löschen
            int i = xmlString.IndexOf('<');
            // Anything before the first '<' is cut off. When there is no '<', i is -1 and the text
            // is left as it is.
            if (i > 0)
                xmlString = xmlString.Substring(i, xmlString.Length - i);

            // Stack of the open elements, each stored as "/" plus its name, so joining the stack
            // gives the key.
            List<string> current_elements = new List<string>();

            if (xmlString == string.Empty)
            {
                return;
            }

            using (TextReader sr = new StringReader(xmlString))
            using (XmlReader reader = XmlReader.Create(sr))

            {
                // is_text is true while the most recently opened element has not yet shown a text
                // node, and last_key is that element's path.
                bool is_text = false;
                string last_key = string.Empty;

                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:


                            // Example: for <A><B>x</B></A>, opening B finds A still without text,
                            // so "/A" gets "" before "/A/B" gets "x". Parent elements therefore
                            // appear as keys with empty values.
                            if (is_text)
                            {
                                // es wurde ein Element ohne vorhandener Text gefunden
                                // in diesem Fall muss ein leerer Eintrag in das Dictionary
                                // geschrieben werden
                                xml_entries.Add(last_key, "");
                            }

                            current_elements.Add("/"+reader.Name);
                            last_key = create_current_path(current_elements);
                            is_text = true;

                            // A self-closing element produces no EndElement node, so it is popped
                            // here. Its key still gets "" if another element opens before any
                            // text.
                            if (reader.IsEmptyElement == true)
                            {
                                current_elements.RemoveAt(current_elements.Count - 1);
                            }

                            break;

                        // Whitespace between elements arrives as Whitespace nodes, not as Text, so
                        // it neither lands in the dictionary nor clears is_text.
                        case XmlNodeType.Text:

                            // The value of a text node already has its entities decoded, e.g.
                            // "&amp;" reads as "&".
                            if (reader.Value != string.Empty)
                            {
                                xml_entries.Add(last_key, reader.Value);
                            }
                            is_text = false;
                            break;

                        // Pops the closed element so that the next sibling's key is built from its
                        // parent.
                        case XmlNodeType.EndElement:
                            current_elements.RemoveAt(current_elements.Count - 1);
                            break;
                    }
                }
            }



        }

        #endregion Construction

        #region File IO Methods

        private static IFormatProvider ffmi = new CultureInfo("de-DE");

        /// <summary>
        /// Renames benefit sub-paths of entries under the three list prefixes. For each entry, the
        /// first pair in key_replacements whose key occurs in the entry key has every occurrence
        /// replaced, e.g. ".../SonstigeVersicherungen/Liste/X0/LeistungenPflege/Betrag" becomes
        /// ".../Liste/X0/Leistungen/Pflege/Betrag". The trailing slash in each pattern keeps
        /// "/LeistungenPflege/" from matching "/LeistungenPflegeAlternative/". A second run finds
        /// none of the old segments and changes nothing.
        /// </summary>
        public void modifySonstigeVersicherungenLeistungenPaths()
        {
            List<KeyValuePair<string, string>> key_replacements = new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("/DeckungssummeAngaben/", "/Leistungen/Haftpflicht/"),
                new KeyValuePair<string, string>("/DeckungssummeAngabenAlternative/", "/LeistungenNeu/Haftpflicht/"),

                new KeyValuePair<string, string>("/LeistungenPflege/", "/Leistungen/Pflege/"),
                new KeyValuePair<string, string>("/LeistungenPflegeAlternative/", "/LeistungenNeu/Pflege/"),

                new KeyValuePair<string, string>("/LeistungenEUBU/", "/Leistungen/EUBU/"),
                new KeyValuePair<string, string>("/LeistungenEUBUAlternative/", "/LeistungenNeu/EUBU/"),

                new KeyValuePair<string, string>("/LeistungenKrankenversicherung/", "/Leistungen/KV/"),
                new KeyValuePair<string, string>("/LeistungenKrankenversicherungAlternative/", "/LeistungenNeu/KV/"),

                new KeyValuePair<string, string>("/LeistungenWohgebaeude/", "/Leistungen/Wohngebaeude/"),
                new KeyValuePair<string, string>("/LeistungenWohgebaeudeAlternative/", "/LeistungenNeu/Wohngebaeude/"),

                new KeyValuePair<string, string>("/LeistungenRechtsschutz/", "/Leistungen/Rechtsschutz/"),
                new KeyValuePair<string, string>("/LeistungenRechtsschutzAlternative/", "/LeistungenNeu/Rechtsschutz/"),

                new KeyValuePair<string, string>("/LeistungenUnfallversicherung/", "/Leistungen/Unfall/"),
                new KeyValuePair<string, string>("/LeistungenUnfallversicherungAlternative/", "/LeistungenNeu/Unfall/"),

                new KeyValuePair<string, string>("/LeistungenTodesfall/", "/Leistungen/Todesfall/"),
                new KeyValuePair<string, string>("/LeistungenTodesfallAlternative/", "/LeistungenNeu/Todesfall/"),

                new KeyValuePair<string, string>("/LeistungenHausrat/", "/Leistungen/Hausrat/"),
                new KeyValuePair<string, string>("/LeistungenHausratAlternative/", "/LeistungenNeu/Hausrat/"),

            };

            Dictionary<string, string> newEntrys = new Dictionary<string, string>();
            foreach (var kvp in xml_entries)
            {
                // Only item entries are touched. The "/Liste/X" prefix excludes keys such as
                // ".../Liste/Anzahl", which are copied unchanged.
                if (!kvp.Key.StartsWith("/Finanzplaner/Fall/SonstigeVersicherungen/Liste/X") 
                    && !kvp.Key.StartsWith("/Finanzplaner/Fall/Kunde/VersorgungsstatusEingaben/NeueSonstigeVersicherungen/Liste/X")
                    && !kvp.Key.StartsWith("/Finanzplaner/Fall/Ehepartner/VersorgungsstatusEingaben/NeueSonstigeVersicherungen/Liste/X"))
                {
                    newEntrys.Add(kvp.Key, kvp.Value);
                    continue;
                }

                bool replaced = false;
                foreach (var repl in key_replacements)
                {
                    if (kvp.Key.Contains(repl.Key))
                    {
                        string newKey = kvp.Key.Replace(repl.Key, repl.Value);
                        // If the renamed key already exists among the entries added so far,
                        // Dictionary.Add throws ArgumentException before xml_entries is replaced,
                        // so the old entries stay.
                        newEntrys.Add(newKey, kvp.Value);
                        replaced = true;
                        break;
                    }
                }
                if (!replaced)
                {
                    newEntrys.Add(kvp.Key, kvp.Value);
                }
            }
            // The dictionary is swapped, not edited, so a GetXmlEntries result taken earlier still
            // holds the old keys.
            xml_entries = newEntrys;
        }

        /// <summary>
        /// Moves each item of the Kunde and Ehepartner lists under NeueSonstigeVersicherungen to a
        /// free X index of /Finanzplaner/Fall/SonstigeVersicherungen/Liste. It then raises that
        /// list's Anzahl by the number of moved items that have an Aktiv entry. All other entries
        /// are copied unchanged, including the Anzahl of the source lists.
        /// </summary>
        public void MoveVersorgungsstatusVorschlaegeToSonstigeVersicherungen()
        {
            Dictionary<string, string> newEntrys = new Dictionary<string, string>();
            int count_differnce = 0;
            Dictionary<string, string> moved_items = new Dictionary<string, string>();
            foreach (var kvp in xml_entries)
            {
                if (!kvp.Key.StartsWith("/Finanzplaner/Fall/Kunde/VersorgungsstatusEingaben/NeueSonstigeVersicherungen/Liste/X")
                    && !kvp.Key.StartsWith("/Finanzplaner/Fall/Ehepartner/VersorgungsstatusEingaben/NeueSonstigeVersicherungen/Liste/X"))
                {
                    newEntrys.Add(kvp.Key, kvp.Value);
                    continue;
                }
                
                // Counting is per key, so an item adds one only when it has an Aktiv child. Items
                // without an Aktiv child are moved but not counted.
                if(kvp.Key.EndsWith("/Aktiv"))
                    count_differnce++;

                string new_key_element;

                // Once per item, picks the lowest X index whose bare path ".../Liste/X{n}" is not
                // itself a key in the old or the new entries nor taken by an item moved before.
                int cnt = 0;
                // The first seven segments name the item, e.g.
                // "Finanzplaner/Fall/Kunde/VersorgungsstatusEingaben/NeueSonstigeVersicherungen/Liste/X2"
                // for every key below X2. Through moved_items, all keys of that item map to the
                // same new index. The Kunde and Ehepartner lists differ in the third segment, so
                // their X2 items stay apart.
                string old_item = string.Join("/", kvp.Key.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Take(7));
                if (!moved_items.TryGetValue(old_item, out new_key_element))
                {
                    // das kopieren darf auch nicht etwa entstehen
                    do
                    {
                        new_key_element = String.Format("/Finanzplaner/Fall/SonstigeVersicherungen/Liste/X{0}", cnt);
                        cnt++;
                    } while(xml_entries.Any(p => p.Key == new_key_element) || newEntrys.Any(p => p.Key == new_key_element) || moved_items.ContainsValue(new_key_element));
                    moved_items.Add(old_item, new_key_element);
                }
                
                // The segments after the item index are appended. For example,
                // ".../NeueSonstigeVersicherungen/Liste/X2/Aktiv" becomes
                // ".../SonstigeVersicherungen/Liste/X0/Aktiv" when X0 was the index found.
                string[] splitted = kvp.Key.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 7; i < splitted.Length; i++)
                    new_key_element += "/" + splitted[i];

                newEntrys.Add(new_key_element, kvp.Value);

            }

            //jetzt gegebenenfalls noch die Anzahl addieren
            try
            {
                // Example: Anzahl "3" and two moved items with Aktiv give "5". Without an Anzahl
                // entry, Value is null and nothing changes. A value that Int32.Parse cannot read
                // ends in the empty catch.
                var keyValuePair = newEntrys.FirstOrDefault(p => p.Key == "/Finanzplaner/Fall/SonstigeVersicherungen/Liste/Anzahl");
                if (keyValuePair.Value != null)
                {
                    bool success = newEntrys.Remove(keyValuePair.Key);
                    int valCountSonstigeVersicherungen = Int32.Parse(keyValuePair.Value);
                    valCountSonstigeVersicherungen += count_differnce;
                    newEntrys.Add("/Finanzplaner/Fall/SonstigeVersicherungen/Liste/Anzahl", valCountSonstigeVersicherungen.ToString());
                }
            }
            catch
            {
            }

            xml_entries = newEntrys;
        }

        #endregion File IO Methods

        #region Member
        /// <summary>
        /// Keys are full paths starting with the root element, and values are the decoded text. The
        /// two rewriting methods assign a new dictionary here.
        /// </summary>
        public Dictionary<string,string> xml_entries;
        public Dictionary<string, string> GetXmlEntries()
        {
            return xml_entries;
        }
        private string _base_path;
        /// <summary>
        /// Prefix used by get_value, get_KeyValuePair and the overloads built on them; node_exists
        /// ignores it. It stays set between calls, so the print-object classes set it before they
        /// read.
        /// </summary>
        public string base_path
        {
            get { return _base_path; }
            set { _base_path = value; }
        }
        #endregion Member
        
        #region  Common Methods
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public static bool operator ==(MyXmlReader a, MyXmlReader b)
        {
            // If this and b both reference null, return true.
            if ((object)a == (object)b)
            {
                return true;
            }

            // If "this or "b" references null, return false.
            if ((object)a == null || (object)b == null)
            {
                return false;
            }
            // Return true if the fields match:
            if (a.xml_entries.Count != b.xml_entries.Count)
            {
                return false;
            }
            return true;
        }
        public static bool operator !=(MyXmlReader a, MyXmlReader b)
        {
            if (a == b)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region Lexer

        private static int Comparison(KeyValuePair<string,string> A, KeyValuePair<string,string> B)
        {
            return string.Compare(A.Key, B.Key);
        }

        /// <summary>
        /// Joins base_path and key with "/" and collapses doubled slashes. For example, base_path
        /// "/Optionen/DRUCK/KAPITALKONTO" and key "BERECHNUNGSMODUS" give
        /// "/Optionen/DRUCK/KAPITALKONTO/BERECHNUNGSMODUS". A missing key and an empty value both
        /// return "", so only node_exists can tell them apart.
        /// </summary>
        public string get_value(string key)
        {
            if (!string.IsNullOrEmpty(base_path))
            {
                key = base_path + "/" + key;
            }
            if (key.Contains("//"))
            {
                key = key.Replace("//", "/");
            }
            string s;
            this.xml_entries.TryGetValue(key, out s);
            if (string.IsNullOrEmpty(s))
            {
                return "";
            }

            return s;
        }

        /// <summary>
        /// Expects the full path, because base_path is not prepended here.
        /// </summary>
        public bool node_exists(string path)
        {
            return this.xml_entries.ContainsKey(path);
        }

        /// <summary>
        /// The value of a node read as its type (numbers and dates also in German notation, with
        /// unit text such as "€" or "%"). Like get_value, base_path is applied. A missing, empty or
        /// unreadable value gives valueDefault.
        /// </summary>
        public bool getNodeValueMitText(string key, bool valueDefault)
        {
            string s = get_value(key).Trim();
            if (s.Length == 0)
            {
                return valueDefault;
            }
            // These four words, compared after Trim and ignoring case, give false even when
            // valueDefault is true.
            string t = s.ToLowerInvariant();
            if (t == "false" || t == "0" || t == "nein" || t == "falsch")
            {
                return false;
            }
            // Any other text is true when toBoolean says so or when valueDefault is true. With
            // valueDefault true, "xyz" for example gives true.
            return s.toBoolean() || valueDefault;
        }

        public DateTime getNodeValueMitText(string key, DateTime valueDefault)
        {
            // A result of DateTime.MinValue from toDateTime counts as unreadable, so a stored
            // MinValue date also yields valueDefault.
            DateTime d = get_value(key).toDateTime();
            return d == DateTime.MinValue ? valueDefault : d;
        }

        public int getNodeValueMitText(string key, int valueDefault)
        {
            // The default is handed to toInt, which decides when it applies.
            return get_value(key).toInt(valueDefault);
        }

        public double getNodeValueMitText(string key, double valueDefault)
        {
            string s = get_value(key);
            if (string.IsNullOrWhiteSpace(s))
            {
                return valueDefault;
            }
            try
            {
                return s.toDouble(true);
            }
            catch (FormatException)
            {
                return valueDefault;
            }
        }


        /// <summary>
        /// The typed overloads convert inside the callback of the string overload. A missing or
        /// empty value therefore never calls a, and a conversion error is swallowed there, so the
        /// target keeps its previous value.
        /// </summary>
        public void get_value_Action(string key, Action<DateTime> a)
        {
            get_value_Action(key, s => a(s.toDateTime()));
        }

        public void get_value_Action(string key, Action<Alter> a)
        {
            get_value_Action(key, s => a(AlterConverter.Convert( s)));
        }

        public void get_value_Action(string key, Action<int> a)
        {
            get_value_Action(key, s => a( s.toInt()));
        }

        public void get_value_Action(string key, Action<double> a)
        {
            get_value_Action(key, s => a( s.toDouble(false)));
        }

        public void get_value_Action(string key, Action<bool> a)
        {
            get_value_Action(key, s => a( s.toBoolean()));
        }

        /// <summary>
        /// Calls a only for an existing, non-empty value. Every exception is caught and dropped,
        /// including one thrown by a itself, so a may have run only partly.
        /// </summary>
        public void get_value_Action(string key, Action<string> a)
        {
            KeyValuePair<string, string> kvp = this.get_KeyValuePair(key);

            if (kvp.Value != null)
            {
                if (kvp.Value != string.Empty)
                {
                    try
                    {
                        a(kvp.Value);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Builds the key like get_value. When the key is absent it returns default(KeyValuePair),
        /// with a null Key and Value, and get_value_Action relies on that null Value.
        /// </summary>
        public  KeyValuePair<string, string> get_KeyValuePair(string key)
        {
            if (this.base_path != null)
            {
                if (base_path.Length > 0)
                {
                    key = this.base_path + "/" + key;
                }
                
            }
            key = key.Replace("//", "/");
            var entry = new KeyValuePair<string, string>();
            if (this.xml_entries.ContainsKey(key))
            {
                entry = this.xml_entries.First((KeyValuePair<string, string> itm) => itm.Key == key);
            }
            return entry;
        }



        #endregion

        #region Parser

        /// <summary>
        /// Concatenates the stack entries, which already begin with "/", so ["/A", "/B"] gives
        /// "/A/B" and an empty stack gives "".
        /// </summary>
        private string create_current_path(List<string> current_path)
        {
            string s = string.Empty;
            for (int i = 0; i < current_path.Count; i++)
            {
                s += current_path[i];
            }
            return s;
        }



        #endregion

        #region File IO
        /// <summary>
        /// Laedt den Dateiinhalt als string
        /// </summary>
        /// <param name="filename">Voller Dateinamen</param>
        public static string file_to_string(string filename)
        {
            // Returns "" for a null or empty name, a missing file or any failure while reading, so
            // callers get no exception and must check for empty text.
            if(String.IsNullOrEmpty(filename))
            {
                return string.Empty;
            }
            if(!File.Exists(filename))
            {
                return string.Empty;
            }
            try
            {
                // A file accepted by BinaryFppxWriterReader.IsBinaryFppx is read as bytes and
                // turned into text by ReadBinaryFppxToString, using the
                // XmlData.enable_Base64_encryption setting. Any other file is read as text.
                if (BinaryFppxWriterReader.IsBinaryFppx(filename))
                {
                    BinaryFppxWriterReader p = new BinaryFppxWriterReader(XmlData.enable_Base64_encryption);
                    byte[] barray = File.ReadAllBytes(filename);
                    string result = p.ReadBinaryFppxToString(barray);
                    return result;
                }
                else
                {
                    using (StreamReader sr = File.OpenText(filename))
                    {
                        return sr.ReadToEnd();
                    }
                }
            }
            catch
            {
                Console.WriteLine("WARN: xml_parser: Datei existiert nicht!");
                return string.Empty;
            }

        }

        /// <summary>
        /// Speichert einen String als Datei unter den angegebenen Namen ab
        /// </summary>
        /// <param name="xml_string">gefüllter XML-String</param>
        /// <param name="filename">Voller Dateipfad</param>
        public static void string_to_file(string xml_string, string filename)
        {
            // Overwrites the file as UTF-8 with a byte order mark. A whitespace-only name is
            // ignored. A write error (e.g. a read-only or locked file) goes to the caller as its
            // exception, so the save is not taken for done.
            if (string.IsNullOrWhiteSpace(filename))
            {
                return;
            }
            try
            {
                using (StreamWriter sw = new StreamWriter(filename, false, new UTF8Encoding(true)))
                {
                    sw.Write(xml_string);
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Klasse um richtig formatierten XML-Text aufzubauen
    /// </summary>
    public sealed class MyXmlWriter
    {
        /// <summary>
        /// Only the constructor reads this, so it must be set before a writer is created. It then
        /// applies to every writer created afterwards.
        /// </summary>
        public static bool WriteIndent;

        #region  Construction

        /// <summary>
        /// Standard Konstruktor
        /// </summary>
        public MyXmlWriter(string RootNodeName)
        {
            // RootNodeName is kept because add and delete drop path segments with that name; the
            // tree starts at root_node.
            this.RootNodeName = RootNodeName;
            this.root_node = new MyXmlNode(RootNodeName, null);
            this.output_stream = new MemoryStream();
            XmlWriterSettings xws = new XmlWriterSettings();
            // UTF-8 without a byte order mark, so the text decoded by get_xml_string starts
            // directly with the XML declaration.
            xws.Encoding = new UTF8Encoding(false);
            xws.ConformanceLevel = ConformanceLevel.Document;
            xws.Indent = WriteIndent;
            xws.IndentChars = "\t";
            this.xml_writer = XmlWriter.Create(this.output_stream,
                xws);
        }



        #region  Operations
        /// <summary>
        /// loescht einen bestimmten Pfad
        /// </summary>
        /// <param name="path">Pfad</param>
        /// <returns>true wenn erfolgreich</returns>
        public bool delete(string path)
        {
            // Empty parts and every part equal to RootNodeName are dropped. With root
            // "Finanzplaner", "/Finanzplaner/Fall/X0" and "Fall/X0" are therefore the same path.
            List<string> current_path = new List<string>();
            foreach (string cp in path.Split('/'))
            {
                if (cp != string.Empty && cp != this.RootNodeName)
                {
                    current_path.Add(cp);
                }
            }
            MyXmlNode travser = this.root_node;
            foreach (string cp in current_path)
            {
                if (cp == current_path[current_path.Count - 1])
                {
                    if (travser.child_nodes.Count > 0)
                    {
                        //gefunden!
                        travser = this.cpath(travser, cp);
                    }
                    break;
                }
                travser = this.cpath(travser, cp);
                if (travser == null)
                {
                    return false;
                }
            }
            // The node reached keeps its place, and only its children are cleared. A path made
            // only of the root name clears the whole tree. The result is false only when an
            // intermediate segment is missing; a missing last segment still returns true.
            if (travser != null)
            {
                travser.child_nodes.Clear();
            }
            return true;
        }

        /// <summary>
        /// Returns the first direct child with exactly that name, or null; deeper levels are not
        /// searched.
        /// </summary>
        private MyXmlNode cpath(MyXmlNode root, string cp)
        {
            foreach (MyXmlNode traverser in root.child_nodes)
            {
                if (traverser._name == cp)
                {
                    return traverser;
                }
            }
            return null;
        }

        public void SetBasePath(string path)
        {
            this.base_node_path = path;
        }

        /// <summary>
        /// Haengt einen neuen Knoten an die XML an
        /// </summary>
        /// <param name="path">Pfad</param>
        /// <param name="value">Wert des Elements</param>
        public void add(string path, string value)
        {
            // A null or empty value writes nothing, so the element is absent from the output.
            if (value == string.Empty || value == null)
            {
                return;
            }
            // After "//" is collapsed, the path is split into segments without the root name. With
            // RootNodeName "Finanzplaner", "/Finanzplaner/Fall/Name" becomes ["Fall", "Name"].
            path = path.Replace("//", "/");
            List<string> current_path = new List<string>();
            foreach (string cp in path.Split('/'))
            {
                if (cp != string.Empty && cp != this.RootNodeName)
                {
                    current_path.Add(cp);
                }
            }
            // A path that names only the root leaves no element to hold the value, so it throws.
            if (current_path.Count == 0)
            {
                throw new Exception("xml_writer::add: no suitable path detected");
            }
            MyXmlNode node = this.root_node;
            // Each intermediate segment goes to MyXmlNode.add without a value, and the node
            // returned becomes the parent of the next segment. Only the last segment carries the
            // value.
            for (int i = 0; i < current_path.Count - 1; i++)
            {
                node = node.add(new MyXmlNode(current_path[i], null));
            }
            MyXmlNode where = node.add(new MyXmlNode(current_path[current_path.Count - 1], value));
        }

        public void add(string path,
            string element_name, string value)
        {
            // A trailing slash on path does no harm, because add collapses the resulting "//".
            this.add(path + "/" + element_name, value);
        }

        public void add_element(string element_name, string element_value)
        {
            // SetBasePath must be called first; element_name is then placed directly below that
            // path.
            if (this.base_node_path == null)
            {
                throw new Exception("add_element: base_path is null");
            }
            this.add(
                    this.base_node_path,
                    element_name,
                    element_value);
        }

        public void add_element(string element_name, int i)
        {
            this.add_element(element_name, i.ToString());
        }

        public void add_element(string element_name, bool b)
        {

            this.add_element(element_name, b.ToString());
        }

        public void add_element(string element_name, double d)
        {
            // double.ToString uses the current culture, so the decimal separator depends on the
            // machine's settings.
            this.add_element(element_name, d.ToString());
        }

        public void add_betrag(string element_name, double d)
        {

            this.add_element(element_name, d.toEuroString(eStringFormatZero.value, false));
        }

        public void add_prozent(string element_name, double d,
            bool mit_prozentzeichen = true)
        {
            this.add_element(element_name, d.toProzentString(mit_prozentzeichen));
        }

        #endregion

        #region Member

        private MyXmlNode root_node;
        private string base_node_path;


        private XmlWriter xml_writer;
        private MemoryStream output_stream;
        private string RootNodeName;

        /// <summary>
        /// Der geschriebene XML-Text, gesetzt von write()
        /// </summary>
        public string xml_string;

        #endregion
        #endregion
        #region Write
        /// <summary>
        /// Fuehrt die Schreiboperation in den Memory-Stream aus
        /// </summary>
        public void write()
        {
            // Serializes the tree in one pass and closes the XmlWriter. write can therefore run
            // only once per instance, and add calls made afterwards no longer reach xml_string.
            this.xml_writer.WriteStartDocument();
            this.root_node.write(this.xml_writer);
            this.xml_writer.WriteEndDocument();
            this.xml_writer.Flush();
            this.xml_writer.Close();
            this.output_stream.Flush();
            this.xml_string = get_xml_string();
        }

        /// <summary>
        /// Gibt den geschriebenen XML-Text als String zurück
        /// </summary>
        /// <returns>XML-String</returns>
        public string get_xml_string()
        {
            // Decodes all bytes written to the stream so far. Before write, the stream may be
            // empty or incomplete, because the XmlWriter buffers until it is flushed.
            string xml_string =
                    Encoding.UTF8.GetString(output_stream.ToArray(),
                    0, output_stream.ToArray().Length);
            return Encoding.UTF8.GetString(output_stream.ToArray(),
                    0, output_stream.ToArray().Length);
        }
        #endregion

        public void ReadFromXmlReader(MyXmlReader reader)
        {
            // Replays every reader entry as a full path. add skips the "" entries of container
            // elements, and it drops the root segment of each key when that segment equals
            // RootNodeName.
            Dictionary<string,string> xmlEntries = reader.GetXmlEntries();
            foreach (var xmlEntry in xmlEntries)
            {
                add(xmlEntry.Key, xmlEntry.Value);
            }
        }
    }
}
