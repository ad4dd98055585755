namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the product overview: one section.
    /// </summary>
    public sealed class produktübersicht_print_object : print_object
    {
        // Print Args
        public const string _print_produktuebersicht_str = "Produktübersicht";

        public produktübersicht_print_object() : base()
        {
            DefaultFilename = "Produktuebersicht";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_produktuebersicht_str, true));
        }
    }
}
