
namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings of the sample report (Reports.ReportBuilder): a cover page and the
    /// placeholder tables, both checked.
    /// </summary>
    public sealed class demoprinter_print_object : print_object
    {
        public const string _print_tabelle_str = "Tabelle";

        public demoprinter_print_object() : base()
        {
            DefaultFilename = "Demoprinter";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, false));
            _print_args_list.Add(new print_args_entry(_print_tabelle_str, true));
        }
    }
}
