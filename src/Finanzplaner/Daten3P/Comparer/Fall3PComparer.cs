/*
 * Compares two Fall3P object graphs property by property through reflection and builds a RecEntry
 * tree that holds, for each property path, the value from each side. Compare runs
 * CollectProperties four times over one shared key stack. The Source pass records every path. The
 * Target pass pairs values by path and, when KeepIdentical is false, drops pairs that are equal. A
 * pruning pass over each object then sets to null every property whose path no longer has an
 * entry, so Source and Target are modified in place. Finally the flat, slash-keyed list of entries
 * is folded into the tree rooted at RootEntry.
 */
using Finanzplaner.Daten3P.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Reflection;

namespace Finanzplaner.Daten3P.Comparer
{
    /// <summary>
    /// Source and Target must be assigned before Compare is called, because every pass reflects
    /// over them directly.
    /// </summary>
    public class Fall3PComparer
    {
        /// <summary>
        /// Holds one entry per slash-separated property path. The Source pass fills it, the Target
        /// pass completes or extends it, and the pruning passes and the tree build read it. It is
        /// private and none of these methods clears it, so a second Compare on the same instance
        /// adds to the earlier entries.
        /// </summary>
        List<KeyValueEntry> _Differences = new List<KeyValueEntry>();

        /// <summary>
        /// Tree form of _Differences, replaced with a new root during each Compare; every child
        /// node is keyed by one path segment.
        /// </summary>
        public RecEntry RootEntry;

        /// <summary>
        /// The leaf values of this object are stored as TargetValue in the entries, and the pruning
        /// pass may set its properties to null.
        /// </summary>
        public Fall3P Source;
        /// <summary>
        /// The leaf values of this object are stored as SourceValue in the entries, and like Source
        /// it is pruned in place.
        /// </summary>
        public Fall3P Target;
        /// <summary>
        /// While false, WriteLine prints nothing; Indent does not consult this flag.
        /// </summary>
        bool _WriteConsole = false;
        /// <summary>
        /// When false, the Target pass removes a leaf entry whose two values have the same ToString
        /// text, and the pruning passes then null that property; when true, every path seen on
        /// either side keeps its entry.
        /// </summary>
        public bool KeepIdentical = true;

        public Fall3PComparer()
        {
        }

        public void Test()
        {
        }



        /// <summary>
        /// Turns any object into nested ExpandoObject members by serialising it to JSON with
        /// Newtonsoft and reading the text back as an ExpandoObject.
        /// </summary>
        public object ToDynamic(object obj)
        {
            string json = JsonConvert.SerializeObject(obj);
            return JsonConvert.DeserializeObject(json, typeof(ExpandoObject));
        }


        /// <summary>
        /// Pass order matters: the Target pass looks up entries that the Source pass created, and
        /// the pruning passes depend on the removals the Target pass made.
        /// </summary>
        public void Compare()
        {
            // One stack serves all four passes; it is empty at the start of each pass only because
            // CollectProperties pops every segment it pushes.
            System.Collections.Generic.Stack<string> keyString = new System.Collections.Generic.Stack<string>();

            bool isequal_1 = CollectProperties(Source, 0, eComparisionIterationType.Source, keyString);
            bool isequal_2 = CollectProperties(Target, 0, eComparisionIterationType.Target, keyString);
            // Pruning passes: on the live Source and Target objects, any property whose path has
            // no entry left is set to null.
            bool isequal_s = CollectProperties(Source, 0, eComparisionIterationType.DeleteNonDifferent, keyString);
            bool isequal_t = CollectProperties(Target, 0, eComparisionIterationType.DeleteNonDifferent, keyString);

            RootEntry = new RecEntry();

            foreach (KeyValueEntry item_diff in _Differences)
            {
                RecEntry re = RootEntry;

                // Example: the key /Liste/17/Name splits into Liste, 17 and Name;
                // RemoveEmptyEntries drops the empty segment in front of the leading slash.
                string[] keys = item_diff.Key.Split(new char[]{ '/'}, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < keys.Length; i++)
                {
                    // A node created by an earlier entry is reused, not replaced; the Source pass
                    // adds List and Object entries before their children, so such parents usually
                    // already exist.
                    if (re.Entries.ContainsKey(keys[i]))
                    {
                        re = re.Entries[keys[i]];
                        continue;
                    }
                    else
                    {
                        RecEntry _newrecentry = new RecEntry();
                        // A node missing in the middle of a path, as for a subtree found only in
                        // Target, is created as an Object node and labelled with the display name
                        // of the entry that caused it.
                        if (i != keys.Length - 1)
                        {
                            // interne Knoten
                            _newrecentry.ValueType = eValueType.Object;
                            _newrecentry.Label = item_diff.UserInterfaceName;

                        }
                        else
                        {
                            // Knotten
                            if (item_diff.TargetDateTimeNull)
                            {
                                // Date values are written in the round-trip "o" format. A null
                                // reference, blank text or the string "null" that
                                // CollectProperties substitutes for a missing value leaves that
                                // side unset.
                                if (item_diff.TargetValue != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(item_diff.TargetValue.ToString()))
                                    {
                                        if (item_diff.TargetValue.ToString() != "null")
                                        {
                                            // The cast relies on the recorded value being a boxed
                                            // DateTime, which is what a Nullable<DateTime>
                                            // property yields when it holds a value.
                                            System.DateTime d = (System.DateTime)item_diff.TargetValue;
                                            _newrecentry.TargetValue = d.ToString("o");
                                        }
                                    }
                                }
                                if (item_diff.SourceValue != null)
                                {
                                    if (!string.IsNullOrWhiteSpace(item_diff.SourceValue.ToString()))
                                    {
                                        if (item_diff.SourceValue.ToString() != "null")
                                        {
                                            System.DateTime d = (System.DateTime)item_diff.SourceValue;
                                            _newrecentry.SourceValue = d.ToString("o");
                                        }
                                    }
                                }
                                // UpdateValue starts as the value taken from the Source object,
                                // which the entries carry as TargetValue.
                                _newrecentry.UpdateValue = _newrecentry.TargetValue;
                            }
                            else
                            {
                                // Non-date values are kept as their ToString text, so enum values
                                // that CollectProperties already mapped to item text stay as that
                                // text.
                                _newrecentry.TargetValue = item_diff.TargetValue?.ToString();
                                _newrecentry.SourceValue = item_diff.SourceValue?.ToString();
                                _newrecentry.UpdateValue = _newrecentry.TargetValue;
                            }
                            _newrecentry.IsDate = item_diff.TargetDateTimeNull;
                            // List and Object marker entries also end here when their own path is
                            // new, so ValueType is List or Object for those nodes.
                            _newrecentry.ValueType = item_diff.UserInterfaceType;
                            _newrecentry.EnumValues = item_diff.EnumValues;
                            _newrecentry.UseForComparisonMIRINIA = item_diff.UseForComparisonMIRINIA;
                            _newrecentry.Label = item_diff.UserInterfaceName;
                        }
                        // The new node becomes the current one, so the next segment of the same
                        // key is added beneath it.
                        re.Entries.Add(keys[i], _newrecentry);
                        re = _newrecentry;
                    }
                }
            }

            bool isdif = this.RootEntry.UpdateIsDifferent();

            this.WriteLine();
            this.WriteLine("----- Unterschiede -----");
            this.WriteLine();

            // Debug listing of every remaining entry as path, then the Source-side value, then the
            // Target-side value; it appears only when _WriteConsole is true.
            foreach (KeyValueEntry item_diff in _Differences)
            {
                this.WriteLine(string.Format("{0}\t{1} != {2}", item_diff.Key, item_diff.TargetValue, item_diff.SourceValue));
            }

        }


        /// <summary>
        /// Writes to the console only when _WriteConsole is set, so all diagnostic output in this
        /// class can be switched off in one place.
        /// </summary>
        private void WriteLine(string s = "")
        {
            if (!_WriteConsole)
            {
                return;
            }
            Console.WriteLine(s);
        }

        /// <summary>
        /// Writes one tab per indentation level; a count of zero writes nothing.
        /// </summary>
        private void Indent(int einrueckung)
        {
            while (einrueckung-- != 0)
            {
                Console.Write("\t");
            }
        }



        /// <summary>
        /// Walks the public properties of objekt depth first and pushes each name on keyString, so
        /// KeyPath yields the property's full path; compareIterationType decides whether entries
        /// are recorded, paired or pruned. needToDelete is only set in a DeleteNonDifferent pass,
        /// where the method returns true when at least one leaf below objekt still has an entry; in
        /// the other passes it returns false.
        /// </summary>
        private bool CollectProperties(object objekt, int einrueckung, eComparisionIterationType compareIterationType, System.Collections.Generic.Stack<string> keyString)
        {
            // Realisiert eine rekursive Durchquerugn des Graphs (Baums)
            // Wird beim ersten Aufruf (von Compare()) zunächst für das Source-3P Objekt verwendet um rekursiv alle Properties im Source-3P Baum
            // einzusammeln. Im zweiten Aufruf (von Compare()) wird das Target-3P Objekt verwendet um alls properties im Target-3P Baum einzusammeln.
            // Beim Einsammeln paddarauf achten, ob Werte im Source-Baum und im Target-Baum vorhanden sind und ob sich diese unterscheiden


            // Prüfe wieviel Properties das Objekt hat.
            // Für jede Property: Prüfe ob sie mehr properties hat (also ein Object ist)
            // wenn ja: Gehe Rekursiv in dieses Child-Object.
            // wenn nein: Sammel diese Property ein.

            KeyPath keyPath = new KeyPath();
            // The KeyPath wraps the caller's stack, so segments pushed here extend the parent's
            // path instead of starting a new one.
            keyPath.keyString = keyString;
            bool needToDelete = false;
            // Reads all public properties of the runtime type, including inherited ones, so
            // derived classes contribute their extra properties.
            PropertyInfo[] propertyInfos = objekt.GetType().GetProperties();
            foreach (PropertyInfo prop in propertyInfos)
            {
                System.Type type_attr = typeof(Fall3PPropAttribute);
                object[] attributes = prop.GetCustomAttributes(type_attr, true);
                Fall3PPropAttribute[] attrs = (Fall3PPropAttribute[])attributes;
                // True if any Fall3PProp attribute sets UseForComparison; this is passed to the
                // leaf as UseForComparisonMIRINIA.
                bool has_attribute = attrs.Any(vi => vi.UseForComparison == true);

                PropertyEntry prop_entry;  // hack for value type copy to ref lambda expression
                // Assigning its only field makes the struct local definitely assigned, so it can
                // later be passed by ref to GetDisplayName.
                prop_entry.Value = prop.Name;

                string key_display_gui = prop.Name;
                // This label is used for List and Object marker entries; leaf entries get theirs
                // from key_alt further down.
                Fall3PPropAttribute attr_display_gui = attrs.FirstOrDefault(vi => string.IsNullOrEmpty(vi.NameGUI) == false);
                if (attr_display_gui != null)
                {
                    if (!string.IsNullOrEmpty(attr_display_gui.NameGUI))
                    {
                        key_display_gui = attr_display_gui.NameGUI;
                    }
                }


                // The segment stays on the stack for all nested work on this property and is
                // popped at the end of the loop body.
                keyPath.keyString.Push(prop_entry.Value);
                object value = prop.GetValue(objekt, null);

                System.Type typ = null;
                if (value != null)
                {
                    typ = value.GetType();
                }

                // A null value becomes the text "null" so that later ToString comparisons treat it
                // as an ordinary value. typ stays null, so a null list or object property falls
                // through to the leaf branch.
                if (value == null)
                {
                    value = "null";
                }

                // The check uses the runtime type, not the declared type. A nullable value boxes
                // to its underlying type, is not generic and is handled as a leaf, while a List<T>
                // value enters here.
                if (typ != null && typ.IsGenericType)
                {
                    // Only the Source pass records a List marker entry; the Target pass adds none
                    // for lists.
                    if (compareIterationType == eComparisionIterationType.Source)
                    {
                        _Differences.Add(new KeyValueEntry() { Key = keyPath.GetKey(), UserInterfaceType = eValueType.List, UserInterfaceName = key_display_gui });
                    }

                    Indent(einrueckung);
                    WriteLine(prop_entry.Value + " (Liste) -->");

                    // Count and the Item indexer are read through reflection, so the list's
                    // runtime type must expose both.
                    PropertyInfo countProp = typ.GetProperty("Count");
                    // Detected from the declared type name, so a list whose element type is an
                    // enum from the Enums namespace is walked as values rather than as objects.
                    bool is_enum_list = prop.PropertyType.ToString().Contains(".Enums.e");
                    int count = Convert.ToInt32(countProp.GetValue(value, null));
                    einrueckung++; // einrücken
                    bool listItemKept = false;
                    // An empty list runs no iterations, so in a pruning pass it is neither nulled
                    // nor counted as kept.
                    for (int i = 0; i < count; i++)
                    {
                        if (is_enum_list)
                        {
                            PropertyInfo getItemMethod = typ.GetProperty("Item");
                            object[] args = new object[] { i };
                            object enumitemobj = getItemMethod.GetValue(value, args);
                            // Enum list elements are keyed by index only. The Target pass fills in
                            // the Source entry of the same index, or adds its own when there is none.
                            keyPath.keyString.Push(i.ToString());

                            // The raw enum value is stored, and the offered item list is that of
                            // ePerson3P regardless of the list's element type.
                            if (compareIterationType == eComparisionIterationType.Source)
                            {
                                _Differences.Add(new KeyValueEntry()
                                {
                                    Key = keyPath.GetKey(),
                                    TargetValue = enumitemobj,
                                    UserInterfaceType = eValueType.Enumeration,
                                    EnumValues = EnumConverter3PBase<ePerson3P>.EnumItemsAll(),
                                    UserInterfaceName = key_display_gui
                                }
                                );
                            }
                            else if (compareIterationType == eComparisionIterationType.Target)
                            {
                                // Pairing is by index, so two enum lists are compared position by
                                // position.
                                KeyValueEntry enum_kvp = _Differences.FirstOrDefault(vi => vi.Key == keyPath.GetKey());
                                if (enum_kvp != null)
                                {
                                    enum_kvp.SourceValue = enumitemobj;
                                }
                                else
                                _Differences.Add(new KeyValueEntry()
                                {
                                    Key = keyPath.GetKey(),
                                    SourceValue = enumitemobj,
                                    UserInterfaceType = eValueType.Enumeration,
                                    EnumValues = EnumConverter3PBase<ePerson3P>.EnumItemsAll(),
                                    UserInterfaceName = key_display_gui
                                }
                                );
                            }

                            // Removes the index segment so the next element gets a fresh key under
                            // the same list path.
                            string k = keyPath.keyString.Pop();
                        }
                        else
                        {
                            PropertyInfo getItemMethod = typ.GetProperty("Item");
                            object[] args = new object[] { i };
                            object obj_in_liste = getItemMethod.GetValue(value, args);

                            string key_fp24id = null;
                            // An element that has a non-null FP24ID is keyed by it rather than by
                            // its position. Elements with the same ID in Source and Target
                            // therefore pair up even when the lists are ordered differently.
                            PropertyInfo fp24id = obj_in_liste.GetType().GetProperty("FP24ID");
                            if (fp24id != null)
                            {
                                object foo = fp24id.GetValue(obj_in_liste, null);
                                if (foo != null)
                                {
                                    key_fp24id = foo.ToString();
                                }
                            }

                            // Example: an element with FP24ID 17 in a list property Liste gets the
                            // key /Liste/17; an element without one at position 2 gets /Liste/2.
                            keyPath.keyString.Push(key_fp24id == null ? i.ToString() : key_fp24id);
                            // Recursion is in the same mode and on the same stack, so every entry
                            // nested in the element carries the element segment in its path.
                            bool die = CollectProperties(obj_in_liste, einrueckung, compareIterationType, keyPath.keyString);
                            if (compareIterationType == eComparisionIterationType.DeleteNonDifferent)
                            {
                                // One kept element keeps the whole list, and the list property is
                                // nulled only at the last element when none was kept. For example,
                                // elements returning false, true, false set listItemKept at the
                                // second, so nothing is nulled. Elements themselves stay in the
                                // list; only their unmatched properties were nulled by the
                                // recursive call.
                                if (die)
                                {
                                    needToDelete = true;
                                    listItemKept = true;
                                }
                                if (!die && i == count - 1 && !listItemKept)
                                {
                                    prop.SetValue(objekt, null, null);
                                }

                            }

                            string k = keyPath.keyString.Pop();
                        }
                    }
                    // Restores the indentation level that was raised for the list's elements.
                    einrueckung--;
                }
                else if (value.ToString().Contains("Daten3P"))
                {
                    // Reached for values whose ToString contains "Daten3P", which, for classes
                    // that do not override ToString, is their full type name; only the Source pass
                    // records an Object marker entry.
                    if (compareIterationType == eComparisionIterationType.Source)
                    {
                        _Differences.Add(new KeyValueEntry() { Key = keyPath.GetKey(), UserInterfaceType = eValueType.Object, UserInterfaceName = key_display_gui });
                    }

                    Indent(einrueckung);
                    WriteLine(prop_entry.Value + " (Object) -->");
                    einrueckung++;
                    // Indentation is raised only for the nested call and restored right after it.
                    bool die = CollectProperties(value, einrueckung, compareIterationType, keyPath.keyString);
                    einrueckung--;
                    if (compareIterationType == eComparisionIterationType.DeleteNonDifferent)
                    {
                        // If nothing beneath the child object kept an entry, the whole child is
                        // set to null on its parent; otherwise the parent is marked as kept.
                        if (die)
                        {
                            needToDelete = true;
                        }
                        if (!die)
                        {
                            prop.SetValue(objekt, null, null);
                        }
                    }
                }
                else // terminal - obj
                {
                    // Leaf branch: the user interface type starts from the attribute's
                    // DatenTypErfassungsstecke and the label from its NameGUI, with the last
                    // attribute winning when there are several.
                    string key_alt = "";
                    eValueType key_usrif_type = eValueType.undefined;

                    Fall3PPropAttribute[] attrs1 = (Fall3PPropAttribute[])prop.GetCustomAttributes(typeof(Fall3PPropAttribute), true);
                    foreach (var attr in attrs1)
                    {
                        key_usrif_type = attr.DatenTypErfassungsstecke;

                        if (!string.IsNullOrEmpty(attr.Kommentar))
                        {
                            string key_comment = attr.Kommentar;
                        }
                        if (!string.IsNullOrEmpty(attr.PfadGUI))
                        {
                            string key_path_gui = attr.PfadGUI;
                        }
                        if (!string.IsNullOrEmpty(attr.DatenTyp))
                        {
                            string key_type = attr.DatenTyp;
                        }
                        if (!string.IsNullOrEmpty(attr.NameGUI))
                        {
                            key_alt = attr.NameGUI;
                        }
                        if (!string.IsNullOrEmpty(attr.MinValue))
                        {
                            string key_min_value = attr.MinValue;
                        }
                        if (!string.IsNullOrEmpty(attr.MaxValue))
                        {
                            string key_max_value = attr.MaxValue;
                        }
                    }




                    // Types are recognised from the declared type's name. int? prints as
                    // System.Nullable`1[System.Int32], which matches is_int, while a plain int
                    // prints as System.Int32 without brackets and does not.
                    bool is_string = prop.PropertyType.ToString().Contains("System.String");
                    bool is_date = prop.PropertyType.ToString().Contains("[System.DateTime]");
                    bool is_bool = prop.PropertyType.ToString().Contains("[System.Boolean]");
                    bool is_double = prop.PropertyType.ToString().Contains("[System.Double]");
                    bool is_int = prop.PropertyType.ToString().Contains("[System.Int32]") ||
                                    prop.PropertyType.ToString().Contains("[System.Int64]");
                    bool is_enum = prop.PropertyType.ToString().Contains(".Enums.e");

                    List<string> eItems = null;

                    // Date, enum and bool always override the attribute's type, while double, int
                    // and string apply only when no attribute supplied one.
                    if (is_date)
                    {
                        key_usrif_type = eValueType.Date;
                    }
                    else if (is_enum)
                    {
                        // Example: System.Nullable`1[Finanzplaner.Daten3P.Enums.eMonat3P] becomes
                        // eMonat3P. A name not listed in the switch leaves eItems null.
                        string      ename = prop.PropertyType.ToString();
                                    ename = ename.Replace("System.Nullable`1[Finanzplaner.Daten3P.Enums.", "");
                                    ename = ename.Replace("]", "");
                        switch (ename)
                        {
                            case "eAnrede3P":
                                eItems = EnumConverter3PBase<eAnrede3P>.EnumItemsAll();
                                break;
                            case "eArtFahrzeug3P":
                                eItems = EnumConverter3PBase<eArtFahrzeug3P>.EnumItemsAll();
                                break;
                            case "eArtVermoegenswert3P":
                                eItems = EnumConverter3PBase<eArtVermoegenswert3P>.EnumItemsAll();
                                break;
                            case "eArtTier3P":
                                eItems = EnumConverter3PBase<eArtTier3P>.EnumItemsAll();
                                break;
                            case "eAltersvorsorge3P":
                                eItems = EnumConverter3PBase<eAltersvorsorge3P>.EnumItemsAll();
                                break;
                            case "eBerufsgruppe3P":
                                eItems = EnumConverter3PBase<eBerufsgruppe3P>.EnumItemsAll();
                                break;
                            case "eBundesland3P":
                                eItems = EnumConverter3PBase<eBundesland3P>.EnumItemsAll();
                                break;
                            case "eBeteiligung3P":
                                eItems = EnumConverter3PBase<eBeteiligung3P>.EnumItemsAll();
                                break;
                            case "eDarlehen3P":
                                eItems = EnumConverter3PBase<eDarlehen3P>.EnumItemsAll();
                                break;
                            case "eDarlehenTyp3P":
                                eItems = EnumConverter3PBase<eDarlehenTyp3P>.EnumItemsAll();
                                break;
                            case "eDeckungssummeArt3P":
                                eItems = EnumConverter3PBase<eDeckungssummeArt>.EnumItemsAll();
                                break;
                            case "eEigentumsverhaeltnis3P":
                                eItems = EnumConverter3PBase<eEigentumsverhaeltnis3P>.EnumItemsAll();
                                break;
                            case "eFamilienstand3P":
                                eItems = EnumConverter3PBase<eFamilienstand3P>.EnumItemsAll();
                                break;
                            case "ePflegegrad3P":
                                eItems = EnumConverter3PBase<ePflegegrad3P>.EnumItemsAll();
                                break;
                            case "ePerson3P":
                                eItems = EnumConverter3PBase<ePerson3P>.EnumItemsAll();
                                break;
                            case "eFinanzAnalyseRenditeKlasse3P":
                                eItems = EnumConverter3PBase<eFinanzAnalyseRenditeKlasse3P>.EnumItemsAll();
                                break;
                            case "eGeldanlage3P":
                                eItems = EnumConverter3PBase<eGeldanlage3P>.EnumItemsAll();
                                break;
                            case "eGeschlecht3P":
                                eItems = EnumConverter3PBase<eGeschlecht3P>.EnumItemsAll();
                                break;
                            case "eGesetzlicheAltersvorsorge3P":
                                eItems = EnumConverter3PBase<eGesetzlicheAltersvorsorge3P>.EnumItemsAll();
                                break;
                            case "eHaushaltsGroesse3P":
                                eItems = EnumConverter3PBase<eHaushaltsGroesse3P>.EnumItemsAll();
                                break;
                            case "eImmobilie3P":
                                eItems = EnumConverter3PBase<eImmobilie3P>.EnumItemsAll();
                                break;
                            case "eImmobilieObjektart3P":
                                eItems = EnumConverter3PBase<eImmobilieObjektart3P>.EnumItemsAll();
                                break;
                            case "eImmobilieOeltank3P":
                                eItems = EnumConverter3PBase<eImmobilieOeltank3P>.EnumItemsAll();
                                break;
                            case "eKaskoversicherung3P":
                                eItems = EnumConverter3PBase<eKaskoversicherung3P>.EnumItemsAll();
                                break;
                            case "eKinderfreibetragGesamt3P":
                                eItems = EnumConverter3PBase<eKinderfreibetragGesamt3P>.EnumItemsAll();
                                break;
                            case "eKrankenversicherung3P":
                                eItems = EnumConverter3PBase<eKrankenversicherung3P>.EnumItemsAll();
                                break;
                            case "eKVStationaerZusatz3P":
                                eItems = EnumConverter3PBase<eKVStationaerZusatz3P>.EnumItemsAll();
                                break;
                            case "eMonat3P":
                                eItems = EnumConverter3PBase<eMonat3P>.EnumItemsAll();
                                break;
                            case "ePersonenversicherung3P":
                                eItems = EnumConverter3PBase<ePersonenversicherung3P>.EnumItemsAll();
                                break;
                            case "eSachversicherung3P":
                                eItems = EnumConverter3PBase<eSachversicherung3P>.EnumItemsAll();
                                break;
                            case "eSteuerklasse3P":
                                eItems = EnumConverter3PBase<eSteuerklasse3P>.EnumItemsAll();
                                break;
                            case "eUnfallProgression3P":
                                eItems = EnumConverter3PBase<eUnfallProgression3P>.EnumItemsAll();
                                break;
                            case "eVermoegenswert3P":
                                eItems = EnumConverter3PBase<eVermoegenswert3P>.EnumItemsAll();
                                break;
                            case "eWertangabe3P":
                                eItems = EnumConverter3PBase<eWertangabe3P>.EnumItemsAll();
                                break;
                            case "eZahlweise3P":
                                eItems = EnumConverter3PBase<eZahlweise3P>.EnumItemsAll();
                                break;
                        }

                        key_usrif_type = eValueType.Enumeration;
                        // The enum's integer value indexes the item list, so the stored value
                        // becomes that item's text; an underlying value of 2 yields eItems[2]. The
                        // comparison with "null" skips unset values.
                        if (value != null)
                        {
                            if (value.ToString() != "null")
                            {
                                value = eItems[(int)value];
                            }
                        }

                    }

                    else if (is_bool)
                    {
                        key_usrif_type = eValueType.Boolean;

                    }
                    else if (is_double && key_usrif_type == eValueType.undefined)
                    {
                        key_usrif_type = eValueType.EuroMitCent;

                    }
                    else if (is_int && key_usrif_type == eValueType.undefined)
                    {
                        key_usrif_type = eValueType.Integer;
                    }
                    else if (is_string && key_usrif_type == eValueType.undefined)
                    {
                        key_usrif_type = eValueType.Text;
                    }


                    // Diagnostic output of the property name and its full path, printed only when
                    // _WriteConsole is set.
                    Indent(einrueckung);
                    WriteLine(string.Format("{0}\t{1}", prop_entry.Value, value));
                    WriteLine(string.Format("{0}/\t{1}", keyPath.GetKey(), value));

                    // A leaf keeps its value only while its path still has an entry; otherwise it
                    // is set to null on the live object.
                    if (compareIterationType == eComparisionIterationType.DeleteNonDifferent)
                    {
                        if ((_Differences.FirstOrDefault(vi => vi.Key == keyPath.GetKey())) != null)
                        {
                            needToDelete = true;
                        }
                        else
                        {
                            prop.SetValue(objekt, null);
                        }
                    }

                    // The Source pass records every leaf, with the Source object's value placed in
                    // TargetValue.
                    if (compareIterationType == eComparisionIterationType.Source)
                    {
                        _Differences.Add(new KeyValueEntry()
                        {
                            Key = keyPath.GetKey(),
                            TargetValue = value,
                            TargetDateTimeNull = is_date,
                            UserInterfaceType = key_usrif_type,
                            EnumValues = eItems,
                            UseForComparisonMIRINIA = has_attribute,
                            UserInterfaceName = Fall3PComparer.GetDisplayName(key_alt, ref prop_entry),
                        }
                        );
                    }
                    else if (compareIterationType == eComparisionIterationType.Target)
                    {
                        // Pairs this leaf with the Source entry for the same path and stores the
                        // Target object's value as SourceValue.
                        KeyValueEntry kvp = _Differences.FirstOrDefault(vi => vi.Key == keyPath.GetKey());
                        if (kvp != null)
                        {
                            kvp.SourceValue = value;
                            // Both values are compared as text: Source 5.0 and Target 5.0 both
                            // give "5", and two missing values both give "null", so the entry is
                            // removed when KeepIdentical is false.
                            if (
                                    (kvp.TargetValue != null) && (kvp.SourceValue != null)
                                    && this.KeepIdentical == false
                               )
                            {
                                if (kvp.TargetValue.ToString() == kvp.SourceValue.ToString())
                                {
                                    _Differences.Remove(kvp);
                                }
                            }
                        }
                        else
                        {
                            // Path found only in Target: TargetValue stays null, so the tree shows
                            // no Source-side value for it.
                            _Differences.Add(new KeyValueEntry()
                            {
                                Key = keyPath.GetKey(),
                                SourceValue = value,
                                TargetDateTimeNull = is_date,
                                UserInterfaceType = key_usrif_type,
                                EnumValues = eItems,
                                UseForComparisonMIRINIA = has_attribute,
                                UserInterfaceName = Fall3PComparer.GetDisplayName(key_alt, ref prop_entry),
                            }
                            );
                        }
                    }
                }

                // Popping the property's own segment keeps the stack balanced, so sibling
                // properties get correct paths and the next pass starts with an empty stack.
                string popped_key = keyPath.keyString.Pop();
            }

            // Tells the caller whether anything beneath this object must stay, which decides
            // whether the caller nulls the property that holds it.
            return needToDelete;
        }


        /// <summary>
        /// Makes a deep copy by serialising to JSON and back. ObjectCreationHandling.Replace makes
        /// the deserializer replace collections and objects created in constructors instead of
        /// adding to them, so initialised lists are not duplicated.
        /// </summary>
        public T CloneJson<T>(T source)
        {
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                ObjectCreationHandling = ObjectCreationHandling.Replace
            };

            T a2 = JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source), settings);
            return a2;
        }

        /// <summary>
        /// Returns the attribute's NameGUI when it is present and the property name otherwise.
        /// </summary>
        static string GetDisplayName(string alternativeName, ref PropertyEntry entry)
        {
            if (!string.IsNullOrEmpty(alternativeName))
            {
                return alternativeName;
            }
            return entry.Value;
        }

        /// <summary>
        /// Turns the current contents of the shared stack into a path string; it holds no stack of
        /// its own.
        /// </summary>
        private sealed class KeyPath
        {
            public System.Collections.Generic.Stack<string> keyString;

            /// <summary>
            /// A Stack enumerates from the top, so Reverse yields the oldest segment first: pushes
            /// of Liste, 17 and Name give /Liste/17/Name, and an empty stack gives an empty string.
            /// </summary>
            public string GetKey()
            {
                string key = "";
                foreach (string part in keyString.Reverse())
                {
                    key = key + "/" + part;
                }
                return key;
            }
        }

        /// <summary>
        /// Carries a property name in a struct that CollectProperties passes by ref to
        /// GetDisplayName.
        /// </summary>
        private struct PropertyEntry
        {
            public string Value;
        }
    }
}
