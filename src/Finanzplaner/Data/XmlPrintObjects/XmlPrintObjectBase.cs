/*
 * Maps the tree of print_args_entry options of a print object to boolean XML elements below
 * "/Optionen/DRUCK/" plus the calculator name, and back. Each option's element name is its
 * description in upper case, with space, comma, &, parentheses and colon replaced by the tokens
 * _1_ to _6_. Groups become nested paths, and leaves hold True or False. Reading creates a fresh T
 * and walks the tree recursively, setting the reader's base_path for each level; writing walks the
 * same tree and sets the writer's base path before each leaf. XmlKapitalkontoPO and
 * XmlHistorischeChartsPO call these base methods first and add their own fields afterwards.
 */
namespace Finanzplaner.Data.XmlPrintObjects
{
    using System;
    using System.Collections.Generic;
    using Finanzplaner.Data;
    using Finanzplaner.PDFGenerator;

    /// <summary>
    /// abstrakte basis klasse für die from-/to-xml-Methoden
    /// </summary>
    /// <typeparam name="T">Typ des Druckobjekts</typeparam>
    public abstract class XmlPrintObjectBase<T>
        : XmlObject
          where T : class, new()
    {
        /// <summary>
        /// das eingebettete Druckobjekt
        /// </summary>
        protected T _inner_object;

        /// <summary>
        /// der Basispfad der Druckoptionen in der XML
        /// </summary>
        protected string BasePath = "/Optionen/DRUCK/";

        /// <summary>
        /// der löschende Replacer von einem Leerzeichen
        /// </summary>
        private string Replace_space = "_1_";

        /// <summary>
        /// der löschende Replacer von einem Komma
        /// </summary>
        private string Replace_comma = "_2_";

        /// <summary>
        /// der löschende Replacer von einem &amp;
        /// </summary>
        private string Replace_and = "_3_";

        /// <summary>
        /// der löschende Replacer von einer öffnenden Klammer
        /// </summary>
        private string Replace_LM = "_4_";

        /// <summary>
        /// der löschende Replacer von einer schließenden Klammer
        /// </summary>
        private string Replace_RM = "_5_";

        /// <summary>
        /// der löschende Replacer von einem Doppelpunkt
        /// </summary>
        private string Replace_double_colon = "_6_";

        /// <summary>
        /// NameRechner must not be null or empty. It completes BasePath, so "KAPITALKONTO" gives
        /// "/Optionen/DRUCK/KAPITALKONTO" without a trailing slash.
        /// </summary>
        protected XmlPrintObjectBase(string NameRechner)
        {
            if (NameRechner == null || NameRechner == string.Empty)
            {
                throw new Exception("XmlPrintObjectBase: NameRechner muss von " +
                                    "abgeleiteter Klasse sinnvoll gesetzt werden!");
            }

            // The object starts with the defaults of a new T, the same state that
            // UpdateFromXmlParser resets to before it reads.
            _inner_object =
                    Activator.CreateInstance(typeof(T)) as T;
            BasePath = BasePath + NameRechner;
        }

        public override object GetInnerObjectType()
        {
            return typeof(T);
        }

        public override void SetInnerObject(object obj)
        {
            // An object of another type becomes null through the as cast, and reading or writing
            // then throws NullReferenceException.
            _inner_object = obj as T;
        }

        public override object GetInnerObject()
        {
            return _inner_object;
        }

        public override void UpdateFromXmlParser(MyXmlReader r, bool setAllTrueIfEmpty)
        {
            // Starting from a fresh T means options missing from the XML take the new object's
            // defaults instead of the previous values.
            _inner_object =
                    Activator.CreateInstance(typeof(T)) as T;
            this.ReadPrintArgsEntries(r, setAllTrueIfEmpty);
        }

        public override void WriteToXmlWriter(MyXmlWriter w)
        {
            WritePrintArgsEntries(w);
        }

        protected void ReadPrintArgsEntries(MyXmlReader reader, bool setAllTrueIfEmpty)
        {
            // T must be a print_object. Otherwise the as cast gives null and the next line throws
            // NullReferenceException.
            var our_inner_object = _inner_object as print_object;
            var NoOneSet = this.ProcessPrintArgList(our_inner_object.PrintArgsList, BasePath, reader);
            // check_all_if_all_empty runs after every entry has been read, so it sees the final
            // selection.
            if (setAllTrueIfEmpty)
            {
                our_inner_object.check_all_if_all_empty();
            }
        }

        /// <summary>
        /// A group (args not null) is read from a sub-path named after its escaped description, and
        /// its selected is true when any child is true. Returns true when at least one entry is true.
        /// </summary>
        private bool ProcessPrintArgList(List<print_args_entry> PrintArgsList, string BasePath, MyXmlReader reader)
        {
            bool AtLeastOne = false;
            foreach (print_args_entry e in PrintArgsList)
            {
                // Reset for every entry because the recursive call for a group leaves base_path at
                // the group's path. Without the reset, the next sibling would be looked up inside
                // that group.
                reader.base_path = BasePath;
                // Example: "Kosten: Gesamt" becomes "KOSTEN_6__1_GESAMT". Writing uses the same
                // escaping, so both sides agree on element names.
                string tmp_check_key =
                        e.description.Replace(" ", Replace_space).ToUpper();
                tmp_check_key = tmp_check_key.Replace(",", Replace_comma).ToUpper();
                tmp_check_key = tmp_check_key.Replace("&", Replace_and).ToUpper();
                tmp_check_key = tmp_check_key.Replace("(", Replace_LM).ToUpper();
                tmp_check_key = tmp_check_key.Replace(")", Replace_RM).ToUpper();
                tmp_check_key = tmp_check_key.Replace(":", Replace_double_colon).ToUpper();
                try
                {
                    if (e.args != null)
                    {
                        string new_base_path = BasePath
                                               + "/" + tmp_check_key;
                        e.selected = this.ProcessPrintArgList(e.args, new_base_path, reader);
                    }
                    else
                    {
                        e.selected = reader.get_value(tmp_check_key).toBoolean();
                    }
                }
                catch //wir ignorieren alles
                {
                }
                // An entry whose read threw keeps the selected of the freshly created object.
                if (e.selected)
                {
                    AtLeastOne = true;
                }
            }
            return AtLeastOne;
        }

        protected void WritePrintArgsEntries(MyXmlWriter writer)
        {
            // Writing has the same requirement as reading: T must be a print_object.
            var our_inner_object = _inner_object as print_object;
            this.ProcessPrintArgList(our_inner_object.PrintArgsList, BasePath, writer);
        }

        /// <summary>
        /// Groups write no element of their own. Only leaves are stored, as "True" or "False", and
        /// a group's selected is rebuilt from them when reading.
        /// </summary>
        private void ProcessPrintArgList(List<print_args_entry> PrintArgsList, string BasePath, MyXmlWriter writer)
        {
            foreach (print_args_entry e in PrintArgsList)
            {
                if (e.args != null)
                {
                    // A description may not already contain a replacement token, since "A_1_B" and
                    // "A B" would both map to the element "A_1_B" and could not be told apart when
                    // reading. The exception comes before this entry writes anything, but entries
                    // earlier in the list are already in the writer.
                    if (e.description.Contains(Replace_space))
                    {
                        throw new Exception("das Zeichen \"" + Replace_space + "\" ist in der Beschreibung von Druckoptionen " + "nicht erlaubt!");
                    }
                    else if (e.description.Contains(Replace_comma))
                    {
                        throw new Exception("das Zeichen \"" + Replace_comma + "\" ist in der Beschreibung von Druckoptionen " + "nicht erlaubt!");
                    }
                    else if (e.description.Contains(Replace_and))
                    {
                        throw new Exception("das Zeichen \"" + Replace_and + "\" ist in der Beschreibung von Druckoptionen " + "nicht erlaubt!");
                    }
                    else if (e.description.Contains(Replace_LM))
                    {
                        throw new Exception("das Zeichen \"" + Replace_LM + "\" ist in der Beschreibung von Druckoptionen " + "nicht erlaubt!");
                    }
                    else if (e.description.Contains(Replace_RM))
                    {
                        throw new Exception("das Zeichen \"" + Replace_RM + "\" ist in der Beschreibung von Druckoptionen " + "nicht erlaubt!");
                    }
                    else if (e.description.Contains(Replace_double_colon))
                    {
                        throw new Exception("das Zeichen \"" + Replace_double_colon + "\" ist in der Beschreibung von Druckoptionen " + "nicht erlaubt!");
                    }

                    var tmp_check_key =
                            e.description.Replace(" ", Replace_space).ToUpper();
                    tmp_check_key = tmp_check_key.Replace(",", Replace_comma).ToUpper();
                    tmp_check_key = tmp_check_key.Replace("&", Replace_and).ToUpper();
                    tmp_check_key = tmp_check_key.Replace("(", Replace_LM).ToUpper();
                    tmp_check_key = tmp_check_key.Replace(")", Replace_RM).ToUpper();
                    tmp_check_key = tmp_check_key.Replace(":", Replace_double_colon).ToUpper();

                    string new_base_path = BasePath
                                           + "/" + tmp_check_key;
                    // Groups only extend the path, so their children are written one level deeper.
                    this.ProcessPrintArgList(e.args, new_base_path, writer);
                }
                else
                {
                    if (e.description.Contains(Replace_space))
                    {
                        throw new Exception("das Zeichen \"" + Replace_space + "\" ist in der Beschreibung von Druckoptionen " + "nicht erlaubt!");
                    }
                    else if (e.description.Contains(Replace_comma))
                    {
                        throw new Exception("das Zeichen \"" + Replace_comma + "\" ist in der Beschreibung von Druckoptionen " + "nicht erlaubt!");
                    }
                    else if (e.description.Contains(Replace_and))
                    {
                        throw new Exception("das Zeichen \"" + Replace_and + "\" ist in der Beschreibung von Druckoptionen " + "nicht erlaubt!");
                    }
                    else if (e.description.Contains(Replace_LM))
                    {
                        throw new Exception("das Zeichen \"" + Replace_LM + "\" ist in der Beschreibung von Druckoptionen " + "nicht erlaubt!");
                    }
                    else if (e.description.Contains(Replace_RM))
                    {
                        throw new Exception("das Zeichen \"" + Replace_RM + "\" ist in der Beschreibung von Druckoptionen " + "nicht erlaubt!");
                    }
                    else if (e.description.Contains(Replace_double_colon))
                    {
                        throw new Exception("das Zeichen \"" + Replace_double_colon + "\" ist in der Beschreibung von Druckoptionen " + "nicht erlaubt!");
                    }

                    var PathExtension =
                            e.description.Replace(" ", Replace_space).ToUpper();
                    PathExtension = PathExtension.Replace(",", Replace_comma).ToUpper();
                    PathExtension = PathExtension.Replace("&", Replace_and).ToUpper();
                    PathExtension = PathExtension.Replace("(", Replace_LM).ToUpper();
                    PathExtension = PathExtension.Replace(")", Replace_RM).ToUpper();
                    PathExtension = PathExtension.Replace(":", Replace_double_colon).ToUpper();
                    // Set for every leaf because a preceding group's recursion leaves the writer
                    // at that group's path. A leaf "ZINSEN" at the top level, for example, lands
                    // at "/Optionen/DRUCK/KAPITALKONTO/ZINSEN".
                    writer.SetBasePath(BasePath);
                    writer.add_element(PathExtension, e.selected);
                }
            }
        }
    }
}
