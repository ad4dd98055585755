/*
 * Describes one savings goal as a list element: whether it is active, whom it belongs to, a
 * description, target capital, target date, whether a replacement investment is planned, and the
 * capital already present. The class only stores these values and declares no conversion to or
 * from a kern type. Fall3PProp attributes carry the GUI names, paths and comparison flags for most
 * of the properties.
 */
using Finanzplaner.Daten3P.VI.Comparer;

using Finanzplaner.Daten3P.VI.Enums;

namespace Finanzplaner.Daten3P.VI
{
    public sealed class Sparziel3P_VI : ListElement3P_VI
    {
        /// <summary>
        /// Aktiv, like VorhandenesKapital below, has no Fall3PProp attribute, so it has no GUI
        /// name, path or comparison flag.
        /// </summary>
        private bool? _aktiv;
        /// <summary>
        /// Aktiv
        /// </summary>
        public bool? Aktiv
        {
            get { return _aktiv; }
            set { _aktiv = value; }
        }

        private ePerson3P_VI? _zuordnung;
        /// <summary>
        /// Only Zuordnung, Beschreibung and Zielkapital carry UseForComparisonMIRINIA = true, so only
        /// they take part in the MIRINIA comparison of savings goals.
        /// </summary>
        [Fall3PProp(NameGUI = "Zuordnung",
            PfadGUI = "Zuordnung",
            DatenTyp = "ePerson3P_VI",
            Kommentar = "Die Zuordnung des Sparziels.",
            DatenTypErfassungsstecke = eValueType.Enumeration,
            UseForComparisonMIRINIA = true
            )]
        public ePerson3P_VI? Zuordnung { get { return _zuordnung; } set { _zuordnung = value; } }

        private string _beschreibung;
        [Fall3PProp(NameGUI = "Beschreibung",
            PfadGUI = "Beschreibung",
            DatenTyp = "String",
            Kommentar = "Die Beschreibung des Sparziels.",
            UseForComparisonMIRINIA = true
            )]
        public string Beschreibung { get { return _beschreibung; } set { _beschreibung = value; } }

        private double? _zielKapital;
        [Fall3PProp(NameGUI = "Zielkapital",
            PfadGUI = "Zielkapital",
            DatenTyp = "Double (nullbar)",
            Kommentar = "Das Zielkapital des Sparziels.",
            UseForComparisonMIRINIA = true
            )]
        public double? Zielkapital { get { return _zielKapital; } set { _zielKapital = value; } }

        private System.DateTime? _zielZeitpunkt;
        [Fall3PProp(NameGUI = "Ziel Zeitpunkt",
            PfadGUI = "ZielZeitpunkt",
            DatenTyp = "DateTime (nullbar)",
            Kommentar = "Der Zielzeitpunkt des Sparziels."
            )]
        public System.DateTime? ZielZeitpunkt { get { return _zielZeitpunkt; } set { _zielZeitpunkt = value; } }

        private bool? _ersatzinvestition;
        [Fall3PProp(NameGUI = "Ersatzinvestition geplant?",
            PfadGUI = "Zielkapital",
            DatenTyp = "Boolean (nullbar)",
            Kommentar = "Die Ersatzinvestition des Sparziels."
            )]
        public bool? Ersatzinvestition
        {
            get { return _ersatzinvestition; }
            set { _ersatzinvestition = value; }
        }

        private double? _vorhandenesKapital;
        public double? VorhandenesKapital { get { return _vorhandenesKapital; } set { _vorhandenesKapital = value; } }




        public Sparziel3P_VI()
        { }

        public override string ToString()
        {
            // For example, Beschreibung "Auto" and Zielkapital 5000 give "Auto  (5000)" with two
            // spaces. An empty description gives " (5000)", and a null Zielkapital leaves the
            // parentheses empty. The number uses the current culture's default format.
            return (string.IsNullOrEmpty(Beschreibung) ? "" : Beschreibung + " ") + " (" + Zielkapital.ToString() + ")";
        }

    }
}
