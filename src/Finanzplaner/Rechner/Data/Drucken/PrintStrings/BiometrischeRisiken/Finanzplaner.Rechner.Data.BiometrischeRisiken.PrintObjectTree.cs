/*
 * Holds the print captions for the Versorgungsstatus screen as static strings. The insurance-list
 * captions are grouped in the nested Versicherungslisten class and reached through a field tagged
 * Print(HasSubnodes = true).
 */
using Finanzplaner.Rechner.Data.Drucken.PrintObjects;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Kundenverwaltung;

namespace Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken
{
  public class VersorgungsstatusPrintStrings
  {
    public static string _print_stammdaten_str = "Stammdaten";
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static Versicherungslisten _print_versicherungsliste = new Versicherungslisten();
    public static string _print_Berechnungsvorgaben_str = "Berechnungsvorgaben";
    public static string _print_Vorschlaege_str = "Vorschläge";
    public static string _print_chart_str = "Übersicht Versorgungsstatus";
    public static string _print_chart_voeschlaege_str = "Vorschläge Versorgungsstatus";
    public static string _print_beratungsprotokoll_str = "Beratungsprotokoll";
    public static string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
    public static string _print_notizen_str = "Notizen";
    public static string _print_partner_str = "Kunde und Partner drucken";

    public class Versicherungslisten
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static string _root_print_versicherungsliste = "Versicherungsliste";
      /// <summary>
      /// Both child captions are read from StammdatenPrintStrings.VersicherungslistenNode when this
      /// type is initialized, so they start with the Stammdaten text. A later reassignment of the
      /// source does not reach these copies.
      /// </summary>
      public static string _print_personenversicherung_str = StammdatenPrintStrings.VersicherungslistenNode._print_personenversicherung_str;
      public static string _print_altersvorsorgen_str = StammdatenPrintStrings.VersicherungslistenNode._print_altersvorsorgen_str;
    }
  }
}
