/*
 * Sets the Renditerechner default file name and builds its print list from the
 * InitDeckblattInhaltsverzeichnis entries plus one table entry.
 */
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Anlagestrategie;
using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Klasse zur Anzeige der Einstellungen zum Drucken des Renditerechners
    /// </summary>
    public sealed class renditerechner_print_object : print_object
    {
        public const string _print_tabelle_str = "Tabelle";
        public const string _print_chart_str = "Chart";

        public renditerechner_print_object() : base()
        {
            DefaultFilename = "Renditerechner";
            // Called with true for both flags, whereas several other print objects pass false as
            // the second.
            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
			
			_print_args_list.Add(new print_args_entry(_print_tabelle_str, true));
		}
    }
}
