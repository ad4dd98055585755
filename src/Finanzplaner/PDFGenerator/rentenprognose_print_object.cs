using Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the old-age pension forecast; the sections come from
    /// AltersrentenprognosePrintStrings.
    /// </summary>
    public sealed class rentenprognose_print_object : print_object
    {
        public rentenprognose_print_object() : base()
        {
            DefaultFilename = "Rentenprognose";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.AddRange(FillPrintList(typeof(AltersrentenprognosePrintStrings)));
        }
    }
}
