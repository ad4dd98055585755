/*
 * Declares the print captions for the Vertragsoptimierung calculator: flat captions around an
 * Analyse group that is reached through a field tagged Print(HasSubnodes = true).
 */
using Finanzplaner.Rechner.Data.Drucken.PrintObjects;

namespace Finanzplaner.Rechner.Data.Drucken.PrintStrings.Kostenlose
{
  public class VertragsoptimierungPrintStrings
  {
    public static string _print_bestandsvertraege = "Bestandsverträge";
    /// <summary>
    /// The Analyse group's root label heads five captions, from Vorschläge to Fazit.
    /// </summary>
    public class VertragsoptimierungAnalyse
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static string _root_print_analyse = "Analyse";
      public static string _print_vorschlaege = "Vorschläge";
      public static string _print_neuvertraege = "Neuverträge";
      public static string _print_vorher_nachher_vergleich = "Vorher-Nachher Vergleich";
      public static string _print_vorher_nachher_diagramme = "Vorher-Nachher Diagramm";
      public static string _print_fazit = "Fazit";
    }
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static VertragsoptimierungAnalyse _print_analyse = new VertragsoptimierungAnalyse();
    public static string _print_beratungsdokumentation = "Beratungsdokumentation";
    public static string _print_beratungsdokumentation_neuvertraege = "Beratungsdokumentation Neuverträge";

    /// <summary>
    /// Kenntnisnahme is the only caption here tagged Print(IsHidden = true). It is still declared
    /// and initialized like every other caption.
    /// </summary>
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsHidden = true)]
    public static string _print_beratungsdokumentation_kenntnisnahme = "Kenntnisnahme";
  }
}
