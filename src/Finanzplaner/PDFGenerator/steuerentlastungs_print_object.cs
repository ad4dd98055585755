namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the tax relief calculator: cover page and master data (the result and
    /// the notes are always printed).
    /// </summary>
    public sealed class steuerentlastungs_print_object : print_object
    {
        // Print Args
        public const string _print_stammdaten_str = "Stammdaten";

        public steuerentlastungs_print_object() : base()
        {
            DefaultFilename = "Steuerentlastungsrechner";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, false));
            _print_args_list.Add(new print_args_entry(_print_stammdaten_str, true));
        }
    }
}
