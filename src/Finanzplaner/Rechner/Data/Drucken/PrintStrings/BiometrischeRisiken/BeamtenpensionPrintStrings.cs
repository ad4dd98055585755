/*
 * Holds the printout section titles for the civil-servant pension calculator as compile-time
 * constants. None carries a PrintAttribute.
 */
namespace Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken
{
    public class BeamtenpensionPrintStrings
    {
        public const string _print_pension_str = "Pensions-Rechner für Beamte";

        /// <summary>
        /// A constant expression, so the compiler folds it into the single literal "Dienstbezüge
        /// vs. Ruhegehalt". Code in other assemblies gets that literal baked in when it compiles.
        /// </summary>
        public const string _print_dienstbezuege_str = "Dienstbezüge" +" "+ "vs." +" "+ "Ruhegehalt";

        public const string _print_berechnungshinweise_str = "Berechnungshinweise";

        public const string _print_la_str = "Lebensarbeitseinkommen";
        public const string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
        public const string _print_notizen_str = "Notizen";
        public const string _print_beidepartner_str = "Kunde und Partner drucken";
    }
}
