namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the LV-/RV-Analyse (LV check): the analysis of each life and pension
    /// insurance of the case, the life insurers' asset split, the important notice and the notes.
    /// </summary>
    public sealed class lvrvanalyse_print_object : print_object
    {
        public const string _print_vertraege_str = "Vertragsanalyse";
        public const string _print_anlageverteilung_str = "Anlageverteilung";
        public const string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
        public const string _print_notizen_str = "Notizen";

        public lvrvanalyse_print_object() : base()
        {
            DefaultFilename = "LV-RV-Analyse";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, false));
            _print_args_list.Add(new print_args_entry(_print_vertraege_str, true));
            _print_args_list.Add(new print_args_entry(_print_anlageverteilung_str, true));
            _print_args_list.Add(new print_args_entry(_print_wichtiger_hinweis_str, true));
            _print_args_list.Add(new print_args_entry(_print_notizen_str, true));
        }
    }
}
