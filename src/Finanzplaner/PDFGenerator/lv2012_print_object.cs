/*
 * Builds the print options for the LV-Rechner 2012. It sets a default file name, adds the
 * InitDeckblattInhaltsverzeichnis entries, then adds six section entries, each created with true
 * as the second argument. The list order is the order of the Add calls.
 */
using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Klasse zur Anzeige der Einstellungen zum Drucken des LV-Rechners 2012
    /// </summary>
    public sealed class lv2012_print_object : print_object
    {
        public const string _print_stammdaten_str = "Stammdaten";
        public const string _print_garantiezins_str = "Absenkung Garantiezins";
        public const string _print_endalter_str = "Erhöhung des Endalters";
        public const string _print_unisex_str = "Einführung Unisex-Tarife";
        public const string _print_zusammenfassung = "Zusammenfassung";
        public const string _print_notizen = "Notizen";

        public lv2012_print_object() : base()
        {
            DefaultFilename = "LV-Rechner_2012";
            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, false));	
			
			_print_args_list.Add(new print_args_entry(_print_stammdaten_str, true));
			// The summary comes second, right after Stammdaten and before the three change
			// sections, unlike the order of the constants.
			_print_args_list.Add(new print_args_entry(_print_zusammenfassung, true));			
			_print_args_list.Add(new print_args_entry(_print_garantiezins_str, true));
			_print_args_list.Add(new print_args_entry(_print_endalter_str, true));
			_print_args_list.Add(new print_args_entry(_print_unisex_str, true));
			_print_args_list.Add(new print_args_entry(_print_notizen, true));
		}
    }
}
