using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Generationenberatung;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the powers of attorney and advance directives; the sections come from
    /// VorsorgeverfuegungenPrintStrings.
    /// </summary>
    public sealed class vollmachten_print_object : print_object
    {
        public vollmachten_print_object() : base()
        {
            DefaultFilename = "Vollmachten";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.AddRange(FillPrintList(typeof(VorsorgeverfuegungenPrintStrings)));
        }
    }
}
