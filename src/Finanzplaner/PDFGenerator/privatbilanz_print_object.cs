using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Generationenberatung;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the private balance sheet; the sections come from PrivatbilanzPrintStrings.
    /// </summary>
    public sealed class privatbilanz_print_object : print_object
    {
        public privatbilanz_print_object() : base()
        {
            DefaultFilename = "Privatbilanz";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.AddRange(FillPrintList(typeof(PrivatbilanzPrintStrings)));
        }
    }
}
