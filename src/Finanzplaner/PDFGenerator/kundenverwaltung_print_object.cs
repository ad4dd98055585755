/*
 * Sets the default file name and takes the print entry list from a new stammdaten_print_object
 * instead of building its own.
 */
namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Klasse zur Anzeige der Einstellungen zum Drucken der Kundenverwaltung
    /// </summary>
    public sealed class kundenverwaltung_print_object : print_object
    {
        public const string _print_notizen_str = "Notizen";
        public const string _print_zusatzangaben_str = "Zusatzangaben";
        public const string _print_renten_str = "Rentenvorgaben";

        public kundenverwaltung_print_object() : base()
        {
            DefaultFilename = "Kundenverwaltung";
            // Assignment, not AddRange: whatever list the base constructor left in
            // _print_args_list is replaced outright.
            _print_args_list = new stammdaten_print_object().PrintArgsList;
        }
    }
}
