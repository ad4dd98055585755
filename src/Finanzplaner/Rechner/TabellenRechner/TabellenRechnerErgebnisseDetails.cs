namespace Finanzplaner.Rechner.TabellenRechner
{
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Detail-Auswertung im TabellenRechner
    /// </summary>
    public sealed class TabellenRechnerErgebnisseDetails : Finanzplaner.ViewModel.ViewModelBase
    {
        private string bezeichnung;
        private string steuernText;
        private string kostenText;
        private string kostenBeruecksichtigt;

        /// <summary>
        /// Initializes a new instance of the TabellenRechnerErgebnisseDetails class.
        /// </summary>
        public TabellenRechnerErgebnisseDetails()
        {
        }

        /// <summary>
        /// Bezeichnung des Vorgang
        /// </summary>
        public string Bezeichnung
        {
            get { return this.bezeichnung; }
            set { this.bezeichnung = value; }
        }

        /// <summary>
        /// Beschreibung der Steuern.
        /// </summary>
        public string SteuernText
        {
            get { return this.steuernText; }
            set { this.steuernText = value; }
        }

        /// <summary>
        /// Beschreibung der Steuern.
        /// </summary>
        public string SteuernTextTTT
        {
            get
            {
                // Rebuilt from SteuernText on every read, wrapped to a width of 80. Changing
                // SteuernText sends no notification for this property.
                return StringHelper.FormatTextBreite(this.SteuernText, 80);
            }
        }

        /// <summary>
        /// Beschreibung der Kosten.
        /// </summary>
        public string KostenText
        {
            get { return this.kostenText; }
            set { this.kostenText = value; }
        }

        /// <summary>
        /// Beschreibung der Berücksichtigung der Kosten.
        /// </summary>
        public string KostenBeruecksichtigt
        {
            get { return this.kostenBeruecksichtigt; }
            set { this.kostenBeruecksichtigt = value; }
        }
    }
}
