/*
 * Defines the print list for Finanzierungsberechnung as a two-level tree. After the
 * InitDeckblattInhaltsverzeichnis entries come five flat entries, then an Einzeldarlehen entry
 * that owns four child entries, then Notizen. The child list is filled completely before it is
 * wrapped in its parent through the three-argument print_args_entry constructor. Every entry is
 * created with true except Tilgungsplan Details under Einzeldarlehen.
 */
using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
  public sealed class finanzierungsmelrevo_print_object : print_object
  {

    public const string _print_darlehensuebersicht_str                 = "Darlehensübersicht";
    public const string _print_tilgungsplan_gesamt_jahre_str           = "Tilgungsplan Gesamt Jahre";
    public const string _print_tilgungsplan_gesamt_str                 = "Tilgungsplan Gesamt Details";
    public const string _print_diagramm_str                            = "Diagramm";
    public const string _print_diagramm_monatswerte_str                = "Diagramm Monatswerte";
    public const string _print_einzeldarlehen_str                      = "Einzeldarlehen";
    public const string _print_einzeldarlehen_angaben_zum_darlehen_str = "Angaben zum Darlehen";
    public const string _print_einzeldarlehen_tilgungsplan_jahre_str   = "Tilgungsplan Jahre";
    public const string _print_einzeldarlehen_tilgungsplan_str         = "Tilgungsplan Details";
    /// <summary>
    /// This differs from _print_diagramm_str only by the trailing space, so the two constants
    /// compare unequal even though they read the same. Removing the space would make the child
    /// entry's text equal the top-level Diagramm text.
    /// </summary>
    public const string _print_einzeldarlehen_chart_str                = "Diagramm ";

    public const string _print_notizen_str = "Notizen";

    public finanzierungsmelrevo_print_object()
    {
      DefaultFilename = "Finanzierungsberechnung";
      _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis());
      _print_args_list.Add(new print_args_entry(_print_darlehensuebersicht_str, true));
      _print_args_list.Add(new print_args_entry(_print_tilgungsplan_gesamt_jahre_str, true));
      _print_args_list.Add(new print_args_entry(_print_tilgungsplan_gesamt_str, true));
      _print_args_list.Add(new print_args_entry(_print_diagramm_str, true));
      _print_args_list.Add(new print_args_entry(_print_diagramm_monatswerte_str, true));

      // These are the children of Einzeldarlehen, kept in the order they are passed to the parent
      // entry.
      List<print_args_entry> einzeldarlehen = new List<print_args_entry>();
      einzeldarlehen.Add(new print_args_entry(_print_einzeldarlehen_angaben_zum_darlehen_str , true));
      einzeldarlehen.Add(new print_args_entry(_print_einzeldarlehen_tilgungsplan_jahre_str   , true));
      // This is the only entry in the tree created with false. Its sibling Tilgungsplan Jahre,
      // just above, gets true.
      einzeldarlehen.Add(new print_args_entry(_print_einzeldarlehen_tilgungsplan_str         , false));
      einzeldarlehen.Add(new print_args_entry(_print_einzeldarlehen_chart_str                , true));

      _print_args_list.Add(new print_args_entry(_print_einzeldarlehen_str, true, einzeldarlehen));

      _print_args_list.Add(new print_args_entry(_print_notizen_str, true));
    }
  }
}
