using Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the accident pension calculator; the sections come from
    /// UnfallrentenrechnerPrintStrings.
    /// </summary>
    public sealed class unfallrenten_print_object : print_object
    {
        public unfallrenten_print_object() : base()
        {
            DefaultFilename = "Unfallrente";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.AddRange(FillPrintList(typeof(UnfallrentenrechnerPrintStrings)));
        }
    }
}
