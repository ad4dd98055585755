using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Anlagestrategie;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the cost-average calculator: the comparison of both investors and the
    /// notes.
    /// </summary>
    public sealed class costaverage_print_object : print_object
    {
        public costaverage_print_object() : base()
        {
            DefaultFilename = "Cost-Average-Effekt";
            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, false));
            // Sections are read from CostAverageEffectPrintStrings.
            _print_args_list.AddRange(FillPrintList(typeof(CostAverageEffectPrintStrings)));
        }
    }
}
