/*
 * Builds the print tree for the Ruhestandsberechnung output, the same default filename that
 * ruhestandsdisplay_print_object uses. Child lists are assembled bottom-up: the six Übersicht
 * entries become children of Detailtabellen, which joins the Schichtenvergleich children together
 * with an Optimierung group. That group and its three children all carry eFPVersion.PROfessional.
 * Only then are the top-level entries appended after the InitDeckblattInhaltsverzeichnis ones:
 * Stammdaten, Ruhestandsplanung in 10 Schritten, Schichtenvergleich with its subtree, the two
 * Jahresbetrachtung entries and Notizen. Every entry is created with true.
 */
using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
  public sealed class ruhestandsdisplay_10_schritte_print_object : print_object
  {
    public const string _print_ruhestandsdisplay_str                  = "Ruhestandsdisplay";
    public const string _print_schichtenvergleich_str                 = "Schichtenvergleich";
    /// <summary>
    /// This tree has a single Detailtabellen group with no Kunde or Partner suffix; it holds the
    /// übersicht_kunde list. There is no partner list here, unlike in
    /// ruhestandsdisplay_print_object.
    /// </summary>
    public const string _print_schichtenvergleich_tabellen_str        = "Detailtabellen";
    public const string _print_display_str                            = "Display";
    public const string _print_stammdaten_str                         = "Stammdaten";
    public const string _print_jahresuebersicht_str                   = "Jahresübersicht Saldenliste";
    public const string _print_jahresbetrachtung_str                  = "Jahresbetrachtung";
    public const string _print_alle_jahresbetrachtungen_str           = "Alle Jahresbetrachtungen";
    public const string _print_frueher_beginn_str                     = "Früher Beginn zahlt sich aus";
    public const string _print_ruhestandsplanung_str                  = "Ruhestandsplanung in 10 Schritten";

    public const string _print_name_str                               = "Name";
    public const string _print_zusammenfassung_str                    = "Zusammenfassung";
    public const string _print_schichtenvergleich_vorwort_str         = "Vorwort";
    public const string _print_versorgungsluecke_str                  = "Versorgungslücke";
    public const string _print_erforderliche_bruttorenten_str         = "Erforderliche Bruttorenten";
    public const string _print_aufwandsvergleich_str                  = "Aufwandsvergleich für Kunden";
    public const string _print_aufwandsvergleich_ep_str               = "Aufwandsvergleich für Partner";
    public const string _print_aufwandsvergleich_experte_str          = "Aufwandsvergleich Expertenansicht für Kunden";
    public const string _print_aufwandsvergleich_experte_ep_str       = "Aufwandsvergleich Expertenansicht für Partner";

    public const string _print_optimierung_str                        = "Optimierung";
    public const string _print_optimierung_durchführungswege_str      = "Durchführungswege";
    public const string _print_detailtabellen_optimierung_str         = "Optimierung Detailtabellen";
    public const string _print_rdnachopt_str                          = "RD nach Optimierung";

    public const string _print_basis_str   = "Übersicht Basisrente";
    public const string _print_direkt_str  = "Übersicht Direktversicherung";
    public const string _print_ukasse_str  = "Übersicht U-Kasse";
    public const string _print_riester_str = "Übersicht Riesterrente";
    public const string _print_leibrente_str = "Übersicht Leibrente";
    public const string _print_investment_str = "Übersicht Investmentauszahlplan";

    public const string _print_notizen_str = "Notizen";

    public ruhestandsdisplay_10_schritte_print_object()
    {
      DefaultFilename = "Ruhestandsberechnung";

      List<print_args_entry> ruhestandsdisplay = new List<print_args_entry>();
      ruhestandsdisplay.Add(new print_args_entry(_print_display_str, true));
      ruhestandsdisplay.Add(new print_args_entry(_print_jahresuebersicht_str, true));
      ruhestandsdisplay.Add(new print_args_entry(_print_frueher_beginn_str, true));

      // These six leaf entries become the children of the Detailtabellen entry below.
      List<print_args_entry> übersicht_kunde = new List<print_args_entry>();
      übersicht_kunde.Add(new print_args_entry(_print_basis_str, true));
      übersicht_kunde.Add(new print_args_entry(_print_direkt_str, true));
      übersicht_kunde.Add(new print_args_entry(_print_ukasse_str, true));
      übersicht_kunde.Add(new print_args_entry(_print_riester_str, true));
      übersicht_kunde.Add(new print_args_entry(_print_leibrente_str, true));
      übersicht_kunde.Add(new print_args_entry(_print_investment_str, true));

      // These are the Schichtenvergleich children in the order passed to the parent: Vorwort,
      // Versorgungslücke, Erforderliche Bruttorenten, the four Aufwandsvergleich entries,
      // Detailtabellen, and Optimierung last.
      List<print_args_entry> schichtenvergleich = new List<print_args_entry>();
      schichtenvergleich.Add(new print_args_entry(_print_schichtenvergleich_vorwort_str, true));
      schichtenvergleich.Add(new print_args_entry(_print_versorgungsluecke_str, true));
      schichtenvergleich.Add(new print_args_entry(_print_erforderliche_bruttorenten_str, true));
      schichtenvergleich.Add(new print_args_entry(_print_aufwandsvergleich_str, true));
      schichtenvergleich.Add(new print_args_entry(_print_aufwandsvergleich_ep_str, true));
      schichtenvergleich.Add(new print_args_entry(_print_aufwandsvergleich_experte_str, true));
      schichtenvergleich.Add(new print_args_entry(_print_aufwandsvergleich_experte_ep_str, true));
      schichtenvergleich.Add(new print_args_entry(_print_schichtenvergleich_tabellen_str, true, übersicht_kunde));

      // Each leaf here passes eFPVersion.PROfessional through the three-argument overload. The
      // group entry repeats the same tag through the four-argument overload, which also takes the
      // child list.
      List<print_args_entry> optimierung = new List<print_args_entry>();
      optimierung.Add(new print_args_entry(_print_optimierung_durchführungswege_str, true, eFPVersion.PROfessional));
      optimierung.Add(new print_args_entry(_print_detailtabellen_optimierung_str, true, eFPVersion.PROfessional));
      optimierung.Add(new print_args_entry(_print_rdnachopt_str, true, eFPVersion.PROfessional));

      // Appended after Detailtabellen, so Optimierung becomes the last child of
      // Schichtenvergleich. The optimierung list is already complete before this call.
      schichtenvergleich.Add(new print_args_entry(_print_optimierung_str, true, eFPVersion.PROfessional, optimierung));

      // Nothing in this constructor appends to _print_args_list before this line. So the
      // InitDeckblattInhaltsverzeichnis entries still come first, even though the child lists were
      // built earlier.
      _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis());

      _print_args_list.Add(new print_args_entry(_print_stammdaten_str, true));
      _print_args_list.Add(new print_args_entry(_print_ruhestandsplanung_str, true));
      _print_args_list.Add(new print_args_entry(_print_schichtenvergleich_str, true, schichtenvergleich));
      // Jahresbetrachtung and Alle Jahresbetrachtungen are flat top-level entries here. In
      // ruhestandsdisplay_print_object, by contrast, year entries sit inside the Ruhestandsdisplay
      // group.
      _print_args_list.Add(new print_args_entry(_print_jahresbetrachtung_str    , true));
      _print_args_list.Add(new print_args_entry(_print_alle_jahresbetrachtungen_str, true));

      // Notizen is appended last, after every other top-level entry.
      _print_args_list.Add(new print_args_entry(_print_notizen_str, true));

    }

  }
}
