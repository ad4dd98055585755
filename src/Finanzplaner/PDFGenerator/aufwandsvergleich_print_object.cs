namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the expense comparison of the retirement planning: cover page, total
    /// course and saving phase. ergebnis, when set, is the result printed; null leaves the
    /// choice to the title of the printout.
    /// </summary>
    public sealed class aufwandsvergleich_print_object : print_object
    {
        /// <summary>The result to print; null: the report picks it by the printout's title.</summary>
        public InvestitionsRechner.DurchfuehrungswegErgebnis ergebnis;

        // Print Args
        public const string _print_gesamtverlauf_str = "Gesamtverlauf";
        public const string _print_ansparphase_str = "Ansparphase";

        public aufwandsvergleich_print_object() : base()
        {
            DefaultFilename = "Aufwandsvergleich";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, false));
            _print_args_list.Add(new print_args_entry(_print_gesamtverlauf_str, true));
            _print_args_list.Add(new print_args_entry(_print_ansparphase_str, true));
        }
    }
}
