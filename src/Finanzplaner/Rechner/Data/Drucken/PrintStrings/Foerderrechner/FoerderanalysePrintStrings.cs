/*
 * Groups German print labels into a root class and two nested classes headed by the labels
 * "Datenerfassung" and "Analyse". Every label is a public static field, so the empty constructors
 * create instances with no state of their own. The root class exposes one static instance of each
 * nested class. Those two fields and each nested class's first label carry Print attribute
 * settings.
 */
using Finanzplaner.Rechner.Data.Drucken.PrintObjects;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Kundenverwaltung;

namespace Finanzplaner.Rechner.Data.Drucken.PrintStrings.Foerderrechner
{
    public class FoerderanalysePrintStrings
    {
        #region constructors
        public FoerderanalysePrintStrings()
        {
        }
        #endregion

        #region member        

        /// <summary>
        /// The instance holds no labels itself; the nested class keeps its values in static fields.
        /// </summary>
        [Print(HasSubnodes = true)]
        public static FoerderanalyseDatenerfassung _print_datenerfassung = new FoerderanalyseDatenerfassung();
        [Print(HasSubnodes = true)]
        public static FoerderanalyseAnalyse _print_analyse_node = new FoerderanalyseAnalyse();
        /// <summary>
        /// These two labels have no Print attribute, unlike the two instance fields above.
        /// </summary>
        public static string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
        public static string _print_notizen_str = "Notizen";
        #endregion

        #region subclasses

        public class FoerderanalyseDatenerfassung
        {
            public FoerderanalyseDatenerfassung()
            {

            }   

            /// <summary>
            /// In each nested class, only this first label has IsRootLabel set.
            /// </summary>
            [Print(IsRootLabel = true)]
            public static string _print_stammdaten_str = "Datenerfassung";
            public static string _print_personendaten_analysedaten_str = "Personendaten / Analysedaten";
            /// <summary>
            /// The string reference is copied once, at type initialization, so a later reassignment
            /// of the source field does not change this one.
            /// </summary>
            public static string _print_altersvorsorgen_str = StammdatenPrintStrings.VersicherungslistenNode._print_altersvorsorgen_str;           
        }

        public class FoerderanalyseAnalyse
        {
            #region constructors
            public FoerderanalyseAnalyse()
            {
                
            }
            #endregion

            [Print(IsRootLabel = true)]
            public static string _print_analyse_str = "Analyse";
            public static string _print_entwicklung_steuerersparnisse_str = "Entwicklung Steuerersparnisse";   
            public static string _print_berechnungsparameter_str = "Berechnungsparameter";
            public static string _print_vergleich_bruttobeitraege_vergleich_str = "Vergleich Bruttobeiträge";
            public static string _print_ranking_nach_effektivzins_str = "Ranking nach Effektivzins";
            public static string _print_vergleich_bruttobeitraege_tabelle_str = "Vergleich Bruttobeiträge Tabelle";
            public static string _print_beitragsvergleich_str = "Beitragsvergleich monatlich";
            public static string _print_rentenauszahlung_monatlich_str = "Rentenauszahlung monatlich";
        }
        #endregion
    }
}
