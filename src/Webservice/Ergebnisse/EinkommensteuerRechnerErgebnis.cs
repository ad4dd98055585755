/*
 * Converts the income-tax calculator result of Finanzplaner.Rechner into serializable web-service
 * classes. One top-level class holds hint texts and visibility flags. One figures class is used
 * both for the three snapshots Ergebnis_alt, Ergebnis_neu and Ergebnis_Differenz and for each
 * entry of Jahre. EinkommensteuerRechnerErgebnis.fromFinanzplanerKern copies the texts and flags,
 * fills the three snapshots in place through
 * EinkommenSteuerRechnerErgebnisJahr.fromFinanzplanerKern, and rebuilds Jahre with one new object
 * per source year. The constructor pre-creates the nested objects, and the copy creates them again
 * only if they have been set to null.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// All state is in public fields, and the class is marked for runtime serialization, so every
    /// field below travels with it.
    /// </summary>
    [Serializable]
    public class EinkommensteuerRechnerErgebnis
    {
        public string ErlaeterungGrenzsteuersatz;
        public eVisibility ZeigeKinderfreibetragGanz;
        public eVisibility ZeigeKinderfreibetragUnterjaehrig;
        public string WichtigerHinweis;
        public string HinweisKinderfreibetrag;
        public string HinweisEinkommensteuerMehungMiderung;
        public string HinweisVorgabeEinkommen;
        public string HinweisVorgabeZVEinkommen;
        public string HinweisVorgabe;
        public string HinweisProgressionsvorbehalt;
        public string HinweisFuenftelregelung;
        public string HinweisTextTabelle;
        /// <summary>
        /// The three snapshots share one type. Ergebnis_Differenz is copied from the source, not
        /// derived here from Ergebnis_alt and Ergebnis_neu.
        /// </summary>
        public EinkommenSteuerRechnerErgebnisJahr Ergebnis_alt;
        public EinkommenSteuerRechnerErgebnisJahr Ergebnis_neu;
        public EinkommenSteuerRechnerErgebnisJahr Ergebnis_Differenz;
        public List<EinkommenSteuerRechnerErgebnisJahr> Jahre;
        public string KirchenSteuerText;
        public string ChartVorAenderunglabelText2;
        public string ChartNachAenderunglabelText2;
        public eVisibility ZeigeKirchenSteuer;
        public eVisibility ZeigeErgebnisEinkommen;
        public eVisibility ZeigeErgebnisZVEinkommen;

        /// <summary>
        /// Pre-creates every nested member, so a new instance serializes with empty objects and an
        /// empty list rather than nulls.
        /// </summary>
        public EinkommensteuerRechnerErgebnis()
        {
            Ergebnis_alt = new EinkommenSteuerRechnerErgebnisJahr();
            Ergebnis_neu = new EinkommenSteuerRechnerErgebnisJahr();
            Ergebnis_Differenz = new EinkommenSteuerRechnerErgebnisJahr();
            Jahre = new List<EinkommenSteuerRechnerErgebnisJahr>();
        }

        /// <summary>
        /// f, its three snapshots and f.Jahre must be non-null, because each is dereferenced. There
        /// is no rollback, so an exception partway leaves the earlier fields already replaced.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.EinkommensteuerRechnerErgebnis f)
        {
            this.ErlaeterungGrenzsteuersatz = f.ErlaeterungGrenzsteuersatz;
            this.ZeigeKinderfreibetragGanz = f.ZeigeKinderfreibetragGanz;
            this.ZeigeKinderfreibetragUnterjaehrig = f.ZeigeKinderfreibetragUnterjaehrig;
            this.WichtigerHinweis = f.WichtigerHinweis;
            this.HinweisKinderfreibetrag = f.HinweisKinderfreibetrag;
            this.HinweisEinkommensteuerMehungMiderung = f.HinweisEinkommensteuerMehungMiderung;
            this.HinweisVorgabeEinkommen = f.HinweisVorgabeEinkommen;
            this.HinweisVorgabeZVEinkommen = f.HinweisVorgabeZVEinkommen;
            this.HinweisVorgabe = f.HinweisVorgabe;
            this.HinweisProgressionsvorbehalt = f.HinweisProgressionsvorbehalt;
            this.HinweisFuenftelregelung = f.HinweisFuenftelregelung;
            this.HinweisTextTabelle = f.HinweisTextTabelle;
            // Each snapshot is reused in place when present, so references held elsewhere see the
            // new figures. It is recreated only if the public field was set to null.
            if (Ergebnis_alt == null)
            {
                Ergebnis_alt = new EinkommenSteuerRechnerErgebnisJahr();
            }
            this.Ergebnis_alt.fromFinanzplanerKern(f.Ergebnis_alt);
            if (Ergebnis_neu == null)
            {
                Ergebnis_neu = new EinkommenSteuerRechnerErgebnisJahr();
            }
            this.Ergebnis_neu.fromFinanzplanerKern(f.Ergebnis_neu);
            if (Ergebnis_Differenz == null)
            {
                Ergebnis_Differenz = new EinkommenSteuerRechnerErgebnisJahr();
            }
            this.Ergebnis_Differenz.fromFinanzplanerKern(f.Ergebnis_Differenz);
            if (this.Jahre == null)
            {
                this.Jahre = new List<EinkommenSteuerRechnerErgebnisJahr>();
            }
            // Clearing and then adding makes Jahre mirror f.Jahre exactly: 2 source years after an
            // earlier call that left 5 gives 2 entries, in source order.
            this.Jahre.Clear();
            foreach (var jahr in f.Jahre)
            {
                var newJahr = new EinkommenSteuerRechnerErgebnisJahr();
                newJahr.fromFinanzplanerKern(jahr);
                this.Jahre.Add(newJahr);
            }
            this.KirchenSteuerText = f.KirchenSteuerText;
            this.ChartVorAenderunglabelText2 = f.ChartVorAenderunglabelText2;
            this.ChartNachAenderunglabelText2 = f.ChartNachAenderunglabelText2;
            this.ZeigeKirchenSteuer = f.ZeigeKirchenSteuer;
            this.ZeigeErgebnisEinkommen = f.ZeigeErgebnisEinkommen;
            this.ZeigeErgebnisZVEinkommen = f.ZeigeErgebnisZVEinkommen;
        }
    }

    /// <summary>
    /// One set of tax figures, with amounts, average and marginal rates, and hint texts.
    /// </summary>
    [Serializable]
    public class EinkommenSteuerRechnerErgebnisJahr
    {
        public double Einkommen;
        public double zvE;
        public double EEL;
        public double AE;
        public double ESt;
        public double Soli;
        public double KiSt;
        public double EstGesamt;
        public double Durchschnittssteuersatz_Est;
        public double Durchschnittssteuersatz_Soli;
        public double Durchschnittssteuersatz_KiSt;
        public string HinweisKappungKist;
        public double KirchensteuerSatz;
        public double Durchschnittssteuersatz;
        public string ErgebnisGuenstigerpruefung;
        public double GrenzsteuerSatzEst;
        public double GrenzsteuerSatzSoli;
        public double GrenzsteuerSatzKiSt;
        public double GrenzsteuerSatz;
        public double Summe;
        public double Netto;

        public EinkommenSteuerRechnerErgebnisJahr()
        {
        }

        /// <summary>
        /// A field-by-field copy with no calculation. Summe, Netto, EstGesamt and all rates are
        /// taken from f as computed there, and are not checked here against ESt, Soli and KiSt. f
        /// must not be null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.EinkommenSteuerRechnerErgebnisJahr f)
        {
            this.Einkommen = f.Einkommen;
            this.zvE = f.zvE;
            this.EEL = f.EEL;
            this.AE = f.AE;
            this.ESt = f.ESt;
            this.Soli = f.Soli;
            this.KiSt = f.KiSt;
            this.EstGesamt = f.EstGesamt;
            this.Durchschnittssteuersatz_Est = f.Durchschnittssteuersatz_Est;
            this.Durchschnittssteuersatz_Soli = f.Durchschnittssteuersatz_Soli;
            this.Durchschnittssteuersatz_KiSt = f.Durchschnittssteuersatz_KiSt;
            this.HinweisKappungKist = f.HinweisKappungKist;
            this.KirchensteuerSatz = f.KirchensteuerSatz;
            this.Durchschnittssteuersatz = f.Durchschnittssteuersatz;
            this.ErgebnisGuenstigerpruefung = f.ErgebnisGuenstigerpruefung;
            this.GrenzsteuerSatzEst = f.GrenzsteuerSatzEst;
            this.GrenzsteuerSatzSoli = f.GrenzsteuerSatzSoli;
            this.GrenzsteuerSatzKiSt = f.GrenzsteuerSatzKiSt;
            this.GrenzsteuerSatz = f.GrenzsteuerSatz;
            this.Summe = f.Summe;
            this.Netto = f.Netto;
        }


    }
}
