namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the needs and liquidity overview: one section.
    /// </summary>
    public sealed class bedarfliquiditaet_print_object : print_object
    {
        // Print Args
        public const string _print_bedarf_liquiditaet_str = "Bedarf und Liquidität";

        public bedarfliquiditaet_print_object() : base()
        {
            DefaultFilename = "Bedarf und Liquiditaet";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_bedarf_liquiditaet_str, true));
        }
    }
}
