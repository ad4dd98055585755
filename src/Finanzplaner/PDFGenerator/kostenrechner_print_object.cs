using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Anlagestrategie;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the cost calculator; the sections come from KostenrechnerPrintStrings.
    /// </summary>
    public sealed class kostenrechner_print_object : print_object
    {
        public kostenrechner_print_object() : base()
        {
            DefaultFilename = "Kostenrechner";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.AddRange(FillPrintList(typeof(KostenrechnerPrintStrings)));
        }
    }
}
