/*
 * Maps one adult's bAV presets from the exchange format onto the core bAVAngaben record, in one
 * direction only: the class offers ConvertToKern and no reverse conversion. The four percentage
 * values each pass through helper.SetGet with eDirection.toKern. The nested neuebAV1 presets go to
 * baVVorgaben3P_VI.ConvertToKern with the same helper, and that method transfers only the
 * employee's conversion amount.
 */
using System;
using Finanzplaner.Daten3P.VI.Comparer;
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// Carries the presets of one adult's new company pension (bAV) in the exchange format: the assumed
    /// returns of the saving and payout phases, the guaranteed return and the share paid out as a lump
    /// sum. Every field is nullable so that a value not supplied stays distinguishable from zero;
    /// ConvertToKern writes only supplied values.
    /// </summary>
    public sealed class bAVAngaben3P_VI
    {
        /// <summary>
        /// Starting every backing field at null means a fresh instance reports each value as not
        /// supplied until a setter runs.
        /// </summary>
        private double? _RenditeAnsparphase = null;
        private double? _GarantieRendite = null;
        private double? _RenditeAuszahlungsphase = null;
        private double? _AnteilAuszahlungEinmalig = null;
        /// <summary>
        /// A null here means no presets for a new bAV, and the core presets are left as they are.
        /// </summary>
        private baVVorgaben3P_VI _neuebAV1 = null;

        /// <summary>
        /// All five properties carry UseForComparisonBav = true, so any property added to this
        /// group needs the same flag to take part in that comparison.
        /// </summary>
        [Fall3PPropAttribute(Kommentar = "Die angenommene Rendite der Ansparphase in Prozent.", DatenTyp = "Double (nullbar)", NameGUI = "Rendite Ansparphase", UseForComparisonBav = true, PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV")]
        public double? RenditeAnsparphase
        {
            get => this._RenditeAnsparphase;
            set => this._RenditeAnsparphase = value;
        }

        [Fall3PPropAttribute(Kommentar = "Die garantierte Rendite in Prozent.", DatenTyp = "Double (nullbar)", NameGUI = "Garantierendite", UseForComparisonBav = true, PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV")]
        public double? GarantieRendite
        {
            get => this._GarantieRendite;
            set => this._GarantieRendite = value;
        }

        [Fall3PPropAttribute(Kommentar = "Die angenommene Rendite der Auszahlungsphase in Prozent.", DatenTyp = "Double (nullbar)", NameGUI = "Rendite Auszahlungsphase", UseForComparisonBav = true, PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV")]
        public double? RenditeAuszahlungsphase
        {
            get => this._RenditeAuszahlungsphase;
            set => this._RenditeAuszahlungsphase = value;
        }

        [Fall3PPropAttribute(Kommentar = "Der Anteil der einmaligen Kapitalauszahlung in Prozent.", DatenTyp = "Double (nullbar)", NameGUI = "Anteil Einmalauszahlung", UseForComparisonBav = true, PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV")]
        public double? AnteilAuszahlungEinmalig
        {
            get => this._AnteilAuszahlungEinmalig;
            set => this._AnteilAuszahlungEinmalig = value;
        }

        [Fall3PPropAttribute(Kommentar = "Die Vorgaben der ersten neuen bAV.", DatenTyp = "baVVorgaben3P", NameGUI = "neue bAV", UseForComparisonBav = true, PfadGUI = "Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV")]
        public baVVorgaben3P_VI neuebAV1
        {
            get => this._neuebAV1;
            set => this._neuebAV1 = value;
        }

        /// <summary>
        /// Writes the supplied values into the core record; a missing record or helper writes nothing.
        /// </summary>
        public void ConvertToKern(bAVAngaben bavAngaben, Fall_3PHelper helper)
        {
            // Because of this early return, a missing helper also skips the nested neuebAV1
            // conversion, not only the four values below.
            if ((bavAngaben == null) || (helper == null))
                return;

            // Each call receives the exchange value, the core value and a setter for each side.
            // eDirection.toKern selects the core side as the target. The four calls are
            // independent, so their order does not matter.
            helper.SetGet(this.RenditeAnsparphase, bavAngaben.RenditeAnsparphase, (x) => RenditeAnsparphase = x, (x) => bavAngaben.RenditeAnsparphase = x, eDirection.toKern);
            helper.SetGet(this.GarantieRendite, bavAngaben.GarantieRendite, (x) => GarantieRendite = x, (x) => bavAngaben.GarantieRendite = x, eDirection.toKern);
            helper.SetGet(this.RenditeAuszahlungsphase, bavAngaben.RenditeAuszahlungsphase, (x) => RenditeAuszahlungsphase = x, (x) => bavAngaben.RenditeAuszahlungsphase = x, eDirection.toKern);
            helper.SetGet(this.AnteilAuszahlungEinmalig, bavAngaben.AnteilAuszahlungEinmalig, (x) => AnteilAuszahlungEinmalig = x, (x) => bavAngaben.AnteilAuszahlungEinmalig = x, eDirection.toKern);
            // If the core record's neuebAV1 is null, the nested ConvertToKern returns without
            // writing anything.
            this.neuebAV1?.ConvertToKern(bavAngaben.neuebAV1, helper);
        }
    }
}
