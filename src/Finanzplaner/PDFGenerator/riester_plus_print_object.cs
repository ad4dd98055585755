using System.Collections.Generic;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Foerderrechner;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the Riester calculator; the sections come from
    /// RiesterRechnerPrintStrings.
    /// </summary>
    public sealed class riester_plus_print_object : print_object
    {
        public riester_plus_print_object() : base()
        {
            DefaultFilename = "Riesterrechner";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            // FillPrintList builds the entries from the given type, so the sections are changed
            // there rather than here.
            _print_args_list.AddRange(FillPrintList(typeof(RiesterRechnerPrintStrings)));
        }
    }
}
