/*
 * Declares the print captions for the Firmenberechnung, Gehaltsrechner, Basis-Rente, Riester and
 * Fondspolice-versus-Depot calculators. Each outer class holds flat captions and groups related
 * ones in nested classes. In each group one string is tagged Print(IsRootLabel = true), and the
 * enclosing class reaches the group through a field tagged Print(HasSubnodes = true). Groups can
 * themselves hold groups: Gehaltsabrechnung contains its Übersicht group, and Basis-Rente Analyse
 * contains the BV and Neue Basis-Rente groups. Several Datenerfassung captions are not written out
 * but copied from StammdatenPrintStrings.VersicherungslistenNode at type initialization.
 */
using Finanzplaner.Rechner.Data.Drucken.PrintObjects;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Kundenverwaltung;

namespace Finanzplaner.Rechner.Data.Drucken.PrintStrings.Foerderrechner
{
  /// <summary>
  /// Flat Firmenberechnung captions with no Print tags. The Firmenberechnung group nested in
  /// GehaltsrechnerPrintStrings repeats two of these texts in separate fields, so editing one copy
  /// does not change the other.
  /// </summary>
  public class FirmenberechnungPrintStrings
  {
    public static string _print_firmenberechnung_str = "Firmenberechnung";
    public static string _print_agfinanziertebAV = "Arbeitgeberfinanzierte bAV";
    public static string _print_fazit = "Fazit";
    public static string _print_diagramm = "Diagramm";
  }

  /// <summary>
  /// Captions for the Gehaltsrechner, with six nested groups: Gehaltsabrechnung,
  /// Variantenberechnung, Arbeitgeberansichten, Firmenberechnung, Lohn-/Gehaltszettel and
  /// Kurzfassung. Each group is attached by its own HasSubnodes field further down.
  /// </summary>
  public class GehaltsrechnerPrintStrings
  {
    /// <summary>
    /// Besides its own captions, this group holds the Übersicht subgroup, so the Gehaltsabrechnung
    /// branch is two levels deep.
    /// </summary>
    public class GehaltsrechnerGehaltsabrechnung
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static string _print_gehaltsabrechnung_root_str = "Gehaltsabrechnung";
      public static string _print_eingaben_str = "Eingaben";
      /// <summary>
      /// Subgroup nested inside Gehaltsabrechnung. Its root label heads the two optimised variants
      /// below it.
      /// </summary>
      public class GehaltsrechnerGehaltsabrechnungUebersicht
      {
        [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
        public static string _print_gehaltsabrechnungen_uebersicht_str = "Übersicht Gehaltsabrechnung";
        public static string _print_gehaltsabrechnungen_uebersicht_optimiert_str = "optimiert";
        public static string _print_gehaltsabrechnungen_uebersicht_optimiert_bav_str = "optimiert mit bAV";
      }
      /// <summary>
      /// A group field inside a group: it attaches the Übersicht subgroup here in the same way the
      /// outer class attaches its top-level groups.
      /// </summary>
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
      public static GehaltsrechnerGehaltsabrechnungUebersicht _print_gehaltsabrechnung_uebersicht = new GehaltsrechnerGehaltsabrechnungUebersicht();
      /// <summary>
      /// The only Gehaltsabrechnung caption with a MinVersion, set to Standard.
      /// </summary>
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.Standard)]
      public static string _print_jahresbetrachtung_str = "Jahresbetrachtung";
    }
    /// <summary>
    /// The "(Variante)" suffix keeps these texts different from "Eingaben" in the Gehaltsabrechnung
    /// group and from "Arbeitgeberansicht" in the Arbeitgeberansichten group.
    /// </summary>
    public class GehaltsrechnerVariantenberechnung
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static string _print_variantenberechnung_root_str = "Variantenberechnung";
      public static string _print_varianten_eingaben_str = "Eingaben (Variante)";
      public static string _print_varianten_an_ansicht_str = "Arbeitnehmeransicht (Variante)";
      public static string _print_varianten_ag_ansicht_str = "Arbeitgeberansicht (Variante)";
      public static string _print_varianten_diagramm_str = "Diagramm Aufteilung bAV (Variante)";
      public static string _print_varianten_diagramm_tabelle_str = "Tabelle Aufteilung bAV (Variante)";
    }
    public class GehaltsrechnerArbeitgeberansichten
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static string _print_arbeitgeberansichten = "Arbeitgeberansichten";
      public static string _print_arbeitgeberansicht_str = "Arbeitgeberansicht";
      public static string _print_arbeitgeberansicht_optimierung_str = "Arbeitgeberansicht Optimierung";
    }
    /// <summary>
    /// The root label ends in a space, so it differs from the child caption "Firmenberechnung" just
    /// below it. Trimming that space would make the root and child texts identical.
    /// </summary>
    public class Firmenberechnung
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static string _print_firmenberechnungen_str = "Firmenberechnung ";
      public static string _print_firmenberechnung_str = "Firmenberechnung";
      public static string _print_agfinanziertebAV = "Arbeitgeberfinanzierte bAV";
    }
    /// <summary>
    /// The root label has no MinVersion, but all ten child captions are tagged PROfessional. The
    /// field that attaches this group also carries PROfessional.
    /// </summary>
    public class GehaltsrechnerLohnGehaltZettel
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static string _print_gehaltszettel_root_str = "Lohn-/Gehaltszettel";

      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.PROfessional)]
      public static string _print_gehaltszettel_aktuell_str = "Aktuell";

      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.PROfessional)]
      public static string _print_gehaltszettel_optimiert_str = "Optimiert";

      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.PROfessional)]
      public static string _print_gehaltszettel_optimiert_alternative_str = "Optimiert Alternative";

      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.PROfessional)]
      public static string _print_gehaltszettel_neue_bav_str = "Nach neuer bAV";

      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.PROfessional)]
      public static string _print_gehaltszettel_neue_bav_2_str = "Nach neuen bAVs";

      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.PROfessional)]
      public static string _print_gehaltszettel_neue_ZK_str = "Nach Zeitkonto";

      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.PROfessional)]
      public static string _print_gehaltszettel_neue_bav_A_str = "Nach neuer bAV - Variante 1";
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.PROfessional)]
      public static string _print_gehaltszettel_neue_bav_B_str = "Nach neuer bAV - Variante 2";

      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.PROfessional)]
      public static string _print_gehaltszettel_neue_bav_C_str = "Nach neuer bAV - Variante 3";
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.PROfessional)]
      public static string _print_gehaltszettel_arbeitgeberbelastung_str = "Arbeitgeberbelastung anzeigen";
    }
    public class GehaltsrechnerKurzfassung
    {
      /// <summary>
      /// The root text is "Kurzfassung" followed by two spaces, which sets it apart from the child
      /// caption "Kurzfassung". In the same way, the Hinweis caption below ends in two spaces and
      /// so differs from the outer class's "Wichtiger Hinweis". Trimming either would make the
      /// paired texts equal.
      /// </summary>
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static string _title = "Kurzfassung  ";

      public static string _print_kurzfassung_str = "Kurzfassung";
      public static string _print_Auswirkungen_optimierung_str = "Auswirkungen Optimierung";
      public static string _print_wichtiger_hinweis_kurzfassung_str = "Wichtiger Hinweis  ";
    }
    public static string _print_Einleitung_str = "Einleitung";
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static GehaltsrechnerGehaltsabrechnung _print_gehaltsabrechnung = new GehaltsrechnerGehaltsabrechnung();
    /// <summary>
    /// A standalone top-level caption, tagged PROfessional like the Lohn-/Gehaltszettel group.
    /// </summary>
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.PROfessional)]
    public static string _print_rente_str = "Rentenhochrechnung neue bAV";
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static GehaltsrechnerVariantenberechnung _print_gehaltsrechner_variantenberechnung = new GehaltsrechnerVariantenberechnung();

    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static GehaltsrechnerArbeitgeberansichten _print_gehaltsrechner_arbeitgeberansichten = new GehaltsrechnerArbeitgeberansichten();

    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static Firmenberechnung _print_firmenberechnungen = new Firmenberechnung();

    /// <summary>
    /// The only group field in this file that sets both MinVersion and HasSubnodes in one Print
    /// attribute.
    /// </summary>
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.PROfessional, HasSubnodes = true)]
    public static GehaltsrechnerLohnGehaltZettel _print_gehaltsrechner_lohnzettel = new GehaltsrechnerLohnGehaltZettel();
    public static string _print_notizen_str = "Notizen";
    public static string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static GehaltsrechnerKurzfassung _print_gehaltsrechner_kurzfassung = new GehaltsrechnerKurzfassung();
  }

  /// <summary>
  /// Basis-Rente captions form three levels. Datenerfassung and Analyse hang off this class, and
  /// Analyse in turn holds the Bestehende-Vorsorgeaufwendungen and Neue-Basis-Rente groups.
  /// </summary>
  public class BasisRentePrintStrings
  {
    public class BasisrenteDatenerfassung
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static string _print_stammdaten_str = "Datenerfassung";
      public static string _print_personendaten_analysedaten_str = "Personendaten / Analysedaten";
      /// <summary>
      /// These three captions are copied from StammdatenPrintStrings.VersicherungslistenNode when
      /// the type initializes, so they begin with the same text as the Stammdaten insurance lists.
      /// Later changes to the source do not reach them.
      /// </summary>
      public static string _print_altersvorsorgen_str = StammdatenPrintStrings.VersicherungslistenNode._print_altersvorsorgen_str;
      public static string _print_geldanlagen_str = StammdatenPrintStrings.VersicherungslistenNode._print_geldanlagen_str;
      public static string _print_beteiligungen_str = StammdatenPrintStrings.VersicherungslistenNode._print_beteiligungen_str;
    }

    public class BasisRenteBV
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static string _print_bv_bestehende_vorsorgen_root_str = "Bestehende Vorsorgeaufwendungen";
      public const string _print_bv_vorsorgeaufwendungen_str = "Vorsorgeaufwendungen";
      public const string _print_bv_ergebnis_bestand_str = "Ergebnis Bestand";
      public const string _print_bv_ergebnis_bestand_unterschriftsfeld_str = "Ergebnis Bestand Unterschriftsfeld";
      public const string _print_annahmen_str = "Annahmen";
      public const string _print_bv_tabelle_bestehende_vorsorgen_str = "Tabelle";
      public const string _print_bv_guenstigerpruefung_str = "Berechnung der Günstigerprüfung";
    }

    public class BasisRenteNeueBR
    {
      /// <summary>
      /// Every caption in this group is const, the root label included.
      /// </summary>
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public const string _print_nb_neue_basisrente_root_str = "Neue Basis-Rente";
      public const string _print_nb_max_beitrag_str = "Ermittlung Höchstbeitrag";
      public const string _print_nb_steuervorteile_str = "Günstigerprüfung bestehende Steuervorteile";
      public const string _print_nb_beitragsverlauf_str = "Beitragsverlauf";
      public const string _print_nb_ergebnisuebersicht_str = "Ergebnisübersicht";
      public const string _print_nb_vergleich_str = "Vergleich";
    }

    /// <summary>
    /// This group is also tagged Print(HasSubnodes = true) on its class declaration, not only on
    /// the field that attaches it (_print_basisrente_analyse); no other group class here is tagged
    /// this way.
    /// </summary>
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public class BasisRenteAnalyse
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static string _print_analyse_root_str = "Analyse";
      /// <summary>
      /// These two fields attach the BV and Neue-Basis-Rente groups beneath Analyse, which makes
      /// them the third level of the Basis-Rente tree.
      /// </summary>
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
      public static BasisRenteBV _print_basisrente_bv = new BasisRenteBV();
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
      public static BasisRenteNeueBR _print_basisrente_neue_basis_rente = new BasisRenteNeueBR();
      public static string _print_optionen_str = "Optionen";
      public static string _print_erlaeuterungen_str = "Erläuterungen";
    }

    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static BasisrenteDatenerfassung _print_datenerfassung = new BasisrenteDatenerfassung();

    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static BasisRenteAnalyse _print_basisrente_analyse = new BasisRenteAnalyse();

    public const string _print_notizen_str = "Notizen";
    public const string _print_wichtigerhinweis_str = "Wichtiger Hinweis";
  }

  public class RiesterRechnerPrintStrings
  {
    /// <summary>
    /// Mirrors the Basis-Rente Datenerfassung group. The three insurance-list captions are again
    /// copied from StammdatenPrintStrings.VersicherungslistenNode, here under field names without
    /// the _str suffix.
    /// </summary>
    public class RiesterRechnerDatenerfassung
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static string _print_datenerfassung_str = "Datenerfassung";
      public static string _print_personendaten_analysedaten_str = "Personendaten / Analysedaten";
      public static string _print_altersvorsorgen = StammdatenPrintStrings.VersicherungslistenNode._print_altersvorsorgen_str;
      public static string _print_geldanlagen = StammdatenPrintStrings.VersicherungslistenNode._print_geldanlagen_str;
      public static string _print_beteiligungen = StammdatenPrintStrings.VersicherungslistenNode._print_beteiligungen_str;
    }

    public class RiesterRechnerAnalyse
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static string _print_analyse_str = "Analyse";
      public static string _print_beitragsverlauf_diagramm_str = "Beitragsverlauf Diagramm";
      public static string _print_beitragsverlauf_tabelle_str = "Beitragsverlauf Tabelle";
      public static string _print_optionen_str = "Optionen";
      public static string _print_riesterangaben_bestand_str = "Riesterangaben Bestand";
      public static string _print_auswertung_str = "Auswertung";

      /// <summary>
      /// The only Riester caption with a MinVersion, set to PROfessional.
      /// </summary>
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(MinVersion = eFPVersion.PROfessional)]
      public static string _print_hochrechnung_str = "Hochrechnung";
    }

    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static RiesterRechnerDatenerfassung print_datenerfassung = new RiesterRechnerDatenerfassung();
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static RiesterRechnerAnalyse print_analyse = new RiesterRechnerAnalyse();

    public static string _print_notizen_str = "Notizen";
    public static string _print_Erlauterungen_str = "Erläuterungen";
  }

  /// <summary>
  /// Fondspolice-versus-Depot captions: four flat captions, then the Kosten and Tabellen groups,
  /// then three more flat captions.
  /// </summary>
  public class FondspoliceVsDepotPrintStrings
  {
    public static string _print_stammdaten_str = "Stammdaten";
    public static string _print_berechnungsparameter_str = "Steuer- / Fondsparameter";
    public static string _print_berechnung_str = "Berechnung";
    public static string _print_diagramm_str = "Diagramm";

    public class FondspoliceVsDepotTabellen
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static string _print_tabellen_str = "Tabellen";
      public static string _print_tabelle_2009_str = "Fondsanlage";
      public static string _print_tabelle_fondspolice_str = "Fondspolice";
    }
    public class FondspoliceVsDepotKosten
    {
      [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(IsRootLabel = true)]
      public static string _print_kosten_str = "Kosten";
      public static string _print_kosten_fondsanlage = "Kosten - Fondsanlage";
      public static string _print_kosten_fondspolice = "Kosten - Fondspolice";
    }
    /// <summary>
    /// The fields attach Kosten before Tabellen, the reverse of the order in which the two nested
    /// classes are declared above.
    /// </summary>
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static FondspoliceVsDepotKosten _print_kosten = new FondspoliceVsDepotKosten();
    [Finanzplaner.Rechner.Data.Drucken.PrintObjects.Print(HasSubnodes = true)]
    public static FondspoliceVsDepotTabellen _print_tabellen = new FondspoliceVsDepotTabellen();
    public static string _print_verlaufsgrafik_str = "Verlaufsgrafik";
    public static string _print_notizen_str = "Notizen";
    public static string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
  }
}
