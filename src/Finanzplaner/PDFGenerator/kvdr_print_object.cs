namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the overview of which incomes are liable to contributions in the health
    /// insurance of pensioners (KVdR): one section.
    /// </summary>
    public sealed class kvdr_print_object : print_object
    {
        // Print Args
        public const string _print_kvdr_str = "Beitragspflicht KVdR";

        public kvdr_print_object() : base()
        {
            DefaultFilename = "Beitragspflicht KVdR";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, false));
            _print_args_list.Add(new print_args_entry(_print_kvdr_str, true));
        }
    }
}
