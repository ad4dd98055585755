/*
 * Holds the inputs of a contract analysis as a bindable model. The scalar settings raise a change
 * notification only when their value really changes. The four variant inputs are separate objects,
 * and every public property carries the XMLParser attribute. DeepCopy first clones the whole
 * object shallowly, then detaches its event subscribers, then replaces the four variants with
 * their own copies. The copy can therefore be edited without touching the source or notifying the
 * source's listeners.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Vorgaben der LV-/RV-Analyse eines Vertrags (Vorsorge.LVRVAnalyseVorgaben): bis zu vier
    /// Varianten, der Rückkaufswert nach Steuern, Steuersatz bzw. zvE und Inflationsrate.
    /// </summary>
    public sealed class LVRVAnalyseVorgaben : ViewModelBase, IDeepCopy<LVRVAnalyseVorgaben>
    {
        /// <summary>
        /// Starts at eAnzahl.Anzahl1. Together with the constructor switching on only the first
        /// variant, a fresh object computes a single variant.
        /// </summary>
        private eAnzahl _AnzahlEingaben = eAnzahl.Anzahl1;
        private double _RueckkaufswertNachSteuern;
        private double _Steuersatz;
        private double _zvE;
        private bool _VorgabeZVE;
        private double _Inflationsrate;
        private bool _ProduktMitGarantieverzinsung;
        private bool _BerechneRente;
        private bool _ZeigeBerechnungPerHeute;

        public LVRVAnalyseVorgaben()
        {
            Variante1 = new LVRVAnalyseVorgabenVariante();
            Variante2 = new LVRVAnalyseVorgabenVariante();
            Variante3 = new LVRVAnalyseVorgabenVariante();
            Variante4 = new LVRVAnalyseVorgabenVariante();
            BerechneVariante1 = true;
        }

        /// <summary>
        /// The four variants are plain auto-properties created by the constructor. Replacing one
        /// raises no change notification.
        /// </summary>
        [XMLParser(0, 1, "")] public LVRVAnalyseVorgabenVariante Variante1 { get; set; }
        [XMLParser(0, 1, "")] public LVRVAnalyseVorgabenVariante Variante2 { get; set; }
        [XMLParser(0, 1, "")] public LVRVAnalyseVorgabenVariante Variante3 { get; set; }
        [XMLParser(0, 1, "")] public LVRVAnalyseVorgabenVariante Variante4 { get; set; }

        /// <summary>Zahl der verglichenen Varianten.</summary>
        [XMLParser(0, 1, "")]
        public eAnzahl AnzahlEingaben
        {
            get { return _AnzahlEingaben; }
            // The equality check keeps a repeated assignment of the same value from raising
            // PropertyChanged. Every notifying property below follows the same pattern.
            set { if (value != _AnzahlEingaben) { _AnzahlEingaben = value; OnPropertyChanged("AnzahlEingaben"); } }
        }

        [XMLParser(0, 1, "")]
        public double RueckkaufswertNachSteuern
        {
            get { return _RueckkaufswertNachSteuern; }
            set { if (value != _RueckkaufswertNachSteuern) { _RueckkaufswertNachSteuern = value; OnPropertyChanged("RueckkaufswertNachSteuern"); } }
        }

        /// <summary>Persönlicher Steuersatz in Prozent (wenn das zvE nicht vorgegeben ist).</summary>
        [XMLParser(0, 1, "")]
        public double Steuersatz
        {
            get { return _Steuersatz; }
            set { if (value != _Steuersatz) { _Steuersatz = value; OnPropertyChanged("Steuersatz"); } }
        }

        /// <summary>Zu versteuerndes Einkommen (wenn VorgabeZVE gesetzt ist).</summary>
        [XMLParser(0, 1, "")]
        public double zvE
        {
            get { return _zvE; }
            // Steuersatz and zvE are both stored whatever VorgabeZVE says. The flag does not clear
            // the unused value.
            set { if (value != _zvE) { _zvE = value; OnPropertyChanged("zvE"); } }
        }

        [XMLParser(0, 1, "")]
        public bool VorgabeZVE
        {
            get { return _VorgabeZVE; }
            set { if (value != _VorgabeZVE) { _VorgabeZVE = value; OnPropertyChanged("VorgabeZVE"); } }
        }

        [XMLParser(0, 1, "")]
        public double Inflationsrate
        {
            get { return _Inflationsrate; }
            set { if (value != _Inflationsrate) { _Inflationsrate = value; OnPropertyChanged("Inflationsrate"); } }
        }

        [XMLParser(0, 1, "")]
        public bool ProduktMitGarantieverzinsung
        {
            get { return _ProduktMitGarantieverzinsung; }
            set { if (value != _ProduktMitGarantieverzinsung) { _ProduktMitGarantieverzinsung = value; OnPropertyChanged("ProduktMitGarantieverzinsung"); } }
        }

        [XMLParser(0, 1, "")]
        public bool BerechneRente
        {
            get { return _BerechneRente; }
            set { if (value != _BerechneRente) { _BerechneRente = value; OnPropertyChanged("BerechneRente"); } }
        }

        [XMLParser(0, 1, "")]
        public bool ZeigeBerechnungPerHeute
        {
            get { return _ZeigeBerechnungPerHeute; }
            set { if (value != _ZeigeBerechnungPerHeute) { _ZeigeBerechnungPerHeute = value; OnPropertyChanged("ZeigeBerechnungPerHeute"); } }
        }

        /// <summary>
        /// These calculation flags and the expander states are plain auto-properties, so changing
        /// them raises no notification.
        /// </summary>
        [XMLParser(0, 1, "")] public bool BerechneVariante1 { get; set; }
        [XMLParser(0, 1, "")] public bool BerechneVariante2 { get; set; }
        [XMLParser(0, 1, "")] public bool BerechneVariante3 { get; set; }
        [XMLParser(0, 1, "")] public bool BerechneVariante4 { get; set; }
        [XMLParser(0, 1, "")] public bool Expander1 { get; set; }
        [XMLParser(0, 1, "")] public bool Expander2 { get; set; }
        [XMLParser(0, 1, "")] public bool Expander3 { get; set; }
        [XMLParser(0, 1, "")] public bool Expander4 { get; set; }

        public LVRVAnalyseVorgaben DeepCopy()
        {
            // MemberwiseClone copies every field, including the subscribers of the source. The
            // copy's handlers are cleared first so that its changes do not reach the source's
            // listeners.
            var kopie = (LVRVAnalyseVorgaben)MemberwiseClone();
            kopie.ClearEventHandlers();
            // MemberwiseClone copies references only. Without these lines the copy and the source
            // would share the same four variant objects.
            kopie.Variante1 = Variante1.DeepCopy();
            kopie.Variante2 = Variante2.DeepCopy();
            kopie.Variante3 = Variante3.DeepCopy();
            kopie.Variante4 = Variante4.DeepCopy();
            return kopie;
        }
    }
}
