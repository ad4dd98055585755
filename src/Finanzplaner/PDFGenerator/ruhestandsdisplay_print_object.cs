/*
 * Builds the print tree for the Ruhestandsberechnung output, sharing that default filename with
 * the ruhestandsdisplay_10_schritte class. Child lists are built bottom-up as locals. The
 * Ruhestandsdisplay group collects three leaves, a Jahresbetrachtung subgroup, a Monatstabelle
 * subgroup and a Zu versteuerndes Einkommen leaf. The Schichtenvergleich group collects seven
 * leaves, two Detailtabellen subgroups (Kunde and Partner) and an Optimierung subgroup tagged
 * eFPVersion.PROfessional. Only after every child list is complete does the constructor append
 * InitDeckblattInhaltsverzeichnis entries, Stammdaten, the two groups and Notizen.
 */
using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
  public sealed class ruhestandsdisplay_print_object : print_object
  {
    public const string _print_ruhestandsdisplay_str                  = "Ruhestandsdisplay";
    public const string _print_schichtenvergleich_str                 = "Schichtenvergleich";
    public const string _print_schichtenvergleich_tabellen_str        = "Detailtabellen für Kunde";
    /// <summary>
    /// The partner detail group has its own text, so its entry and the Kunde group entry above
    /// carry different texts.
    /// </summary>
    public const string _print_schichtenvergleich_tabellen_p_str      = "Detailtabellen für Partner";
    public const string _print_display_str                            = "Display";
    public const string _print_darstellungen_str                      = "Darstellungen";
    public const string _print_stammdaten_str                         = "Stammdaten";
    public const string _print_jahresuebersicht_str                   = "Jahresübersicht Saldenliste";
    public const string _print_jahresbetrachtung_str                  = "Jahresbetrachtung";
    public const string _print_alle_jahresbetrachtungen_auswahl_str   = "Jahresbetrachtungen ausgewähltes Jahr";
    public const string _print_alle_jahresbetrachtungen_str           = "Alle Jahresbetrachtungen";
    public const string _print_alle_jahresbetrachtungen_relevant_str  = "Jahresbetrachtung (nur relevante Jahre)";
    public const string _print_monatstabelle_str                      = "Monatstabelle";
    public const string _print_alleseiten_monat_bis_rb_str            = "Monatstabellen (bis RB)";
    public const string _print_alleseiten_monat_ab_rb_str             = "Monatstabellen (ab RB)";
    /// <summary>
    /// Unlike the Monatssalden class, this tree has no aktuelles Jahr range among the month tables.
    /// </summary>
    public const string _print_alleseiten_monat_relevante_jahre_str   = "Monatstabellen (nur relevante Jahre)";
    public const string _print_zve_str                                = "Zu versteuerndes Einkommen";
    public const string _print_frueher_beginn_str                     = "Früher Beginn zahlt sich aus";
    public const string _print_bedarf_liquiditaet_str                 = "Bedarf und Liquidität";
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
    /// <summary>
    /// Each partner constant repeats the matching customer text with a trailing space. This keeps
    /// all twelve Übersicht texts distinct strings while they read the same. Removing the space
    /// would make each partner text equal to its customer counterpart.
    /// </summary>
    public const string _print_basis_p_str = "Übersicht Basisrente ";
    public const string _print_direkt_p_str = "Übersicht Direktversicherung ";
    public const string _print_ukasse_p_str = "Übersicht U-Kasse ";
    public const string _print_riester_p_str = "Übersicht Riesterrente ";
    public const string _print_leibrente_p_str = "Übersicht Leibrente ";
    public const string _print_investment_p_str = "Übersicht Investmentauszahlplan ";

    public const string _print_notizen_str = "Notizen";

    public ruhestandsdisplay_print_object()
    {
      DefaultFilename = "Ruhestandsberechnung";

      // These are the Ruhestandsdisplay children: three leaves first, then the Jahresbetrachtung
      // and Monatstabelle subgroups, and finally the Zu versteuerndes Einkommen leaf.
      List<print_args_entry> ruhestandsdisplay = new List<print_args_entry>();
      ruhestandsdisplay.Add(new print_args_entry(_print_display_str, true));
      ruhestandsdisplay.Add(new print_args_entry(_print_jahresuebersicht_str, true));
      ruhestandsdisplay.Add(new print_args_entry(_print_frueher_beginn_str, true));

      // Of the three year entries, only the relevante Jahre one is created with true; the
      // ausgewähltes Jahr and Alle Jahresbetrachtungen entries get false. So exactly one of the
      // three children carries true.
      List<print_args_entry> jahresbetrachtung = new List<print_args_entry>();
      jahresbetrachtung.Add(new print_args_entry(_print_alle_jahresbetrachtungen_auswahl_str, false));
      jahresbetrachtung.Add(new print_args_entry(_print_alle_jahresbetrachtungen_relevant_str, true ));
      jahresbetrachtung.Add(new print_args_entry(_print_alle_jahresbetrachtungen_str, false));

      // Added to the Ruhestandsdisplay group rather than the top level, which creates a third
      // level: Ruhestandsdisplay, then Jahresbetrachtung, then its three children.
      ruhestandsdisplay.Add(new print_args_entry(_print_jahresbetrachtung_str, true, jahresbetrachtung));

      // All three month-table children are created with false. Their parent group below is also
      // false, making it the only group in this tree whose own flag is false.
      List<print_args_entry> alleseiten = new List<print_args_entry>();
      alleseiten.Add(new print_args_entry(_print_alleseiten_monat_bis_rb_str, false));
      alleseiten.Add(new print_args_entry(_print_alleseiten_monat_ab_rb_str, false));
      alleseiten.Add(new print_args_entry(_print_alleseiten_monat_relevante_jahre_str, false));

      ruhestandsdisplay.Add(new print_args_entry(_print_monatstabelle_str, false, alleseiten));
      // A flat leaf created with false, appended after the Monatstabelle group as the last child
      // of Ruhestandsdisplay.
      ruhestandsdisplay.Add(new print_args_entry(_print_zve_str, false));

      List<print_args_entry> übersicht_kunde = new List<print_args_entry>();
      übersicht_kunde.Add(new print_args_entry(_print_basis_str, true));
      übersicht_kunde.Add(new print_args_entry(_print_direkt_str, true));
      übersicht_kunde.Add(new print_args_entry(_print_ukasse_str, true));
      übersicht_kunde.Add(new print_args_entry(_print_riester_str, true));
      übersicht_kunde.Add(new print_args_entry(_print_leibrente_str, true));
      übersicht_kunde.Add(new print_args_entry(_print_investment_str, true));

      // Built the same way as übersicht_kunde but from the trailing-space constants. Each list
      // goes to its own Detailtabellen group.
      List<print_args_entry> übersicht_partner = new List<print_args_entry>();
      übersicht_partner.Add(new print_args_entry(_print_basis_p_str, true));
      übersicht_partner.Add(new print_args_entry(_print_direkt_p_str, true));
      übersicht_partner.Add(new print_args_entry(_print_ukasse_p_str, true));
      übersicht_partner.Add(new print_args_entry(_print_riester_p_str, true));
      übersicht_partner.Add(new print_args_entry(_print_leibrente_p_str, true));
      übersicht_partner.Add(new print_args_entry(_print_investment_p_str, true));

      // These are the Schichtenvergleich children in the order passed: Vorwort, Versorgungslücke,
      // Erforderliche Bruttorenten, the four Aufwandsvergleich entries, the Kunde then Partner
      // detail groups, and Optimierung last.
      List<print_args_entry> schichtenvergleich = new List<print_args_entry>();
      schichtenvergleich.Add(new print_args_entry(_print_schichtenvergleich_vorwort_str, true));
      schichtenvergleich.Add(new print_args_entry(_print_versorgungsluecke_str, true));
      schichtenvergleich.Add(new print_args_entry(_print_erforderliche_bruttorenten_str, true));
      schichtenvergleich.Add(new print_args_entry(_print_aufwandsvergleich_str, true));
      schichtenvergleich.Add(new print_args_entry(_print_aufwandsvergleich_ep_str, true));
      schichtenvergleich.Add(new print_args_entry(_print_aufwandsvergleich_experte_str, true));
      schichtenvergleich.Add(new print_args_entry(_print_aufwandsvergleich_experte_ep_str, true));
      schichtenvergleich.Add(new print_args_entry(_print_schichtenvergleich_tabellen_str, true, übersicht_kunde));
      schichtenvergleich.Add(new print_args_entry(_print_schichtenvergleich_tabellen_p_str, true, übersicht_partner));

      // Each child and the Optimierung group itself carry eFPVersion.PROfessional. The leaves use
      // the three-argument overload; the group uses the four-argument one, which also takes the
      // child list.
      List<print_args_entry> optimierung = new List<print_args_entry>();
      optimierung.Add(new print_args_entry(_print_optimierung_durchführungswege_str, true, eFPVersion.PROfessional));
      optimierung.Add(new print_args_entry(_print_detailtabellen_optimierung_str, true, eFPVersion.PROfessional));
      optimierung.Add(new print_args_entry(_print_rdnachopt_str, true, eFPVersion.PROfessional));

      // Appended after both Detailtabellen groups, so Optimierung is the last child of
      // Schichtenvergleich. The optimierung list is already complete at this point.
      schichtenvergleich.Add(new print_args_entry(_print_optimierung_str, true, eFPVersion.PROfessional, optimierung));

      // Nothing in this constructor touches _print_args_list before this line. So the
      // InitDeckblattInhaltsverzeichnis entries come first, even though the child lists were built
      // earlier.
      _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis());

      // The top-level order is Stammdaten, Ruhestandsdisplay with its subtree, Schichtenvergleich
      // with its subtree, then Notizen last.
      _print_args_list.Add(new print_args_entry(_print_stammdaten_str, true));
      _print_args_list.Add(new print_args_entry(_print_ruhestandsdisplay_str, true, ruhestandsdisplay));
      _print_args_list.Add(new print_args_entry(_print_schichtenvergleich_str, true, schichtenvergleich));

      _print_args_list.Add(new print_args_entry(_print_notizen_str, true));

    }

  }
}
