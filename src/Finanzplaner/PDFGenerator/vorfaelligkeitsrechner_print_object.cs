namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the early repayment calculator: one section.
    /// </summary>
    public sealed class vorfälligkeitsrechner_print_object : print_object
    {
        // Print Args
        public const string _print_vorfaelligkeit_str = "Vorfälligkeitsentschädigung";

        public vorfälligkeitsrechner_print_object() : base()
        {
            DefaultFilename = "Vorfaelligkeit";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_vorfaelligkeit_str, true));
        }
    }
}
