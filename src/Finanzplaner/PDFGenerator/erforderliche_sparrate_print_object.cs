namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the required savings rate: table, the area around the selection only, chart and the hint.
    /// </summary>
    public sealed class erforderliche_sparrate_print_object : print_object
    {
        // Print Args
        public const string _print_tabelle_str = "Tabelle";
        public const string _print_nur_auswahl_str = "Nur Bereich um Auswahl drucken";
        public const string _print_diagramm_str = "Diagramm";
        public const string _print_wichtiger_hinweis_str = "Wichtiger Hinsweis";

        public erforderliche_sparrate_print_object() : base()
        {
            DefaultFilename = "Erforderliche Sparrate";

            _print_args_list.Add(new print_args_entry(_print_tabelle_str, true));
            _print_args_list.Add(new print_args_entry(_print_nur_auswahl_str, false));
            _print_args_list.Add(new print_args_entry(_print_diagramm_str, true));
            _print_args_list.Add(new print_args_entry(_print_wichtiger_hinweis_str, true));
        }
    }
}
