using Finanzplaner.Daten3P.VI.Konverter;

namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// Die Vorgaben einer neuen bAV im Austauschformat: der monatliche Umwandlungsbetrag des Arbeitnehmers und ob die VWL
    /// in die bAV umgeschichtet werden. Beide Felder sind nullbar, damit ein nicht gelieferter Wert von null unterscheidbar
    /// bleibt. Die VWL-Umschichtung setzt der Online-Rechner selbst samt den VWL-Beträgen; ConvertToKern überträgt nur den
    /// gelieferten Umwandlungsbetrag.
    /// </summary>
    public sealed class baVVorgaben3P_VI
    {
        private double? _bAV_ANAnteil = null;
        private bool? _VWLUmschichten = null;

        [Fall3PPropAttribute(Kommentar = "Der monatliche Umwandlungsbetrag des Arbeitnehmers in Euro.", DatenTyp = "Double (nullbar)", NameGUI = "Umwandlungsbetrag", UseForComparisonBav = true, PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV")]
        public double? bAV_ANAnteil
        {
            get => this._bAV_ANAnteil;
            set => this._bAV_ANAnteil = value;
        }

        [Fall3PPropAttribute(Kommentar = "Ob die vermögenswirksamen Leistungen komplett in die bAV umgeschichtet werden.", DatenTyp = "Boolean (nullbar)", NameGUI = "VWL umschichten", UseForComparisonBav = true, PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV")]
        public bool? VWLUmschichten
        {
            get => this._VWLUmschichten;
            set => this._VWLUmschichten = value;
        }

        /// <summary>
        /// Schreibt den gelieferten Umwandlungsbetrag in die Kern-Vorgaben; ohne Vorgaben oder Helfer wird nichts geschrieben.
        /// </summary>
        public void ConvertToKern(baVVorgaben vorgaben, Fall_3PHelper helper)
        {
            if ((vorgaben == null) || (helper == null))
                return;

            helper.SetGet(this.bAV_ANAnteil, vorgaben.bAV_ANAnteil, (x) => bAV_ANAnteil = x, (x) => vorgaben.bAV_ANAnteil = x, eDirection.toKern);
        }
    }
}
