/*
 * Holds the computed pension figures for one civil-servant scenario, together with the detail
 * lists and visibility flags that a display binds to. A calculator fills the base values and then
 * calls SetzeWerteNachInflation. That call derives the four NachInflation properties from the
 * current PensionNachSteuern, WeitereEinnahmen, PrivateAbsicherung and
 * PrivateAbsicherungVorschlag. The tooltip properties compare each of those pairs to choose their
 * wording. Clear resets most values and empties the lists in place so one instance can be
 * refilled.
 */
using System.Collections.Generic;
using Finanzplaner.InvestitionsRechner;

namespace Finanzplaner.Rechner
{
    public sealed class BeamtenPensionErgebnisD
    {
        /// <summary>
        /// Creates the durations and lists up front so that Clear and the tooltip properties can
        /// use them without null checks.
        /// </summary>
        public BeamtenPensionErgebnisD()
        {
            Dienstzeit = new DauerJT();
            DienstzeitZurechnungszeit = new DauerJT();

            GesetzlicheAnspruecheListe = new List<GuenstigerpruefungZDetail>();
            VorhandenePrivateBUListe = new List<GuenstigerpruefungZDetail>();
            WeitereEinnahmenListe = new List<GuenstigerpruefungZDetail>();
            VorschlaegeListe = new List<GuenstigerpruefungZDetail>();
        }
        #region setter
        /// <summary>
        /// Must run after the four base values are set, because it copies or divides them only once
        /// and later changes leave the inflation values stale. Example: a factor of 1.25 and
        /// PensionNachSteuern of 2000 give PensionNachInflation 1600.
        /// </summary>
        public void SetzeWerteNachInflation(double faktorInflation)
        {
            // Dividing by 0 would give infinity or NaN, so a zero factor copies the base values
            // unchanged; the tooltips then use their single-value wording.
            if (faktorInflation != 0)
            {
                PensionNachInflation = PensionNachSteuern / faktorInflation;
                WeitereEinnahmenNachInflation = WeitereEinnahmen / faktorInflation;
                PrivateAbsicherungNachInflation = PrivateAbsicherung / faktorInflation;
                PrivateAbsicherungVorschlagNachInflation = PrivateAbsicherungVorschlag / faktorInflation;
            }
            else
            {
                PensionNachInflation = PensionNachSteuern;
                WeitereEinnahmenNachInflation = WeitereEinnahmen;
                PrivateAbsicherungNachInflation = PrivateAbsicherung;
                PrivateAbsicherungVorschlagNachInflation = PrivateAbsicherungVorschlag;
            }
        }
        #endregion

        #region properties
        public double BruttoRente { get; set; }
        public double BruttoPrivatVertraege { get; set; }
        public double BruttoVorschlag { get; set; }
        public double BruttoWeitereEinnahmen { get; set; }
        public DauerJT Dienstzeit { get; set; }
        public DauerJT DienstzeitZurechnungszeit { get; set; }
        public Finanzplaner.InvestitionsRechner.GuenstigerpruefungErgebnisse gpErgebnisse { get; set; }
        public double Versorgungssatz { get; set; }
        public double MinderungVersorgungssatz { get; set; }
        public double VersorgungssatzNachMinderung { get; set; }
        public double Pension { get; set; }

        /// <summary>
        /// Computed on every read. It adds BruttoRente, BruttoWeitereEinnahmen,
        /// BruttoPrivatVertraege and PrivateAbsicherungVorschlag (not BruttoVorschlag) and
        /// subtracts Steuern. Example: 2500 + 300 + 200 + 100 − 400 = 2700.
        /// </summary>
        public double Netto
        {
            get
            {
                return BruttoRente + BruttoWeitereEinnahmen + BruttoPrivatVertraege + PrivateAbsicherungVorschlag - Steuern;
            }
        }

        public double Steuern { get; set; }
        /// <summary>
        /// Sign-flipped Steuern for display, so a tax of 400 shows as −400.
        /// </summary>
        public double SteuernGUI
        {
            get
            {
                return -1 * Steuern;
            }
        }
        public double PensionNachSteuern { get; set; }
        public double PensionNachInflation { get; set; }
        public double PrivateAbsicherung { get; set; }
        public double PrivateAbsicherungVorschlag { get; set; }
        public double PrivateAbsicherungNachInflation { get; set; }
        public double PrivateAbsicherungVorschlagNachInflation { get; set; }
        public double WeitereEinnahmen { get; set; }
        public double WeitereEinnahmenNachInflation { get; set; }
        public double Versorgungsluecke { get; set; }
        public double VersorgungslueckeNachInflation { get; set; }
        public double VersorgungslueckeNachInflationGUI { get; set; }
        public double VersorgungslueckeGUI { get; set; }
        public List<GuenstigerpruefungZDetail> GesetzlicheAnspruecheListe { get; set; }
        public List<GuenstigerpruefungZDetail> WeitereEinnahmenListe { get; set; }
        public List<GuenstigerpruefungZDetail> VorhandenePrivateBUListe { get; set; }
        public List<GuenstigerpruefungZDetail> VorschlaegeListe { get; set; }
        public eVisibility ZeigeHinweisMindestversorgung { get; set; }
        public eVisibility ZeigeMinderungVersorgungssatz { get; set; }
        public eVisibility ZeigeHinweisKeinAnspruch { get; set; }
        #endregion

        #region texte
        /// <summary>
        /// Shows both amounts when inflation changed the value, otherwise only the base amount,
        /// then appends the text built from GesetzlicheAnspruecheListe. The test is exact double
        /// inequality, so a factor of exactly 1 also selects the short form; the three tooltips
        /// below follow the same pattern for their own pairs and lists.
        /// </summary>
        public string GesetzlicheAnspruecheTTT
        {
            get
            {
                string inflation = PensionNachInflation != PensionNachSteuern ? "Gesetzliche Ansprüche nach Inflation: " + PensionNachInflation.toEuroString() + " (vor Inflation " + PensionNachSteuern.toEuroString() + ")" : "Gesetzliche Ansprüche: " + PensionNachSteuern.toEuroString();
                return inflation + GuenstigerpruefungDetailsTTTHelper.GetToolTipText(GesetzlicheAnspruecheListe);
            }
        }
        public string WeitereEinnahmenTTT
        {
            get
            {
                string inflation = WeitereEinnahmenNachInflation != WeitereEinnahmen ? "weitere vorhandene mtl. Einnahmen nach Inflation: " + WeitereEinnahmenNachInflation.toEuroString() + " (vor Inflation " + WeitereEinnahmen.toEuroString() + ")" : "weitere vorhandene mtl. Einnahmen: " + WeitereEinnahmen.toEuroString();
                return inflation + GuenstigerpruefungDetailsTTTHelper.GetToolTipText(WeitereEinnahmenListe);
            }
        }
        public string VorhandenePrivateBUTTT
        {
            get
            {
                string inflation = PrivateAbsicherungNachInflation != PrivateAbsicherung ? "Vorhandene private Absicherung nach Inflation: " + PrivateAbsicherungNachInflation.toEuroString() + " (vor Inflation " + PrivateAbsicherung.toEuroString() + ")" : "Vorhandene private Absicherung: " + PrivateAbsicherung.toEuroString();
                return inflation + GuenstigerpruefungDetailsTTTHelper.GetToolTipText(VorhandenePrivateBUListe);
            }
        }
        public string VorschlaegeTTT
        {
            get
            {
                string inflation = PrivateAbsicherungVorschlagNachInflation != PrivateAbsicherungVorschlag ? "Vorschläge nach Inflation: " + PrivateAbsicherungVorschlagNachInflation.toEuroString() + " (vor Inflation " + PrivateAbsicherungVorschlag.toEuroString() + ")" : "Vorschläge: " + PrivateAbsicherungVorschlag.toEuroString();
                return inflation + GuenstigerpruefungDetailsTTTHelper.GetToolTipText(VorschlaegeListe);
            }
        }
        #endregion

        /// <summary>
        /// Resets the result values, empties the four lists in place (so references to them held
        /// elsewhere also see them empty) and collapses two notice flags. Dienstzeit,
        /// DienstzeitZurechnungszeit, gpErgebnisse, the three Versorgungssatz values, the
        /// VersorgungslueckeNachInflation values and ZeigeMinderungVersorgungssatz keep their
        /// values. If a list was set to null through its setter, its Clear call throws.
        /// </summary>
        public void Clear()
        {
            this.Pension = 0d;
            this.Steuern = 0d;
            this.PensionNachSteuern = 0d;
            this.PensionNachInflation = 0d;
            this.PrivateAbsicherung = 0d;
            this.Versorgungsluecke = 0d;
            this.VersorgungslueckeGUI = 0d;
            this.WeitereEinnahmen = 0d;
            this.PrivateAbsicherungVorschlag = 0d;
            this.PrivateAbsicherungNachInflation = 0d;
            this.PrivateAbsicherungVorschlagNachInflation = 0d;
            this.WeitereEinnahmenNachInflation = 0d;
            this.GesetzlicheAnspruecheListe.Clear();
            this.WeitereEinnahmenListe.Clear();
            this.VorhandenePrivateBUListe.Clear();
            this.VorschlaegeListe.Clear();
            this.ZeigeHinweisKeinAnspruch = eVisibility.Collapsed;
            this.ZeigeHinweisMindestversorgung = eVisibility.Collapsed;

            this.BruttoRente = 0d;
            this.BruttoPrivatVertraege = 0d;
            this.BruttoWeitereEinnahmen = 0d;
            this.BruttoVorschlag = 0d;
        }
    }
}
