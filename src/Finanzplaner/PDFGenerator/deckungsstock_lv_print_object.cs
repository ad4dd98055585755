using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Anlagestrategie;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the cover fund of life insurers; the sections come from
    /// DeckungsstockLVPrintStrings.
    /// </summary>
    public sealed class deckungsstock_lv_print_object : print_object
    {
        public deckungsstock_lv_print_object() : base()
        {
            DefaultFilename = "Deckungsstock LV";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, false));
            _print_args_list.AddRange(FillPrintList(typeof(DeckungsstockLVPrintStrings)));
        }
    }
}
