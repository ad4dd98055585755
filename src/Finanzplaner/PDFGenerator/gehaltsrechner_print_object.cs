/*
 * Assembles the list of print sections offered for the salary calculation printout. The
 * constructor fills the inherited _print_args_list in a fixed order: first the cover page and
 * table of contents, then the sections built from the GehaltsrechnerPrintStrings type, then up to
 * three optional groups. Whether each optional group is added depends on a Registrierung flag read
 * once during construction. Each optional group is a parent entry that holds a list of child
 * entries.
 */
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Foerderrechner;
using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
    public sealed class gehaltsrechner_print_object : print_object
    {
        /// <summary>
        /// These constants are passed as the first argument of the entries built below. The plain
        /// nachtrag strings belong to the first group, the _MV_ strings to the second, and the
        /// _SV_BAV_ strings to the third.
        /// </summary>
        public const string _print_nachtrag_arbeitsvertrag_str = "Nachtrag zum Arbeitsvertrag";
        public const string _print_nachtrag_arbeitsvertrag_anlagen_str = "Anlagen und Beratungsprotokoll";
        public const string _print_nachtrag_arbeitsvertrag_Werbeflaechenmietvertrag_str = "Werbung";
        public const string _print_nachtrag_arbeitsvertrag_meinungsseite_str = "Meinungsseite";
        public const string _print_nachtrag_arbeitsvertrag_verzichtserklaerung_str = "Verzichtserklärung";
        public const string _print_nachtrag_arbeitsvertrag_MV_str = "Entgeltoptimierung bba. e.V.";
        public const string _print_nachtrag_arbeitsvertrag_MV_erfassungsbogen_str = "Erfassungsbogen";
        public const string _print_nachtrag_arbeitsvertrag_MV_deckblaetter_firma_str = "Deckblätter Firma";
        public const string _print_nachtrag_arbeitsvertrag_MV_berater_str = "Unterlagen Berater";
        public const string _print_nachtrag_arbeitsvertrag_MV_ag_str = "Unterlagen Arbeitgeber";
        public const string _print_nachtrag_arbeitsvertrag_MV_an_str = "Unterlagen Arbeitnehmer";
        public const string _print_SV_BAV_str = "Entgeldumwandlung Sparkassenversicherung";
        public const string _print_SV_BAV_erhalt_str = "Bestätigung Erhalt";
        public const string _print_SV_BAV_gesundheitsdaten_str = "Einwilligung Gesundheitsdaten";
        public const string _print_SV_BAV_vereinbarung_entgeldumwandlung_str = "Vereinbarung Entgeldumwandlung";


        public gehaltsrechner_print_object() : base()
        {
            DefaultFilename = "Gehaltsberechnung";
            // The cover and contents entries are added first, so every later AddRange or Add call
            // appends after them.
            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, true));

            // The sections taken from GehaltsrechnerPrintStrings always come before the optional
            // groups.
            _print_args_list.AddRange(FillPrintList(typeof(GehaltsrechnerPrintStrings)));

            // The flags are checked only here, so changing a Registrierung flag later has no
            // effect on an object that already exists.
            if (Registrierung.DruckEntgeltoptimierung)
            {
                List<print_args_entry> entries = new List<print_args_entry>();
                // Children keep the order in which they are added, so Anlagen is listed before the
                // Nachtrag itself.
                entries.Add(new print_args_entry(_print_nachtrag_arbeitsvertrag_anlagen_str, false, eFPVersion.PROfessional, null));
                entries.Add(new print_args_entry(_print_nachtrag_arbeitsvertrag_str, false, eFPVersion.PROfessional, null));
                entries.Add(new print_args_entry(_print_nachtrag_arbeitsvertrag_meinungsseite_str, false, eFPVersion.PROfessional, null));
                entries.Add(new print_args_entry(_print_nachtrag_arbeitsvertrag_Werbeflaechenmietvertrag_str, false, eFPVersion.PROfessional, null));
                entries.Add(new print_args_entry(_print_nachtrag_arbeitsvertrag_verzichtserklaerung_str, false, eFPVersion.PROfessional, null));
                // Unlike the other groups, this parent takes a literal title rather than a
                // constant, and it also passes eFPVersion.PROfessional.
                _print_args_list.Add(new print_args_entry("Entgeltoptimierung", false, eFPVersion.PROfessional, entries));
            }

            if (Registrierung.DruckEntgeltoptimierungMV)
            {
                List<print_args_entry> entries = new List<print_args_entry>();
                entries.Add(new print_args_entry(_print_nachtrag_arbeitsvertrag_MV_erfassungsbogen_str, false, eFPVersion.PROfessional, null));
                entries.Add(new print_args_entry(_print_nachtrag_arbeitsvertrag_MV_deckblaetter_firma_str, false, eFPVersion.PROfessional, null));
                entries.Add(new print_args_entry(_print_nachtrag_arbeitsvertrag_MV_berater_str, false, eFPVersion.PROfessional, null));
                entries.Add(new print_args_entry(_print_nachtrag_arbeitsvertrag_MV_ag_str, false, eFPVersion.PROfessional, null));
                entries.Add(new print_args_entry(_print_nachtrag_arbeitsvertrag_MV_an_str, false, eFPVersion.PROfessional, null));
                // This parent uses the constructor overload that takes no eFPVersion argument,
                // although each of its children passes one.
                _print_args_list.Add(new print_args_entry(_print_nachtrag_arbeitsvertrag_MV_str, false, entries));
            }

            if (Registrierung.DruckSVBAV)
            {
                List<print_args_entry> entries = new List<print_args_entry>();
                entries.Add(new print_args_entry(_print_SV_BAV_erhalt_str, false, eFPVersion.PROfessional, null));
                entries.Add(new print_args_entry(_print_SV_BAV_gesundheitsdaten_str, false, eFPVersion.PROfessional, null));
                entries.Add(new print_args_entry(_print_SV_BAV_vereinbarung_entgeldumwandlung_str, false, eFPVersion.PROfessional, null));
                // This third group is appended last, after the two Entgeltoptimierung groups,
                // whenever its flag is set.
                _print_args_list.Add(new print_args_entry(_print_SV_BAV_str, false, entries));
            }
        }
    }
}
