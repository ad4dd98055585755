/*
 * Declares the printout section names as a tree. Each leaf is a string field holding a title. A
 * field whose type is a nested node class carries HasSubnodes, and that node class marks its
 * heading field with IsRootLabel. Other fields are marked hidden, or require a minimum version,
 * through PrintAttribute. The node fields hold instances, but those classes declare only static
 * fields, so an instance carries no data of its own. The node's titles are the static fields of
 * its type. The customer tree reuses the insurance-list titles of the financial-planning tree.
 */
using System;

namespace Finanzplaner.Rechner.Data.Drucken.PrintStrings
{
    #region Allgemein


    /// <summary>
    /// General titles such as cover page and table of contents. These are compile-time constants
    /// with no PrintAttribute.
    /// </summary>
    public class PrintStrings
    {
        public const string _print_deckblatt_str = "Deckblatt";
        public const string _print_inhaltsverzeichnis_str = "Inhaltsverzeichnis";
        public const string _print_stammdaten_str = "Stammdaten";
        public const string _print_wichtiger_hinweis_str = "Wichtiger Hinweis";
        public const string _print_notizen_str = "Notizen";
        public const string _print_partner_str = "Kunde und Partner drucken";
    }

    #endregion
}

namespace Finanzplaner.Rechner.Data.Drucken.PrintStrings.Kundenverwaltung
{
    #region Kundenverwaltung

    /// <summary>
    /// The customer-information printout. Its contract overview is the only entry here that expands
    /// into a subtree.
    /// </summary>
    public class KundeninfoPrintStrings
    {
        #region Attribute

        public static string _print_Stammdaten = "Personendaten / Analysedaten";
        public static string _print_ZieleWuensche = "Ziele & Wünsche";
        /// <summary>
        /// The instance is created during type initialization and is used only as the link to the
        /// nested class; its titles live in static fields.
        /// </summary>
        [PrintObjects.Print(HasSubnodes = true)]
        public static Vertragsspiegel _print_Vertragsspiegel = new Vertragsspiegel();
        public static string _print_Vorschlaege = "Vorschläge";
        public static string _print_EinnahmenBilanz = "Einnahmen" + " / " + "Ausgaben";
        public static string _print_EinnahmenBilanzDetails = "Einnahmen" + " / " + "Ausgaben (Details)";
        public static string _print_Vermoegensbilanz = "Vermögensbilanz";
        public static string _print_VermoegensbilanzDetails = "Vermögensbilanz (Details)";
        public static string _print_Versorgungsstatus = "Versorgungsstatus";
        public static string _print_Foerderrechner = "Vergleich der Durchführungswege";
        public static string _print_Finanzanalyse = "FinanzScore zur DIN 77230 (nach Bedarfsstufen und Themen)";
        public static string _print_partner_str = "Kunde und Partner drucken";
        /// <summary>
        /// Hidden while keeping the other defaults, so it stays checked and needs only Basic.
        /// </summary>
        [PrintObjects.Print(IsHidden = true)]
        public static string _print_UebersichtVersorgungsstatusIstStand = "Übersicht Versorgungsstatus: Ist-Stand";
        #endregion

        /// <summary>
        /// Five of the six titles are copied from VersicherungslistenNode when this class is
        /// initialized. Reading them triggers that class's initializer first, so the values match
        /// at that moment. If the source fields are reassigned later, these copies do not follow.
        /// </summary>
        public class Vertragsspiegel
        {
            [PrintObjects.Print(IsRootLabel = true)]
            public static string _print_Vertragsspiegel_str = "Vertragsspiegel";
            public static string _print_sachversicherung_str = StammdatenPrintStrings.VersicherungslistenNode._print_sachversicherung_str;
            public static string _print_personenversicherung_str = StammdatenPrintStrings.VersicherungslistenNode._print_personenversicherung_str;
            public static string _print_altersvorsorgen_str = StammdatenPrintStrings.VersicherungslistenNode._print_altersvorsorgen_str;
            public static string _print_beteiligungen_str = StammdatenPrintStrings.VersicherungslistenNode._print_beteiligungen_str;
            public static string _print_geldanlagen_str = StammdatenPrintStrings.VersicherungslistenNode._print_geldanlagen_str;
            /// <summary>
            /// Set here directly, because this entry has no counterpart in VersicherungslistenNode.
            /// </summary>
            public static string _print_darlehen_str = "Darlehen";
        }
    }

    #endregion

    #region Finanzplanung

    /// <summary>
    /// The financial-planning printout. Its master data and appendix expand into subtrees; notes
    /// stay a plain entry, and the four remaining entries are hidden.
    /// </summary>
    public class StammdatenPrintStrings
    {
        [PrintObjects.Print(HasSubnodes = true)]
        public static StammdatenNode _print_stammdaten = new StammdatenNode();
        [PrintObjects.Print(HasSubnodes = true)]
        public static AnhangNode _print_anhang_node = new AnhangNode();
        public static string _print_notizen_str = "Notizen";
        [PrintObjects.Print(IsHidden = true)]
        public static string _print_erm_netto_str = "Ermittlung Nettoeinkommen";
        [PrintObjects.Print(IsHidden = true)]
        public static string _print_huks_str = "Vertragsübersicht";
        [PrintObjects.Print(IsHidden = true)]
        public static string _print_huks_vergleich_str = "Angebotsvergleich";
        [PrintObjects.Print(IsHidden = true)]
        public static string _print_huks_gesamt_str = "Gesamtübersicht";

        #region Nodes
        /// <summary>
        /// Master-data subtree; it contains two further subtrees, the insurance list and the loan
        /// list, so the tree is three levels deep here.
        /// </summary>
        public class StammdatenNode
        {
            /// <summary>
            /// IsRootLabel marks this field as the heading of the node rather than a selectable
            /// section.
            /// </summary>
            [PrintObjects.Print(IsRootLabel = true)]
            public static string _print_stammdaten_str = "Stammdaten";
            public static string _print_persoenliche_daten_str = "Persönliche Daten";
            public static string _print_kontaktdaten_str = "Kontaktdaten";
            public static string _print_kinder_str = "Kinder";
            public static string _print_einkommensdaten_str = "Einkommensdaten aus Hauptbeschäftigung";
            public static string _print_krankenversicherung_str = "Krankenversicherung";
            public static string _print_ruhestandsvorgaben_str = "Ruhestandsvorgaben";
            public static string _print_krankenversicherung_ruhestand_str = "Krankenversicherung" + " " + "im" + " " + "Ruhestand";
            [PrintObjects.Print(HasSubnodes = true)]
            public static VersicherungslistenNode _print_versicherungen_anlagen_str = new VersicherungslistenNode();
            public static string _print_vors_gesamt = "Altersvorsorgenübersicht";
            [PrintObjects.Print(HasSubnodes = true)]
            public static DarlehenlisteNode _print_darlehenliste = new DarlehenlisteNode();
            public static string _print_immobilien_uebersicht_str = "Immobilienübersicht";
            public static string _print_vermoegen_str = "sonstige Vermögenswerte";
            public static string _print_einnahmen_ausgaben_str = "Einnahmen" + "/" + "Ausgaben";
            public static string _print_zusatzangaben_str = "Zusatzangaben";
        }
        /// <summary>
        /// Its titles are also the source of the copies in KundeninfoPrintStrings.Vertragsspiegel,
        /// so renaming them changes both trees.
        /// </summary>
        public class VersicherungslistenNode
        {
            [PrintObjects.Print(IsRootLabel = true)]
            public static string _print_versicherungsliste = "Versicherungen & Anlagen";
            public static string _print_sachversicherung_str = "Sachversicherungen (PHV, KFZ, Hausrat, Wohngebäude, Rechtsschutz, ...)";
            public static string _print_personenversicherung_str = "Personenversicherungen (KV, Pflege, BU, Risikoleben, Unfall ...)";
            public static string _print_altersvorsorgen_str = "Altersvorsorgen (gesetzliche, betriebliche, private)";
            public static string _print_geldanlagen_str = "Geldanlagen";
            public static string _print_beteiligungen_str = "Beteiligungen";
        }
        /// <summary>
        /// Both sections under the heading require at least the Standard version; the heading
        /// itself has no version requirement.
        /// </summary>
        public class DarlehenlisteNode
        {
            [PrintObjects.Print(IsRootLabel = true)]
            public static string _print_darlehenliste_str = "Darlehen (Immobilien- und Konsumentenkredite)";
            [PrintObjects.Print(MinVersion = eFPVersion.Standard)]
            public static string _print_darlehens_uebersicht_str = "Darlehensübersicht";
            [PrintObjects.Print(MinVersion = eFPVersion.Standard)]
            public static string _print_tilgungsplan_str = "Tilgungspläne";
        }
        /// <summary>
        /// Appendix subtree. Every entry is visible except the private balance sheet.
        /// </summary>
        public class AnhangNode
        {
            [PrintObjects.Print(IsRootLabel = true)]
            public static string _print_Anhang = "Anhang";
            public static string _print_erm_zve_str= "Ermittlung zu versteuerndes Einkommen";
            public static string _print_einkommensentwicklung_str= "Einkommensentwicklung";
            public static string _print_gp_str= "Günstigerprüfung";
            public static string _print_ziele_wuensche_str= "Ziele Wünsche";


            /// <summary>
            /// Hidden and also limited to Standard or higher; IsChecked keeps its default of true.
            /// </summary>
            [PrintObjects.Print(IsHidden = true,MinVersion = eFPVersion.Standard)]
            public static string _print_privatbilanz = "Privatbilanz";
        }

        #endregion
    }

    #endregion
}
