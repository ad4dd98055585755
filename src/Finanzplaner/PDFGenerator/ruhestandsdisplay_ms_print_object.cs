/*
 * Builds the print tree for the Monatssalden output. After the InitDeckblattInhaltsverzeichnis
 * entries come a Jahresbetrachtung group and a Monatstabelle group, each with four children for
 * the ranges bis RB, ab RB, aktuelles Jahr and relevante Jahre. A flat Verlauf Entnahmephase entry
 * follows. Every entry is created with true, and each child list is filled by a collection
 * initializer before it is passed to its parent.
 */
using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
  public sealed class ruhestandsdisplay_ms_print_object : print_object
  {
    public const string _print_jahresbetrachtung_str                    = "Jahresbetrachtung";
    public const string _print_alleseiten_jahr_bis_rb__str              = "Jahresbetrachtungen (bis RB)";
    public const string _print_alleseiten_jahr_ab_rb__str               = "Jahresbetrachtungen (ab RB)";
    public const string _print_alleseiten_jahr_aktuelles_jahr__str      = "Jahresbetrachtungen (aktuelles Jahr)";
    public const string _print_alleseiten_jahr_relevante_jahre__str     = "Jahresbetrachtungen (relevante Jahre)";
    public const string _print_monatstabelle_str                        = "Monatstabelle";
    public const string _print_alleseiten_monat_bis_rb_str              = "Monatstabellen (bis RB)";
    public const string _print_alleseiten_monat_ab_rb_str               = "Monatstabellen (ab RB)";
    public const string _print_alleseiten_monat_aktuelles_jahr_str      = "Monatstabellen (aktuelles Jahr)";
    public const string _print_alleseiten_monat_relevante_jahre_str     = "Monatstabellen (relevante Jahre)";
    public const string _print_detaildarstellung_str                    = "Detaildarstellung";
    public const string _print_detaildarstellung_alle_jahre_str         = "Detaildarstellung alle Jahre";
    public const string _print_verlauf_entnahme_str                     = "Verlauf Entnahmephase";
    public const string _print_bedarf_liquiditaet_str                   = "Bedarf & Liquidität";

    public ruhestandsdisplay_ms_print_object()
    {
        DefaultFilename = "Monatssalden";

        _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis());

        // This has the same four ranges, in the same order, as the Monatstabelle list below, so
        // the two groups have parallel children.
        List<print_args_entry> alleseitenjahr = new List<print_args_entry>()
        {
          new print_args_entry(_print_alleseiten_jahr_bis_rb__str          , true),
          new print_args_entry(_print_alleseiten_jahr_ab_rb__str           , true),
          new print_args_entry(_print_alleseiten_jahr_aktuelles_jahr__str  , true),
          new print_args_entry(_print_alleseiten_jahr_relevante_jahre__str , true)
        };

        // The group is created with true and takes alleseitenjahr as its child list through the
        // three-argument constructor.
        _print_args_list.Add(new print_args_entry(_print_jahresbetrachtung_str, true, alleseitenjahr));

        List<print_args_entry> alleseitenmonat = new List<print_args_entry>()
        {
          new print_args_entry(_print_alleseiten_monat_bis_rb_str          , true),
          new print_args_entry(_print_alleseiten_monat_ab_rb_str           , true),
          new print_args_entry(_print_alleseiten_monat_aktuelles_jahr_str  , true),
          new print_args_entry(_print_alleseiten_monat_relevante_jahre_str , true)
        };
        // The Monatstabelle group follows the Jahresbetrachtung group in the top-level list.
        _print_args_list.Add(new print_args_entry(_print_monatstabelle_str, true, alleseitenmonat));

        // This is the only top-level leaf after the two groups, and it is appended last.
        _print_args_list.Add(new print_args_entry(_print_verlauf_entnahme_str, true));
    }


  }
}
