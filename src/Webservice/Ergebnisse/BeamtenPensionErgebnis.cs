/*
 * Mirrors the core pension result (Finanzplaner.Rechner.BeamtenPensionErgebnis) as a serializable
 * class with public fields. A caller creates an instance, then calls fromFinanzplanerKern with the
 * finished core result. That method assigns every field of the same name and does no arithmetic,
 * so every amount, text and visibility flag here is exactly what the core produced. A field the
 * mapping has not filled keeps the language default: 0 for numbers, null for strings and object
 * references.
 */
using System;
using Finanzplaner.Rechner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// [Serializable] only marks the type for runtime serialization. There is no constructor, so
    /// the five scenario fields start as null until fromFinanzplanerKern runs.
    /// </summary>
    [Serializable]
    public class BeamtenPensionErgebnis
    {
        /// <summary>
        /// The five scenario fields use the core type BeamtenPensionErgebnisD directly instead of a
        /// wrapper from this namespace. The mapping therefore assigns them as they are rather than
        /// calling a nested fromFinanzplanerKern.
        /// </summary>
        public BeamtenPensionErgebnisD PensionRuhestand;
        public BeamtenPensionErgebnisD PensionDienstunfaehigkeit;
        public BeamtenPensionErgebnisD PensionDienstunfall;
        public BeamtenPensionErgebnisD PensionFreizeitunfall;
        public BeamtenPensionErgebnisD PensionHinterbliebenenversorgung;
        /// <summary>
        /// eVisibility is the core's enum. This flag pairs with WarnungBesoldung and is copied
        /// unchanged, so the core decides whether the warning text is shown.
        /// </summary>
        public Finanzplaner.eVisibility ZeigeWarnungBesoldung;
        public string WarnungBesoldung;
        public string BeschriftungPension;
        /// <summary>
        /// DauerJT is also taken from the core namespace and assigned directly, with no wrapper.
        /// </summary>
        public DauerJT DienstzeitbisHeute;
        public double Brutto;
        public double NettoGehalt;
        public double NettoGehaltNachPKV;
        public double BruttoVorRuhestand;
        public double Familienzuschlag;
        public double FamilienzuschlagRuhestand;
        public double RuhegehaltfaehigesEinkommenTabelle;
        public double RuhegehaltfaehigesEinkommenTabelleInklAmtszulage;
        public double RuhegehaltfaehigesEinkommenTabelleRuhestand;
        public string RuhegehaltfaehigesEinkommenTabelleText;
        public double RuhegehaltfaehigesEinkommen;
        public double RuhegehaltfaehigesEinkommenPension;
        public Finanzplaner.eVisibility ZeigeBerechnung;
        public string WarnungBerufsgruppeText;
        public string HinweisBerechnungPension;
        public string HinweisBerechnungPensionDienstunfaehigkeit;
        public string HinweisBerechnungPensionDienstunfall;
        public double Lebensarbeitseinkommen;
        public double LebensarbeitseinkommenNetto;
        public double PensionDienstunfaehigkeitSumme;
        public string WichtigerHinweis;
        public string WichtigerHinweisDienstunfaehigkeit;
        public string WichtigerHinweisDienstunfall;
        public string WichtigerHinweisBeamteAufProbe;

        /// <summary>
        /// Requires a non-null f; a null argument throws NullReferenceException on the first read.
        /// The assignments run top to bottom with no checks. A new field added to both classes is
        /// carried over only if a matching line is added here; otherwise it silently keeps its
        /// default.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.BeamtenPensionErgebnis f)
        {
            this.PensionRuhestand = f.PensionRuhestand;
            this.PensionDienstunfaehigkeit = f.PensionDienstunfaehigkeit;
            this.PensionDienstunfall = f.PensionDienstunfall;
            this.PensionFreizeitunfall = f.PensionFreizeitunfall;
            this.PensionHinterbliebenenversorgung = f.PensionHinterbliebenenversorgung;
            this.ZeigeWarnungBesoldung = f.ZeigeWarnungBesoldung;
            this.WarnungBesoldung = f.WarnungBesoldung;
            this.BeschriftungPension = f.BeschriftungPension;
            this.DienstzeitbisHeute = f.DienstzeitbisHeute;
            this.Brutto = f.Brutto;
            this.NettoGehalt = f.NettoGehalt;
            this.NettoGehaltNachPKV = f.NettoGehaltNachPKV;
            this.BruttoVorRuhestand = f.BruttoVorRuhestand;
            this.Familienzuschlag = f.Familienzuschlag;
            this.FamilienzuschlagRuhestand = f.FamilienzuschlagRuhestand;
            this.RuhegehaltfaehigesEinkommenTabelle = f.RuhegehaltfaehigesEinkommenTabelle;
            this.RuhegehaltfaehigesEinkommenTabelleInklAmtszulage = f.RuhegehaltfaehigesEinkommenTabelleInklAmtszulage;
            this.RuhegehaltfaehigesEinkommenTabelleRuhestand = f.RuhegehaltfaehigesEinkommenTabelleRuhestand;
            this.RuhegehaltfaehigesEinkommenTabelleText = f.RuhegehaltfaehigesEinkommenTabelleText;
            this.RuhegehaltfaehigesEinkommen = f.RuhegehaltfaehigesEinkommen;
            this.RuhegehaltfaehigesEinkommenPension = f.RuhegehaltfaehigesEinkommenPension;
            this.ZeigeBerechnung = f.ZeigeBerechnung;
            this.WarnungBerufsgruppeText = f.WarnungBerufsgruppeText;
            this.HinweisBerechnungPension = f.HinweisBerechnungPension;
            this.HinweisBerechnungPensionDienstunfaehigkeit = f.HinweisBerechnungPensionDienstunfaehigkeit;
            this.HinweisBerechnungPensionDienstunfall = f.HinweisBerechnungPensionDienstunfall;
            this.Lebensarbeitseinkommen = f.Lebensarbeitseinkommen;
            this.LebensarbeitseinkommenNetto = f.LebensarbeitseinkommenNetto;
            this.PensionDienstunfaehigkeitSumme = f.PensionDienstunfaehigkeitSumme;
            this.WichtigerHinweis = f.WichtigerHinweis;
            this.WichtigerHinweisDienstunfaehigkeit = f.WichtigerHinweisDienstunfaehigkeit;
            this.WichtigerHinweisDienstunfall = f.WichtigerHinweisDienstunfall;
            this.WichtigerHinweisBeamteAufProbe = f.WichtigerHinweisBeamteAufProbe;
        }
    }
}
