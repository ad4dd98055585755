/*
 * Declares the German captions for the print sections of several investment-strategy calculators,
 * one class per calculator, as string constants and static strings. Related captions are grouped
 * in a nested class. One string in that class is tagged Print(IsRootLabel = true), and the outer
 * class reaches the group through a field tagged Print(HasSubnodes = true). Every member of these
 * nested classes is static, so the instances carry no data, and only the field's declared type
 * links it to the group. Some captions also set a Print MinVersion taken from eFPVersion.
 */
using Finanzplaner.Rechner.Data.Drucken.PrintObjects;

namespace Finanzplaner.Rechner.Data.Drucken.PrintStrings.Anlagestrategie
{
  /// <summary>
  /// Kostenrechner captions are static readonly, so they cannot be reassigned after the type is
  /// initialized.
  /// </summary>
  public class KostenrechnerPrintStrings
  {
    public static readonly string _print_berechnungsvorgaben = "Berechnungsvorgaben";
    /// <summary>
    /// Group for the detail tables: the root label names the group, and the three Berechnung
    /// captions are its children.
    /// </summary>
    public class KostenrechnerDetailsTabellen
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static readonly string _print_detailstabellen_str = "Detailstabellen für die Berechnungen";
      public static readonly string _print_berechnung1_str = "Berechnung 1";
      public static readonly string _print_berechnung2_str = "Berechnung 2";
      public static readonly string _print_berechnung3_str = "Berechnung 3";
    }
    /// <summary>
    /// This instance has no state of its own, because every member of KostenrechnerDetailsTabellen
    /// is static. To add a table caption, add a static string to that class and leave this field as
    /// it is.
    /// </summary>
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static readonly KostenrechnerDetailsTabellen _print_detailstabellen = new KostenrechnerDetailsTabellen();


    /// <summary>
    /// Group for the diagrams, built the same way as the detail tables group: one root label and
    /// four chart captions.
    /// </summary>
    public class KostenrechnerDiagramme
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static readonly string _print_diagramme_root_str = "Diagramme";
      public static readonly string _print_diagramm_vergleich_str = "Diagramm Vergleich";
      public static readonly string _print_diagramm_kostenaufteilung_str = "Diagramm Kostenaufteilung";
      public static readonly string _print_diagramm_gewinnverteilung_str = "Diagramm Gewinnaufteilung";
      public static readonly string _print_diagramm_verlauf_str = "Diagramm Verlauf";
    }
    /// <summary>
    /// Despite its _str suffix, this field holds the KostenrechnerDiagramme group, not a string.
    /// </summary>
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static readonly KostenrechnerDiagramme _print_diagramme_str = new KostenrechnerDiagramme();

    public static readonly string _print_ergebnisse = "Ergebnisse";
    public static readonly string _print_fazit_str = "Fazit";
    public static readonly string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
    public static readonly string _print_Notizen_str = "Notizen";
  }

  public class GarantiesimulationPrintStrings
  {
    /// <summary>
    /// These captions are const, so their values are compiled into every assembly that reads them,
    /// and changing one requires rebuilding those callers.
    /// </summary>
    public const string _print_berechnungsvorgaben_str = "Berechnungsvorgaben für die Vergangenheitsbetrachtung";
    public const string _print_charts_str = "Diagramme";
    public const string _print_tabelle = "Tabelle";
    #region Fazit
    public const string _print_fazit_str = "Fazit";
    #endregion

    public const string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
  }

  #region CostAverageEffect
  /// <summary>
  /// Flat captions only; no Print attributes are set in this class.
  /// </summary>
  public class CostAverageEffectPrintStrings
  {
    public const string _print_cost_average_effect_str = "Cost-Average-Effekt";
    public const string _print_notizen_str = "Notizen";
  }
  #endregion

  #region DeckungsstockLVPrintStrings
  public class DeckungsstockLVPrintStrings
  {
    public const string _print_anlageverteilung_str = "Anlageverteilung";
  }
  #endregion

  public class AnlagemixPrintStrings
  {
    /// <summary>
    /// Group of single-index charts. The root label has no MinVersion, while each of the six chart
    /// captions below it is tagged with a minimum eFPVersion of Standard.
    /// </summary>
    public class AnlagemixCharts
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public const string _print_einzelcharts_str = "Einzelcharts";
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.Standard)]
      public const string _print_dax_str = "DAX Chart";
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.Standard)]
      public const string _print_gold_str = "Gold Chart";
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.Standard)]
      public const string _print_rex_str = "REX Chart";
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.Standard)]
      public const string _print_euro_stoxx_50_str = "EURO STOXX 50 Chart";
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.Standard)]
      public const string _print_dow_jones_str = "Dow Jones Chart";
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.Standard)]
      public const string _print_s_und_p_500_str = "S und P 500 Chart";
    }

    /// <summary>
    /// Attaches the single-chart group. Its own Print attribute sets HasSubnodes but no MinVersion,
    /// even though every child caption carries Standard.
    /// </summary>
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static readonly AnlagemixCharts _print_charts = new AnlagemixCharts();

    #region Simulation
    /// <summary>
    /// The only top-level Anlagemix caption with a MinVersion, set to PROfessional.
    /// </summary>
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.PROfessional)]
    public static string _print_simulation_str = "Simulation Anlagemix";
    #endregion

    /// <summary>
    /// Unlike the Kostenrechner captions, these are plain static fields, neither readonly nor
    /// const, so any code can reassign them at runtime.
    /// </summary>
    public static string _print_zusatzinfo_str = "Zusatzinformationen";
    public static string _print_disclaimer_str = "Disclaimer";
    public static string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
    public static string _print_notizen_str = "Notizen";
  }

  #region Umlaufrendite
  public class UmlaufrenditePrintStrings
  {
    public const string print_umlaufrendite_grafik = "Umlaufrendite Grafik";
  }
  #endregion
}
