/*
 * Fills the print list for the Inflationsrechner output with the InitDeckblattInhaltsverzeichnis
 * entries, then seven flat entries ending with Notizen. Each entry is created with true, and no
 * entry has children.
 */
using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
  public sealed class inflationsrechner_print_object : print_object
  {
    public const string _print_text_teuerungsraten_str              = "Durchschnittliche Teurungsraten";
    public const string _print_text_kaufkraftverlust_str            = "Kaufkraftverlust durch Inflation";
    public const string _print_text_kaufkrafterhalt_str             = "Kaufkrafterhalt nach Inflation";
    public const string _print_table_kaufkraftverlust_teuerung_str  = "Kaufkrafterhalt durch Teuerung";
    public const string _print_chart_preisindizes_str               = "Diagramme abgezinste Verbraucherpreisindizes";
    public const string _print_chart_lebenshaltung_str              = "Diagramme Preisindex für die Lebenshaltung";

    public const string _print_notizen_str = "Notizen";

    public inflationsrechner_print_object()
    {
      DefaultFilename = "Inflationsrechner";

      _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis());
      // The seven Add calls follow the declaration order of the constants above, one call per
      // constant.
      _print_args_list.Add(new print_args_entry(_print_text_teuerungsraten_str             , true));
      _print_args_list.Add(new print_args_entry(_print_text_kaufkraftverlust_str           , true));
      _print_args_list.Add(new print_args_entry(_print_text_kaufkrafterhalt_str            , true));
      _print_args_list.Add(new print_args_entry(_print_table_kaufkraftverlust_teuerung_str , true));
      _print_args_list.Add(new print_args_entry(_print_chart_preisindizes_str              , true));
      _print_args_list.Add(new print_args_entry(_print_chart_lebenshaltung_str             , true));
      _print_args_list.Add(new print_args_entry(_print_notizen_str                         , true));

    }

  }
}
