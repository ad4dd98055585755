/*
 * Configures the print list for the default filename Einkommensteuerberechnung. It holds the
 * InitDeckblattInhaltsverzeichnis entries, then four flat entries in the order Angaben, Diagramme,
 * Tabelle, Notizen, all created with true.
 */
namespace Finanzplaner.PDFGenerator
{
  public sealed class einkommensteuerrechner_print_object : print_object
  {

    public const string _print_text_str = "Angaben";
    public const string _print_chart_str = "Diagramme";
    public const string _print_tabelle_str = "Tabelle";

    public const string _print_notizen_str = "Notizen";

    public einkommensteuerrechner_print_object()
    {
      DefaultFilename = "Einkommensteuerberechnung";

      // Entries are appended in call order, so this line puts those entries ahead of the four
      // below.
      _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis());
      _print_args_list.Add(new print_args_entry(_print_text_str, true));
      _print_args_list.Add(new print_args_entry(_print_chart_str, true));
      _print_args_list.Add(new print_args_entry(_print_tabelle_str, true));
      _print_args_list.Add(new print_args_entry(_print_notizen_str, true));
    }
  }
}
