namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the capital gains tax calculator (AGSt-Rechner): one section.
    /// </summary>
    public sealed class abgeltungssteuer_print_object : print_object
    {
        // Print Args
        public const string _print_abgeltungssteuer_str = "Abgeltungssteuer";

        public abgeltungssteuer_print_object() : base()
        {
            DefaultFilename = "AGSt-Rechner";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_abgeltungssteuer_str, true));
        }
    }
}
