using Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the daily long-term care allowance; the sections come from
    /// PflegetagegeldPrintStrings.
    /// </summary>
    public sealed class pflegetagegeld_print_object : print_object
    {
        public pflegetagegeld_print_object() : base()
        {
            DefaultFilename = "Pflegetagegeld";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.AddRange(FillPrintList(typeof(PflegetagegeldPrintStrings)));
        }
    }
}
