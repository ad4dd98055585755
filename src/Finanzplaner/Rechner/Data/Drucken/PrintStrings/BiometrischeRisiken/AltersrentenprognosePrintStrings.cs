/*
 * Names the sections of the retirement-pension forecast printout as string constants. Only the tax
 * section carries a PrintAttribute, which unchecks it. The other fields have no attribute instance
 * at all.
 */
using Finanzplaner.Rechner.Data.Drucken.PrintObjects;

namespace Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken
{
    public class AltersrentenprognosePrintStrings
    {

        #region Public Properties

        public const string _print_rentenprognose_str = "Rentenprognose";
        /// <summary>
        /// Because the attribute sets only IsChecked, this entry keeps the attribute's default
        /// MinVersion of Basic.
        /// </summary>
        [Print(IsChecked = false)]
        public const string _print_steuern_str = "Berechnung, Steuern und KVdR";

        public const string _print_chart_str = "Diagramm";
        public const string _print_auswertung_str = "Auswertung";
        public const string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
        public const string _print_notizen_str = "Notizen";
        public const string _print_partner_str = "Kunde und Partner drucken";
        #endregion

    }
}
