/*
 * Collects the inputs of the inheritance-tax calculator as change-notifying properties that the
 * XML parser reads and writes. All setters funnel through Setze, which stores a value and raises
 * PropertyChanged only when it differs. Alter is first passed through MinMaxHelper.CheckMinMax
 * with 120. The Anonymous flag masks the notes on reading and blocks writing them. Clear brings
 * the inputs back to their start values through the same setters, and DeepCopy returns a
 * memberwise clone whose handlers are cleared.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Eingaben des Erbschaftsteuerrechners: Verwandtschaft und Alter des Erwerbers und die
    /// Vermögensarten des Erwerbs. Beträge in Euro, Wohnfläche in qm.
    /// </summary>
    public sealed class ErbschaftsrechnerEingaben : ViewModelBase
    {
        /// <summary>
        /// The field start values (child, 30 years, all amounts zero, relief on, empty notes) match
        /// what Clear sets, so a new object and a cleared one are alike.
        /// </summary>
        private eVerwandschaftsverhaeltnis _Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Kind;
        private int _Alter = 30;
        private double _Hausrat;
        private double _Vermoegen;
        private double _SelbstgenutztesWohneigentum;
        private double _SelbstgenutztesWohneigentumGroesse;
        private double _VermieteteImmobilie;
        private double _SonstigeImmobilien;
        private double _Betriebsvermoegen;
        private bool _FreibetragBetriebsvermoegen = true;
        private double _Versorgungsbezuege;
        private double _steuerfreieVersorgungsbezuege;
        private double _Verbindlichkeiten;
        private string _Notizen = string.Empty;
        private bool _Anonymous;

        /// <summary>
        /// Takes the backing field by reference so one helper does the compare, store and notify
        /// steps for every type; EqualityComparer&lt;T&gt;.Default compares enums, numbers and
        /// strings by value. The name passed must match the property's name for bindings to
        /// refresh.
        /// </summary>
        private void Setze<T>(ref T feld, T wert, string name)
        {
            if (!EqualityComparer<T>.Default.Equals(feld, wert))
            {
                feld = wert;
                OnPropertyChanged(name);
            }
        }

        [XMLParser(0, 1, "")]
        public eVerwandschaftsverhaeltnis Verwandschaftsverhaeltnis
        {
            get { return _Verwandschaftsverhaeltnis; }
            set { Setze(ref _Verwandschaftsverhaeltnis, value, "Verwandschaftsverhaeltnis"); }
        }

        /// <summary>Alter des Erwerbers in Jahren (für den Versorgungsfreibetrag der Kinder).</summary>
        [XMLParser(0, 1, "")]
        public int Alter
        {
            get { return _Alter; }
            // The value is passed by reference through CheckMinMax first, so Setze compares,
            // stores and notifies whatever value that call leaves.
            set { MinMaxHelper.CheckMinMax(ref value, 120); Setze(ref _Alter, value, "Alter"); }
        }

        [XMLParser(0, 1, "")]
        public double Hausrat
        {
            get { return _Hausrat; }
            set { Setze(ref _Hausrat, value, "Hausrat"); }
        }

        /// <summary>Geld, Wertpapiere und sonstiges Vermögen.</summary>
        [XMLParser(0, 1, "")]
        public double Vermoegen
        {
            get { return _Vermoegen; }
            set { Setze(ref _Vermoegen, value, "Vermoegen"); }
        }

        /// <summary>Selbst genutztes Wohneigentum (Familienheim).</summary>
        [XMLParser(0, 1, "")]
        public double SelbstgenutztesWohneigentum
        {
            get { return _SelbstgenutztesWohneigentum; }
            set { Setze(ref _SelbstgenutztesWohneigentum, value, "SelbstgenutztesWohneigentum"); }
        }

        /// <summary>Wohnfläche des Familienheims in qm.</summary>
        [XMLParser(0, 1, "")]
        public double SelbstgenutztesWohneigentumGroesse
        {
            get { return _SelbstgenutztesWohneigentumGroesse; }
            set { Setze(ref _SelbstgenutztesWohneigentumGroesse, value, "SelbstgenutztesWohneigentumGroesse"); }
        }

        [XMLParser(0, 1, "")]
        public double VermieteteImmobilie
        {
            get { return _VermieteteImmobilie; }
            set { Setze(ref _VermieteteImmobilie, value, "VermieteteImmobilie"); }
        }

        [XMLParser(0, 1, "")]
        public double SonstigeImmobilien
        {
            get { return _SonstigeImmobilien; }
            set { Setze(ref _SonstigeImmobilien, value, "SonstigeImmobilien"); }
        }

        [XMLParser(0, 1, "")]
        public double Betriebsvermoegen
        {
            get { return _Betriebsvermoegen; }
            set { Setze(ref _Betriebsvermoegen, value, "Betriebsvermoegen"); }
        }

        /// <summary>Ob für das Betriebsvermögen die Regelverschonung (§ 13a ErbStG) gilt.</summary>
        [XMLParser(0, 1, "")]
        public bool FreibetragBetriebsvermoegen
        {
            get { return _FreibetragBetriebsvermoegen; }
            set { Setze(ref _FreibetragBetriebsvermoegen, value, "FreibetragBetriebsvermoegen"); }
        }

        /// <summary>Kapitalwert steuerpflichtiger Versorgungsbezüge (z. B. aus Verträgen).</summary>
        [XMLParser(0, 1, "")]
        public double Versorgungsbezuege
        {
            get { return _Versorgungsbezuege; }
            set { Setze(ref _Versorgungsbezuege, value, "Versorgungsbezuege"); }
        }

        /// <summary>
        /// Kapitalwert der nicht der Erbschaftsteuer unterliegenden Versorgungsbezüge (z. B.
        /// gesetzliche Hinterbliebenenrente); er mindert den Versorgungsfreibetrag.
        /// </summary>
        [XMLParser(0, 1, "")]
        public double steuerfreieVersorgungsbezuege
        {
            get { return _steuerfreieVersorgungsbezuege; }
            set { Setze(ref _steuerfreieVersorgungsbezuege, value, "steuerfreieVersorgungsbezuege"); }
        }

        /// <summary>Nachlassverbindlichkeiten.</summary>
        [XMLParser(0, 1, "")]
        public double Verbindlichkeiten
        {
            get { return _Verbindlichkeiten; }
            set { Setze(ref _Verbindlichkeiten, value, "Verbindlichkeiten"); }
        }

        /// <summary>
        /// A plain flag with no notification; it is read on every Notizen access.
        /// </summary>
        public bool Anonymous
        {
            get { return _Anonymous; }
            set { _Anonymous = value; }
        }

        [XMLParser(0, 1, "")]
        public string Notizen
        {
            // While anonymous, readers get GetAnonymousString of the stored notes, and the stored
            // text itself is kept.
            get { return _Anonymous ? _Notizen.GetAnonymousString() : _Notizen; }
            // Writes are dropped while anonymous, and null is stored as an empty string, so the
            // getter never works on null.
            set { if (!_Anonymous) Setze(ref _Notizen, value ?? string.Empty, "Notizen"); }
        }

        /// <summary>
        /// Setzt alle Eingaben auf die Grundwerte (Kind, 30 Jahre, keine Beträge).
        /// </summary>
        public void Clear()
        {
            Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Kind;
            // Goes through the Alter setter and its limit check like any other write.
            Alter = 30;
            Hausrat = 0;
            Vermoegen = 0;
            SelbstgenutztesWohneigentum = 0;
            SelbstgenutztesWohneigentumGroesse = 0;
            VermieteteImmobilie = 0;
            SonstigeImmobilien = 0;
            Betriebsvermoegen = 0;
            FreibetragBetriebsvermoegen = true;
            Versorgungsbezuege = 0;
            steuerfreieVersorgungsbezuege = 0;
            Verbindlichkeiten = 0;
            // Has no effect while Anonymous is set, because the Notizen setter ignores writes
            // then; Anonymous itself is not reset.
            Notizen = string.Empty;
        }

        public ErbschaftsrechnerEingaben DeepCopy()
        {
            // All fields are enums, numbers, flags or strings, so the shallow clone shares no
            // mutable state; the clone's handlers are cleared before it is returned.
            var kopie = (ErbschaftsrechnerEingaben)MemberwiseClone();
            kopie.ClearEventHandlers();
            return kopie;
        }
    }
}
