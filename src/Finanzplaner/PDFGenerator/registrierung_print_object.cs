/*
 * Builds the print options for the order forms. Three top-level order entries are created with
 * true. They are followed by one license entry created with false, which carries a nested list of
 * three per-product license entries, also created with false. No InitDeckblattInhaltsverzeichnis
 * entries are added here.
 */
using System.Collections.Generic;


namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Klasse zur Anzeige der Einstellungen zum Drucken der Bestellung
    /// </summary>
    public sealed class registrierung_print_object : print_object
    {
        public const string _print_fp_str = "Bestellung FinanzPlaner";
        public const string _print_evtatia_str = "Bestellung Evtatia";
        public const string _print_goc_str = "Bestellung Go-Conference";
        public const string _print_lizenzbedingungen_str = "Lizenzvereinbarungen";
        public const string _print_lizenzbedingungen_FP_str = "Lizenzvereinbarungen FinanzPlaner";
        public const string _print_lizenzbedingungen_GOC_str = "Lizenzvereinbarung GO Conference";
        public const string _print_lizenzbedingungen_EvtaTia_str = "Lizenzvereinbarung Evtatia";

        public registrierung_print_object() : base()
        {
            DefaultFilename = "Bestellung";

            _print_args_list.Add(new print_args_entry(_print_fp_str, true));
            // The Go-Conference order is listed before the Evtatia order, unlike the order of the
            // constants.
            _print_args_list.Add(new print_args_entry(_print_goc_str, true));
            _print_args_list.Add(new print_args_entry(_print_evtatia_str, true));

            // Child list for the license entry; its order FinanzPlaner, GO Conference, Evtatia
            // matches the order entries above.
            List<print_args_entry> t_inhalt = new List<print_args_entry>();
            t_inhalt.Add(new print_args_entry(_print_lizenzbedingungen_FP_str, false));
            t_inhalt.Add(new print_args_entry(_print_lizenzbedingungen_GOC_str, false));
            t_inhalt.Add(new print_args_entry(_print_lizenzbedingungen_EvtaTia_str, false));
            // The nested list is passed as the third argument, so the three product licenses sit
            // under one parent entry rather than in the top-level list.
            _print_args_list.Add(new print_args_entry(_print_lizenzbedingungen_str, false, t_inhalt));
        }

    }

}
