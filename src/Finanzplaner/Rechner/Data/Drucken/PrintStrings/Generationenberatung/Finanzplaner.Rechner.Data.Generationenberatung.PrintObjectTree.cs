/*
 * Declares the print captions for the generational-planning calculators: Erbfolge, Privatbilanz,
 * Erbschaftsteuer and Vorsorgeverfügungen. Erbfolge uses const captions and the others mostly
 * static readonly ones. Privatbilanz and Vorsorgeverfügungen each group part of their captions in
 * a nested class with an IsRootLabel string, reached through a field tagged Print(HasSubnodes =
 * true).
 */
using Finanzplaner.Rechner.Data.Drucken.PrintObjects;

namespace Finanzplaner.Rechner.Data.Drucken.PrintStrings.Generationenberatung
{
  /// <summary>
  /// Flat const captions with no Print tags, compiled into any code that reads them.
  /// </summary>
  public class ErbfolgePrintStrings
  {
    public const string _print_erbfolge_str = "Erbfolge";
    public const string _print_erbenliste_str = "Erbenliste";
    public const string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
    public const string _print_notizen_str = "Notizen";
  }

  #region Privatbilanz
  public class PrivatbilanzPrintStrings
  {
    /// <summary>
    /// The root label "Privatbilanz" heads the table and details captions.
    /// </summary>
    public class PrivatbilanzInnerStrings
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static readonly string _print_privatbilanz_str = "Privatbilanz";
      public static readonly string _print_privatbilanz_tabelle = "Privatbilanz - Tabelle";
      public static readonly string _print_privatbilanz_details_str = "Privatbilanz - Details";
    }

    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static readonly PrivatbilanzInnerStrings _print_privatbilanz_node = new PrivatbilanzInnerStrings();
    /// <summary>
    /// These two captions are plain static, not readonly like the group field above, so they can be
    /// reassigned at runtime.
    /// </summary>
    public static string _print_kreis_diagramm_str = "Privatbilanz Kreisdiagramme";
    public static string _print_diagramm_entwicklung_str = "Entwicklung des Privatvermögens (zum Stichtag 31.12.)";
    public static string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
  }
  #endregion

  public class ErbschaftsteuerPrintStrings
  {
    public static readonly string _print_erbschaftsteuer = "Erbschaftsteuer";
    public static readonly string _print_erbschaftsteuer_Grafiken = "Diagramm";
    /// <summary>
    /// This Hinweis text is longer than the "Wichtiger Hinweis" used by the other classes, so a
    /// comparison by value will not match it to them.
    /// </summary>
    public static readonly string _print_wichtiger_hinweis_str = "Wichtiger Hinweis zur Erbschaftsteuer";
    public static readonly string _print_notizen_str = "Notizen";
  }

  public class VorsorgeverfuegungenPrintStrings
  {
    public static readonly string _print_grafik_str = "Diagramm";
    public static readonly string _print_protokoll_str = "Protokoll";
    /// <summary>
    /// The field is declared before the nested VorsorgeverfuegungenHinweise class. In C# the
    /// textual order of a nested type and the field using it does not matter.
    /// </summary>
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static readonly VorsorgeverfuegungenHinweise _print_hinweise = new VorsorgeverfuegungenHinweise();
    public static readonly string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
    public static readonly string _print_Notizen_str = "Notizen";

    /// <summary>
    /// Seven Hinweise captions hang under the root label "Hinweise": one general caption and one
    /// for each kind of document.
    /// </summary>
    public class VorsorgeverfuegungenHinweise
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static readonly string _print_Hinweise_str = "Hinweise";
      public static readonly string _print_hinweis_allgemein = "Allgemeiner Hinweis";
      public static readonly string _print_hinweis_vorsorgevollmacht_str = "Hinweise Vorsorgevollmacht";
      public static readonly string _print_hinweis_betreuungsverfuegung_str = "Hinweise Betreuungsverfügung";
      public static readonly string _print_hinweis_patientenverfuegung_str = "Hinweise Patientenverfügung";
      public static readonly string _print_hinweis_sorgerechtsverfuegung_str = "Hinweise Sorgerechtsverfügung";
      public static readonly string _print_hinweis_testament_str = "Hinweise Testament";
      public static readonly string _print_hinweis_unternehmervollmacht_str = "Hinweise Unternehmervollmacht";
    }
  }
}
