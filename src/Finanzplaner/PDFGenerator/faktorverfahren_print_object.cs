namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the factor method for married couples: cover page, master data,
    /// result and the wage tax comparison.
    /// </summary>
    public sealed class faktorverfahren_print_object : print_object
    {
        // Print Args
        public const string _print_stammdaten_str = "Stammdaten";
        public const string _print_ergebnis_str = "Ergebnis Faktorverfahren";
        public const string _print_lohnsteuervergleich_str = "Lohnsteuervergleich";

        public faktorverfahren_print_object() : base()
        {
            DefaultFilename = "Faktorverfahren";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, false));
            _print_args_list.Add(new print_args_entry(_print_stammdaten_str, true));
            _print_args_list.Add(new print_args_entry(_print_ergebnis_str, true));
            _print_args_list.Add(new print_args_entry(_print_lohnsteuervergleich_str, true));
        }
    }
}
