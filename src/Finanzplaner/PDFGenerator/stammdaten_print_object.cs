using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Kundenverwaltung;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the master data of a case (persons, contracts, loans, appendix); the
    /// sections come from StammdatenPrintStrings.
    /// </summary>
    public sealed class stammdaten_print_object : print_object
    {
        public stammdaten_print_object() : base()
        {
            DefaultFilename = "Stammdaten";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.AddRange(FillPrintList(typeof(StammdatenPrintStrings)));
        }
    }
}
