/*
 * Stores ten double amounts for a tax-deduction check under § 10 EStG. Each amount has a get/set
 * property that reads or writes its private field directly, with no checks, rounding or
 * calculation. Nothing here derives one amount from another, so whatever code fills the object
 * must set each value itself, and any value left unset stays 0.0. The class derives from
 * ViewModelBase, but the shown setters only assign the field. DeepCopy returns a memberwise clone
 * whose ten amounts can be changed without touching the original.
 */
using System.Windows;
using System.Windows.Threading;
using Finanzplaner.ViewModel;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;


namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Turns off the S117 naming rule for the whole class, which covers underscored names such as
    /// Abziehbare_Altersvorsorgeaufwendungen and the lowercase property names
    /// abziehbarer_Maximalwert and abzugsfaehiger_Hoechstbetrag.
    /// </summary>
    [SuppressMessage("SonarLint.CodeSmellSeverity", "S117:Local variable and function parameter names should comply with a naming convention", Justification = "<Pending>")]
    public sealed class GuenstigerpruefungErgebnis_BEG : ViewModelBase
    {
        /// <summary>
        /// Each of these ten fields backs exactly one public property below, and no other member of
        /// this class reads or writes them.
        /// </summary>
        private double _altersvorsorgeaufwendungen; // Altersvorsorgeaufwendungen //
        private double _steuerlichAbzugfaehig; // steuerlich abzugsfaehiger Anteil der Altersvorsorgeaufwendungen //
        private double _vorsorgePauschale; // pauschale Berücksichtigung sonstiger Vorsorgeaufwendungen //
        private double _abziehbare_Altersvorsorgeaufwendungen; // steuerlich abzugsfähiger Anteil der Altersvorsorgeaufwendungen nach Berücksichtigung der pauschalen Vorsorgeaufwendungen //
        private double _sonstigeVorsorgeaufwendungen; // sonstige Vorsorgeaufwendungen //
        private double _abziehbareSonstigeVorsorgeaufwendungen; // Abziehbare sonstige Vorsorgeaufwendungen//
        private double _abziehbarer_Maximalwert; // abziehbarer Maximalwert //
        private double _summe_Basisabsicherung; // nach § 10 (4) EStG zu berücksichtiger Betrag //
        private double _einkommen; // Einkommen des Steuerpflichtigen//
        private double _abzugsfaehiger_Hoechstbetrag; // abzugsfähiger Hoechstbetrag//

        /// <summary>
        /// Sets nothing, so a new instance starts with every amount at 0.0 until a caller assigns
        /// it.
        /// </summary>
        public GuenstigerpruefungErgebnis_BEG()
        {
        }


        /// <summary>
        /// Altersvorsorgeaufwendungen
        /// </summary>
        public double Altersvorsorgeaufwendungen
        {
            get
            {
                return _altersvorsorgeaufwendungen;
            }
            // Accepts any double, including negative values and NaN. The same holds for every
            // setter in this class.
            set
            {
                _altersvorsorgeaufwendungen = value;
            }
        }


        public double SteuerlichAbzugfaehig
        {
            get
            {
                return _steuerlichAbzugfaehig;
            }
            set
            {
                _steuerlichAbzugfaehig = value;
            }
        }


        public double VorsorgePauschale
        {
            get
            {
                return _vorsorgePauschale;
            }
            set
            {
                _vorsorgePauschale = value;
            }
        }


        public double Abziehbare_Altersvorsorgeaufwendungen
        {
            get
            {
                return _abziehbare_Altersvorsorgeaufwendungen;
            }
            set
            {
                _abziehbare_Altersvorsorgeaufwendungen = value;
            }
        }


        public double SonstigeVorsorgeaufwendungen
        {
            get
            {
                return _sonstigeVorsorgeaufwendungen;
            }
            set
            {
                _sonstigeVorsorgeaufwendungen = value;
            }
        }


        public double AbziehbareSonstigeVorsorgeaufwendungen
        {
            get
            {
                return _abziehbareSonstigeVorsorgeaufwendungen;
            }
            set
            {
                _abziehbareSonstigeVorsorgeaufwendungen = value;
            }
        }


        /// <summary>
        /// The lowercase name is part of the public API, so renaming it would break any code or
        /// data binding that uses the current name.
        /// </summary>
        public double abziehbarer_Maximalwert
        {
            get
            {
                return _abziehbarer_Maximalwert;
            }
            set
            {
                _abziehbarer_Maximalwert = value;
            }
        }


        /// <summary>
        /// This property reads and writes _summe_Basisabsicherung, the amount to be considered under § 10 (4) EStG.
        /// </summary>
        public double Summe_Basisabsicherung
        {
            get
            {
                return _summe_Basisabsicherung;
            }
            set
            {
                _summe_Basisabsicherung = value;
            }
        }


        public double Einkommen
        {
            get
            {
                return _einkommen;
            }
            set
            {
                _einkommen = value;
            }
        }


        /// <summary>
        /// Like the other properties, this one only stores a value. Nothing here keeps it in line
        /// with Einkommen or the other amounts.
        /// </summary>
        public double abzugsfaehiger_Hoechstbetrag
        {
            get
            {
                return _abzugsfaehiger_Hoechstbetrag;
            }
            set
            {
                _abzugsfaehiger_Hoechstbetrag = value;
            }
        }



        /// <summary>
        /// MemberwiseClone copies every field of this class by value, since all ten are doubles.
        /// Changing an amount on the copy therefore leaves the original unchanged. The cast is
        /// needed because MemberwiseClone returns object.
        /// </summary>
        public GuenstigerpruefungErgebnis_BEG DeepCopy()
        {
            return (GuenstigerpruefungErgebnis_BEG)this.MemberwiseClone();
        }
    }
}
