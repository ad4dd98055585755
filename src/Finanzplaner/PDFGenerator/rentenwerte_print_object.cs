namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the table of statutory pension values (Rentenwerte): the values West and
    /// Ost per year, their average increases and the notice.
    /// </summary>
    public sealed class rentenwerte_print_object : print_object
    {
        public const string _print_rentenwerte_str = "Rentenwerte";
        public const string _print_steigerung_str = "Durchschnittliche Steigerung";
        public const string _print_hinweis_str = "Hinweis";

        public rentenwerte_print_object() : base()
        {
            DefaultFilename = "Rentenwerte";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, false));
            _print_args_list.Add(new print_args_entry(_print_rentenwerte_str, true));
            _print_args_list.Add(new print_args_entry(_print_steigerung_str, true));
            _print_args_list.Add(new print_args_entry(_print_hinweis_str, true));
        }
    }
}
