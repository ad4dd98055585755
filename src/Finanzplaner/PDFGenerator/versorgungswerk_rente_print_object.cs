/*
 * Sets up the print options for a single Versorgungswerk. It sets a default file name, adds the
 * InitDeckblattInhaltsverzeichnis entries with both flags true, then adds four section entries,
 * all created with true.
 */
using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Klasse zur Anzeige der Einstellungen zum Drucken eines einzelnen Versorgungswerks
    /// </summary>
    public sealed class versorgungswerk_rente_print_object : print_object
    {
        public const string _print_berechnung_str = "Berechnung";
        public const string _print_diagramm_str = "Diagramm";
        public const string _print_tabelle_str = "Tabelle";
        public const string _print_notizen_str = "Notizen";

        public versorgungswerk_rente_print_object() : base()
        {
            DefaultFilename = "Versorgungswerk Rente";
            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));

            _print_args_list.Add(new print_args_entry(_print_berechnung_str, true));
            _print_args_list.Add(new print_args_entry(_print_diagramm_str, true));
            // Notizen is added before Tabelle, unlike the order of the constants, so the notes
            // come before the table in the list.
            _print_args_list.Add(new print_args_entry(_print_notizen_str, true));
            _print_args_list.Add(new print_args_entry(_print_tabelle_str, true));
        }
    }
}
