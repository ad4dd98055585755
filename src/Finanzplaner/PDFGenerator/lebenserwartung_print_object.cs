/*
 * Sets up the Lebenserwartung print list: the InitDeckblattInhaltsverzeichnis entries, then
 * Berechnung and three table entries, all created with true.
 */
using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
  public sealed class lebenserwartung_print_object : print_object
  {
    public const string _print_berechnung_str = "Berechnung";
    public const string _print_tabelle_unisex_str = "Tabelle Unisex";
    public const string _print_tabelle_dav2004r_str = "Tabelle DAV2004R";
    public const string _print_tabellen_statlebenerwartung_str = "Tabelle statistische Lebenserwartung";

    public lebenserwartung_print_object()
    {
      DefaultFilename = "Lebenserwartung";

      _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis());
      // The order of the Add calls sets the list order, not the declaration order: Tabelle Unisex
      // is declared second but appended last.
      _print_args_list.Add(new print_args_entry(_print_berechnung_str, true));
      _print_args_list.Add(new print_args_entry(_print_tabelle_dav2004r_str, true));
      _print_args_list.Add(new print_args_entry(_print_tabellen_statlebenerwartung_str, true));
      _print_args_list.Add(new print_args_entry(_print_tabelle_unisex_str, true));

    }
  }
}
