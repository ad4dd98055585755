using System.Windows;
using System.Windows.Threading;
using Finanzplaner.ViewModel;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;


namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Plain result holder for the Günstigerprüfung. Its values are stored exactly as assigned,
    /// with no range or sign checks, and no value is derived from another inside this class.
    /// </summary>
    [SuppressMessage("SonarLint.CodeSmellSeverity", "S117:Local variable and function parameter names should comply with a naming convention", Justification = "<Pending>")]
    public sealed class GuenstigerpruefungErgebnis_BEG : ViewModelBase
    {
        private double A; // Altersvorsorgeaufwendungen //
        private double B; // steuerlich abzugsfaehiger Anteil der Altersvorsorgeaufwendungen //
        private double C; // pauschale Berücksichtigung sonstiger Vorsorgeaufwendungen //
        private double D; // steuerlich abzugsfähiger Anteil der Altersvorsorgeaufwendungen nach Berücksichtigung der pauschalen Vorsorgeaufwendungen //
        private double E; // sonstige Vorsorgeaufwendungen //
        private double F; // Abziehbare sonstige Vorsorgeaufwendungen//
        private double G; // abziehbarer Maximalwert //
        private double H; // nach § 10 (4) EStG zu berücksichtiger Betrag //
        private double I; // Einkommen des Steuerpflichtigen//
        private double J; // abzugsfähiger Hoechstbetrag//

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
                return A;
            }
            // The setters only assign the backing field and raise no change notification here, so
            // a bound view does not refresh through these properties.
            set
            {
                A = value;
            }
        }


        public double SteuerlichAbzugfaehig
        {
            get
            {
                return B;
            }
            set
            {
                B = value;
            }
        }


        public double VorsorgePauschale
        {
            get
            {
                return C;
            }
            set
            {
                C = value;
            }
        }


        public double Abziehbare_Altersvorsorgeaufwendungen
        {
            get
            {
                return D;
            }
            set
            {
                D = value;
            }
        }


        public double SonstigeVorsorgeaufwendungen
        {
            get
            {
                return E;
            }
            set
            {
                E = value;
            }
        }


        public double AbziehbareSonstigeVorsorgeaufwendungen
        {
            get
            {
                return F;
            }
            set
            {
                F = value;
            }
        }


        /// <summary>
        /// The lower-case names of this property and of abzugsfaehiger_Hoechstbetrag are public
        /// member names, so renaming them changes bindings and any serialized property names.
        /// </summary>
        public double abziehbarer_Maximalwert
        {
            get
            {
                return G;
            }
            set
            {
                G = value;
            }
        }


        /// <summary>
        /// This property reads and writes H, the amount to be considered under § 10 (4) EStG.
        /// </summary>
        public double Summe_Basisabsicherung
        {
            get
            {
                return H;
            }
            set
            {
                H = value;
            }
        }


        public double Einkommen
        {
            get
            {
                return I;
            }
            set
            {
                I = value;
            }
        }


        public double abzugsfaehiger_Hoechstbetrag
        {
            get
            {
                return J;
            }
            set
            {
                J = value;
            }
        }



        /// <summary>
        /// Every field of this class is a double, so MemberwiseClone yields an independent copy of
        /// all ten values. Any fields inherited from ViewModelBase are copied as they stand, so
        /// reference-type members there are shared between the original and the copy.
        /// </summary>
        public GuenstigerpruefungErgebnis_BEG DeepCopy()
        {
            return (GuenstigerpruefungErgebnis_BEG)this.MemberwiseClone();
        }
    }
}
