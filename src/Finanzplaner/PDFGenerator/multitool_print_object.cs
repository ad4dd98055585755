namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the financial calculator (Multitool): one section.
    /// </summary>
    public sealed class multitool_print_object : print_object
    {
        // Print Args
        public const string _print_finanzrechner_str = "Finanzrechner";

        public multitool_print_object() : base()
        {
            DefaultFilename = "Finanzrechner";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_finanzrechner_str, true));
        }
    }
}
