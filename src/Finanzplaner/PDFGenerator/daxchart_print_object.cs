namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the DAX chart: one section.
    /// </summary>
    public sealed class daxchart_print_object : print_object
    {
        // Print Args
        public const string _print_dax_str = "DAX";

        public daxchart_print_object() : base()
        {
            DefaultFilename = "DAX";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_dax_str, true));
        }
    }
}
