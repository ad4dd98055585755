using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Generationenberatung;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the inheritance tax calculator; the sections come from
    /// ErbschaftsteuerPrintStrings.
    /// </summary>
    public sealed class erbschaftsteuer_print_object : print_object
    {
        public erbschaftsteuer_print_object() : base()
        {
            DefaultFilename = "Erbschaftsteuer";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.AddRange(FillPrintList(typeof(ErbschaftsteuerPrintStrings)));
        }
    }
}
