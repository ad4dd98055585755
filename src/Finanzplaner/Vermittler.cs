using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// The adviser profile (Vermittler.xml): who advises, with address, contact and status under
    /// the GewO. The [XMLParser] properties are written and read by XMlWriterReader.
    /// </summary>
    public sealed class Vermittler : ViewModelBase
    {
        public Vermittler()
        {
            Ergebnisse = new VermittlerErgebnisse();
            Update();
        }

        [XMLParser()]
        public eAnrede anrede { get; set; }

        [XMLParser()]
        public string Vorname { get; set; } = string.Empty;

        [XMLParser()]
        public string Nachname { get; set; } = string.Empty;

        [XMLParser()]
        public string Firma { get; set; } = string.Empty;

        [XMLParser()]
        public string Strasse { get; set; } = string.Empty;

        [XMLParser()]
        public string PLZ { get; set; } = string.Empty;

        [XMLParser()]
        public string Ort { get; set; } = string.Empty;

        [XMLParser()]
        public string Telefon { get; set; } = string.Empty;

        [XMLParser()]
        public string mobil { get; set; } = string.Empty;

        [XMLParser()]
        public string EMail { get; set; } = string.Empty;

        /// <summary>
        /// Number in the register of intermediaries (§ 11a GewO).
        /// </summary>
        [XMLParser()]
        public string registernummer { get; set; } = string.Empty;

        [XMLParser()]
        public eVermittlerstatus vermittlerstatus { get; set; }

        /// <summary>
        /// Values derived from the inputs; brought up to date by Update (and on reading the name).
        /// </summary>
        public VermittlerErgebnisse Ergebnisse
        {
            get
            {
                Update();
                return _Ergebnisse;
            }
            private set { _Ergebnisse = value; }
        }

        private VermittlerErgebnisse _Ergebnisse;

        /// <summary>
        /// Recomputes the derived values (the full name from first and last name).
        /// </summary>
        public void Update()
        {
            _Ergebnisse.VollerName = ((Vorname ?? "") + " " + (Nachname ?? "")).Trim();
        }

        /// <summary>
        /// Resets every input of the adviser tab to the value of a new profile (all texts empty,
        /// the first salutation and status) and tells the screen that all values changed.
        /// </summary>
        public void setzeStandardWerteFuerRegister()
        {
            anrede = default(eAnrede);
            Vorname = string.Empty;
            Nachname = string.Empty;
            Firma = string.Empty;
            Strasse = string.Empty;
            PLZ = string.Empty;
            Ort = string.Empty;
            Telefon = string.Empty;
            mobil = string.Empty;
            EMail = string.Empty;
            registernummer = string.Empty;
            vermittlerstatus = default(eVermittlerstatus);
            Update();
            OnPropertyChanged(string.Empty);
        }

        public Vermittler DeepCopy()
        {
            Vermittler kopie = (Vermittler)MemberwiseClone();
            kopie._Ergebnisse = new VermittlerErgebnisse();
            kopie.Update();
            return kopie;
        }
    }
}
