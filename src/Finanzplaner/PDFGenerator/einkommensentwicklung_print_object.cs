/*
 * Sets the default filename and builds a print list: the InitDeckblattInhaltsverzeichnis entries,
 * then two flat entries, Steuersätze and Grafik, both created with true.
 */
namespace Finanzplaner.PDFGenerator
{
  public sealed class einkommensentwicklung_print_object : print_object
  {

    public const string _print_steuersätze_str = "Steuersätze";
    public const string _print_grafik_str = "Grafik";

    public einkommensentwicklung_print_object()
    {
      DefaultFilename = "Einkommensentwicklung";

      _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis());
      _print_args_list.Add(new print_args_entry(_print_steuersätze_str, true));
      _print_args_list.Add(new print_args_entry(_print_grafik_str, true));
    }
  }
}
