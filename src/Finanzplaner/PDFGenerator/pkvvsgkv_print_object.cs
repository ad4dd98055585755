namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for private versus statutory health insurance: one section;
    /// ActualPlanungsJahr is the year shown on screen.
    /// </summary>
    public sealed class pkvvsgkv_print_object : print_object
    {
        /// <summary>The planning year selected on screen, printed the same.</summary>
        public int ActualPlanungsJahr;

        // Print Args
        public const string _print_pkvvsgkv_str = "PKV vs GKV";

        public pkvvsgkv_print_object() : base()
        {
            DefaultFilename = "PKV vs GKV";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_pkvvsgkv_str, true));
        }
    }
}
