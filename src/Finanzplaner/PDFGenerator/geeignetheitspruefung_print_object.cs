using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Klasse zur Anzeige der Einstellungen zum Drucken der Geeignetheitsprüfung
    /// </summary>
    public sealed class geeignetheitspruefung_print_object : print_object
    {
        public geeignetheitspruefung_print_object() : base()
        {
            DefaultFilename = "Geeignetheitsprüfung";
            // This printout offers only the cover page and table of contents entries and no
            // further sections.
            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, false));
        }
    }
}
