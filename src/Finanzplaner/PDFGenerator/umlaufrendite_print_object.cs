/*
 * Builds the print list for the Umlaufrendite from the InitDeckblattInhaltsverzeichnis entries,
 * followed by entries that FillPrintList derives from the UmlaufrenditePrintStrings type.
 */
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Anlagestrategie;
using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Klasse zur Anzeige der Einstellungen zum Drucken der Umlaufrendite
    /// </summary>
    public sealed class umlaufrendite_print_object : print_object
    {
        public umlaufrendite_print_object() : base()
        {
            DefaultFilename = "Umlaufrendite";
            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, false));

            // Appended after the InitDeckblattInhaltsverzeichnis entries, so those stay at the
            // front of the list.
            _print_args_list.AddRange(FillPrintList(typeof(UmlaufrenditePrintStrings)));
        }
    }
}
