using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Finanzplaner.Rechner.Data.Drucken.PrintObjects;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Base of the print objects: the tree of sections the user may check before printing, and
    /// the default file name of the printout. The reports ask is_option_set for each section.
    /// </summary>
    public partial class print_object
    {
        public const string _print_deckblatt_str = "Deckblatt";
        public const string _print_inhaltsverzeichnis_str = "Inhaltsverzeichnis";

        protected List<print_args_entry> _print_args_list = new List<print_args_entry>();

        public string DefaultFilename { get; set; } = "";

        /// <summary>File name chosen for this printout; null until set (the reports then take DefaultFilename).</summary>
        public string Filename;

        public List<print_args_entry> PrintArgsList
        {
            get { return _print_args_list; }
            set { _print_args_list = value; }
        }

        /// <summary>Cover page and table of contents entries (checked), as far as asked for.</summary>
        protected IEnumerable<print_args_entry> InitDeckblattInhaltsverzeichnis(bool bDeckblatt = true, bool bInhaltsverzeichnis = true)
        {
            List<print_args_entry> list = new List<print_args_entry>();
            if (bDeckblatt)
                list.Add(new print_args_entry(_print_deckblatt_str, true));
            if (bInhaltsverzeichnis)
                list.Add(new print_args_entry(_print_inhaltsverzeichnis_str, true));
            return list;
        }

        /// <summary>
        /// The entries of a PrintStrings class: its static string fields in declaration order,
        /// with [Print]: IsHidden keeps an entry out of sight (Show false), IsChecked gives the
        /// default, MinVersion the version, IsRootLabel marks the title of a group class, and
        /// HasSubnodes a field whose class is a nested group (its root label becomes the group's
        /// entry).
        /// </summary>
        protected IEnumerable<print_args_entry> FillPrintList(Type printStrings)
        {
            return FillPrintList(printStrings, out _);
        }

        private static List<print_args_entry> FillPrintList(Type printStrings, out print_args_entry rootLabel)
        {
            rootLabel = null;
            List<print_args_entry> list = new List<print_args_entry>();
            IEnumerable<FieldInfo> fields = printStrings
                .GetFields(BindingFlags.Public | BindingFlags.Static)
                .OrderBy(f => f.MetadataToken);
            foreach (FieldInfo field in fields)
            {
                PrintAttribute attribute = field.GetCustomAttribute<PrintAttribute>() ?? new PrintAttribute();
                if (attribute.HasSubnodes)
                {
                    List<print_args_entry> children = FillPrintList(field.FieldType, out print_args_entry label);
                    string title = label != null ? label.description : field.Name;
                    list.Add(new print_args_entry(title, attribute.IsChecked, attribute.MinVersion, children) { Show = !attribute.IsHidden });
                }
                else if (field.FieldType == typeof(string))
                {
                    print_args_entry entry = new print_args_entry((string)field.GetValue(null), attribute.IsChecked, attribute.MinVersion)
                    {
                        Show = !attribute.IsHidden
                    };
                    if (attribute.IsRootLabel)
                        rootLabel = entry;
                    else
                        list.Add(entry);
                }
            }
            return list;
        }

        /// <summary>True if the section with this title (searched through all groups) is checked.</summary>
        public bool is_option_set(string description)
        {
            return is_option_set(_print_args_list, description);
        }

        private static bool is_option_set(List<print_args_entry> list, string description)
        {
            foreach (print_args_entry e in list)
            {
                if (e.description == description && e.selected)
                    return true;
                if (e.args != null && is_option_set(e.args, description))
                    return true;
            }
            return false;
        }

        /// <summary>A loaded selection with nothing checked would print nothing: then all is checked.</summary>
        public void check_all_if_all_empty()
        {
            if (!any_checked(_print_args_list))
                check_rec(_print_args_list, true);
        }

        public static void uncheck_rec(List<print_args_entry> list)
        {
            check_rec(list, false);
        }

        private static void check_rec(List<print_args_entry> list, bool selected)
        {
            if (list == null)
                return;
            foreach (print_args_entry e in list)
            {
                e.selected = selected;
                check_rec(e.args, selected);
            }
        }

        private static bool any_checked(List<print_args_entry> list)
        {
            return list != null && list.Any(e => e.selected || any_checked(e.args));
        }
    }
}
