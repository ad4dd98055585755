/*
 * Provides the survivor-pension printout titles as constants. "Verlauf Tabelle" is folded from two
 * literals joined by a space. None of the titles carries a PrintAttribute.
 */
namespace Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken
{
    public class HinterbliebenenrentePrintStrings
    {

        #region Public Properties

        public const string _print_berechnung_str = "Berechnung";
        public const string _print_verlauf_str = "Verlauf" + " " + "Tabelle";

        public const string _print_chart_todesursachen_str = "Chart Todesursachen";


        public const string _print_wichtigerhinweis_str = "Wichtiger Hinweis";
        public const string _print_notizen_str = "Notizen";

        public const string _print_beidepartner_str = "Kunde und Partner drucken";
        #endregion
    }
}
