namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the building savings calculator: one section.
    /// </summary>
    public sealed class bauspar_print_object : print_object
    {
        // Print Args
        public const string _print_bauspar_str = "Bausparrechner";

        public bauspar_print_object() : base()
        {
            DefaultFilename = "Bausparrechner";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_bauspar_str, true));
        }
    }
}
