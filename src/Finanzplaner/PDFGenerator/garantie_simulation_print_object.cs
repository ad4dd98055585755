using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Anlagestrategie;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the guarantee simulation: the cover page, the calculation settings of the
    /// past view, the charts, the monthly table, the conclusion and the important notice.
    /// </summary>
    public sealed class garantie_simulation_print_object : print_object
    {
        public garantie_simulation_print_object() : base()
        {
            DefaultFilename = "Garantiesimulation";
            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, false));
            // Sections are read from GarantiesimulationPrintStrings.
            _print_args_list.AddRange(FillPrintList(typeof(GarantiesimulationPrintStrings)));
        }
    }
}
