using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Foerderrechner;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the subsidy analysis; the sections come from FoerderanalysePrintStrings.
    /// </summary>
    public sealed class foerderanalyse_print_object : print_object
    {
        public foerderanalyse_print_object() : base()
        {
            DefaultFilename = "Foerderanalyse";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.AddRange(FillPrintList(typeof(FoerderanalysePrintStrings)));
        }
    }
}
