/*
 * Builds the print selection for the Bevölkerungspyramide output. The
 * InitDeckblattInhaltsverzeichnis entries come first, then three flat entries, each created with
 * the flag true.
 */
namespace Finanzplaner.PDFGenerator
{
  public sealed class bevölkerungspyramide_print_object : print_object
  {
    public const string _print_pyramide = "Bevölkerungspyramide";
    public const string _print_ver_str = "Verhältnis Erwerbstätige / Rentner";
    public const string _print_ent_ver_und_rent_str = "Entwicklung Versicherte und Rentenbestand";

    public bevölkerungspyramide_print_object()
    {
      // The default filename reuses the text of the first entry, so the file name and that entry
      // read the same.
      DefaultFilename = _print_pyramide;

      _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis());
      _print_args_list.Add(new print_args_entry(_print_pyramide, true));
      _print_args_list.Add(new print_args_entry(_print_ver_str, true));
      _print_args_list.Add(new print_args_entry(_print_ent_ver_und_rent_str, true));
    }
  }
}
