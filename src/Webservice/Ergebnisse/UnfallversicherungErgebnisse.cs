/*
 * Holds the accident-insurance result: notes, two scenario results for occupational and leisure
 * accidents, invalidity degrees before and after progression, payout, statutory entitlement and
 * proposal values. fromFinanzplanerKern copies the flat fields from the core's
 * Finanzplaner.Rechner.UnfallversicherungErgebnisse. It hands each scenario to
 * UnfallversicherungErgebnisseSzenario.fromFinanzplanerKern.
 */
using System;

namespace Webservice.Ergebnisse
{    
    [Serializable]
    public class UnfallversicherungErgebnisse
    {
        public string HinweisText;
        /// <summary>
        /// Both scenarios share one wrapper type and are built in the constructor, so neither is
        /// null on a fresh instance.
        /// </summary>
        public UnfallversicherungErgebnisseSzenario Berufsunfall;
        public UnfallversicherungErgebnisseSzenario Freizeitunfall;

        public double Invaliditaetsgrundsummen;

        public string BeschriftungUnfall;
        public double Invaliditaetsgrad;
        public double InvaliditaetsgradNachProgression;
        public string mswAusgabe;
        public string AuszahlungBeschriftung;
        public double Auszahlung;
        public double Gesetzlicher_Anspruch;

        /// <summary>
        /// These flags are copied from the core. Nothing here ties them to the matching Leistung
        /// values.
        /// </summary>
        public bool VorschlagBerufsunfallInvaliditaetsgradEnabled;
        public bool VorschlagFreizeitunfallInvaliditaetsgradEnabled;

        public double VorschlagBerufsunfallLeistung;
        public double VorschlagFreizeitunfallLeistung;

        public Finanzplaner.eVisibility ZeigeVorhandeneUnfallversicherungEingaben;

        public string HinweisGesetzlicherAnspruch;
        public string HinweiseProgression;
        public string HinweisGrundsumme;

        /// <summary>
        /// Creates the two scenario objects; strings remain null and amounts remain 0.
        /// </summary>
        public UnfallversicherungErgebnisse() : base()
        {
            this.Berufsunfall = new UnfallversicherungErgebnisseSzenario();
            this.Freizeitunfall = new UnfallversicherungErgebnisseSzenario();
        }

        /// <summary>
        /// f, f.Berufsunfall and f.Freizeitunfall are read without checks, so each must be
        /// non-null. HinweisText is written first, so a failing scenario mapping leaves it changed
        /// while the later fields keep their old values.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.UnfallversicherungErgebnisse f)
        {
            this.HinweisText = f.HinweisText;
            // Re-created if a caller set the public field to null, then filled in place.
            if(this.Berufsunfall == null)
            {
                this.Berufsunfall = new UnfallversicherungErgebnisseSzenario();
            }
            this.Berufsunfall.fromFinanzplanerKern(f.Berufsunfall);
            if (this.Freizeitunfall == null)
            {
                this.Freizeitunfall = new UnfallversicherungErgebnisseSzenario();
            }
            this.Freizeitunfall.fromFinanzplanerKern(f.Freizeitunfall);
                        
            // Copying resumes in declaration order. A field added to both classes needs its own
            // line here, or it keeps its default.
            this.Invaliditaetsgrundsummen = f.Invaliditaetsgrundsummen;
            this.BeschriftungUnfall = f.BeschriftungUnfall;
            this.Invaliditaetsgrad = f.Invaliditaetsgrad;
            this.InvaliditaetsgradNachProgression = f.InvaliditaetsgradNachProgression;
            this.mswAusgabe = f.mswAusgabe;
            this.AuszahlungBeschriftung = f.AuszahlungBeschriftung;
            this.Auszahlung = f.Auszahlung;
            this.Gesetzlicher_Anspruch = f.Gesetzlicher_Anspruch;
            this.VorschlagBerufsunfallInvaliditaetsgradEnabled = f.VorschlagBerufsunfallInvaliditaetsgradEnabled;
            this.VorschlagFreizeitunfallInvaliditaetsgradEnabled = f.VorschlagFreizeitunfallInvaliditaetsgradEnabled;
            this.VorschlagBerufsunfallLeistung = f.VorschlagBerufsunfallLeistung;
            this.VorschlagFreizeitunfallLeistung = f.VorschlagFreizeitunfallLeistung;
            this.ZeigeVorhandeneUnfallversicherungEingaben = f.ZeigeVorhandeneUnfallversicherungEingaben;
            this.HinweisGesetzlicherAnspruch = f.HinweisGesetzlicherAnspruch;
            this.HinweiseProgression = f.HinweiseProgression;
            this.HinweisGrundsumme = f.HinweisGrundsumme;
        }
    }
}
