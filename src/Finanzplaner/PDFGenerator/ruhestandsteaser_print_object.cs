namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the retirement teaser: cover page, contents, master data, settings, the
    /// pension gap chart and the important notes.
    /// </summary>
    public sealed class ruhestandsteaser_print_object : print_object
    {
        // Print Args
        public const string _print_stammdaten_str = "Stammdaten";
        public const string _print_vorgaben_str = "Vorgaben";
        public const string _print_diagramm_str = "Diagramm";
        public const string _print_wichtige_hinweise_str = "Wichtige Hinweise";

        public ruhestandsteaser_print_object() : base()
        {
            DefaultFilename = "Ruhestandsteaser";

            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));
            _print_args_list.Add(new print_args_entry(_print_stammdaten_str, true));
            _print_args_list.Add(new print_args_entry(_print_vorgaben_str, true));
            _print_args_list.Add(new print_args_entry(_print_diagramm_str, true));
            _print_args_list.Add(new print_args_entry(_print_wichtige_hinweise_str, true));
        }
    }
}
