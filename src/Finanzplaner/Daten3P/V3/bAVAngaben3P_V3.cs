using System;
using Finanzplaner.Daten3P.V3.Comparer;
using Finanzplaner.Daten3P.V3.Konverter;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// Carries the presets of one adult's new company pension (bAV) in the exchange format: the assumed
    /// returns of the saving and payout phases, the guaranteed return and the share paid out as a lump
    /// sum. Every field is nullable so that a value not supplied stays distinguishable from zero;
    /// ConvertToKern writes only supplied values.
    /// </summary>
    public sealed class bAVAngaben3P_V3
    {
        private double? _RenditeAnsparphase = null;
        private double? _GarantieRendite = null;
        private double? _RenditeAuszahlungsphase = null;
        private double? _AnteilAuszahlungEinmalig = null;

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

        /// <summary>
        /// Writes the supplied values into the core record; a missing record or helper writes nothing.
        /// </summary>
        public void ConvertToKern(bAVAngaben bavAngaben, Fall_3PHelper helper)
        {
            if ((bavAngaben == null) || (helper == null))
                return;

            helper.SetGet(this.RenditeAnsparphase, bavAngaben.RenditeAnsparphase, (x) => RenditeAnsparphase = x, (x) => bavAngaben.RenditeAnsparphase = x, eDirection.toKern);
            helper.SetGet(this.GarantieRendite, bavAngaben.GarantieRendite, (x) => GarantieRendite = x, (x) => bavAngaben.GarantieRendite = x, eDirection.toKern);
            helper.SetGet(this.RenditeAuszahlungsphase, bavAngaben.RenditeAuszahlungsphase, (x) => RenditeAuszahlungsphase = x, (x) => bavAngaben.RenditeAuszahlungsphase = x, eDirection.toKern);
            helper.SetGet(this.AnteilAuszahlungEinmalig, bavAngaben.AnteilAuszahlungEinmalig, (x) => AnteilAuszahlungEinmalig = x, (x) => bavAngaben.AnteilAuszahlungEinmalig = x, eDirection.toKern);
        }
    }
}
