namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the life insurance check: cover page, master data, current yield, the
    /// lowered guaranteed rate and notes.
    /// </summary>
    public sealed class lv2017_print_object : print_object
    {
        // Print Args
        public const string _print_stammdaten_str = "Stammdaten";
        public const string _print_umlaufrendite_str = "Umlaufrendite";
        public const string _print_absenkung_garantiezins_str = "Absenkung Garantiezins";
        public const string _print_notizen_str = "Notizen";

        public lv2017_print_object() : base()
        {
            DefaultFilename = "LV-Check";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, false));
            _print_args_list.Add(new print_args_entry(_print_stammdaten_str, true));
            _print_args_list.Add(new print_args_entry(_print_umlaufrendite_str, true));
            _print_args_list.Add(new print_args_entry(_print_absenkung_garantiezins_str, true));
            _print_args_list.Add(new print_args_entry(_print_notizen_str, true));
        }
    }
}
