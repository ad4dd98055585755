/*
 * Holds the result of one year of the Günstigerprüfung as a large set of settable properties.
 * These include monthly matrices and monthly arrays, income, tax and levy lists, the year's
 * parameters, capital account values, and a result per person. The constructor creates every list,
 * array and sub-object, so a new instance never has null members. DeepCopy relies on that and
 * calls Clone or DeepCopy on them without checks. Two computed members read the stored values:
 * HinweisSettings builds a text from the tax settings, and GetErgebnisJahr picks the joint or the
 * per-person annual result from the marital status.
 */
using System.Collections.Generic;
using Finanzplaner.ViewModel;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Ergebnis eines Jahres der Günstigerprüfung: Monatsmatrizen, Kapitalkonto, Brutto-, Steuer- und
    /// Abgabenlisten, Rechengrößen des Jahres und die Ergebnisse je Person. Die Felder füllt
    /// Guenstigerpruefung.BerechneJahr; Webservice.Ergebnisse.GuenstigerpruefungErgebnisse spiegelt sie.
    /// </summary>
    public sealed class GuenstigerpruefungErgebnisse : ViewModelBase
    {
        public int Jahr { get; set; }
        public int AnzahlPersonen { get; set; }
        /// <summary>
        /// Three sum rows of the monthly matrix: gross, gross without interest, and net. Their row
        /// lists are MonatsMatrix and MonatsMatrixNetto.
        /// </summary>
        public GuenstigerpruefungMonatxMatrix MonatsMatrixSumme { get; set; }
        public GuenstigerpruefungMonatxMatrix MonatsMatrixSummeOhneZinsen { get; set; }
        public GuenstigerpruefungMonatxMatrix MonatsMatrixNettoSumme { get; set; }
        public double KapitalKontoJahresAnfang { get; set; }
        public double KapitalKontoJahresEnde { get; set; }
        public double MonatsAusgabenSumme { get; set; }
        /// <summary>
        /// These lists are created empty in the constructor. DeepCopy does not copy them, so a copy
        /// shares them with its original.
        /// </summary>
        public List<GuenstigerpruefungErgebnisHilfsListe> Gesamtbetrag_der_EinkuenfteListe { get; set; }
        public List<GuenstigerpruefungErgebnisHilfsListe> BruttoListe { get; set; }
        public List<GuenstigerpruefungErgebnisHilfsListe> SteuerplichtigeEinkuenfteListe { get; set; }
        public List<GuenstigerpruefungErgebnisHilfsListe> SteuerListe { get; set; }
        public double Gekuerzter_Hoechstbetrag { get; set; }
        public List<GuenstigerpruefungZDetail> ZDetails { get; set; }
        public GuenstigerpruefungZDetail ZDetailsSumme { get; set; }
        public double Kaufkraft_Inflationsbereinigt { get; set; }
        public double BBG_KV { get; set; }
        public double BBG_SV_West { get; set; }
        public double BBG_SV_Ost { get; set; }
        public double BBG_SV_Kunde { get; set; }
        public double BBG_SV_Partner { get; set; }
        public double RV_Satz { get; set; }
        public double AV_Satz { get; set; }
        public double KV_DurchschnittsSatz { get; set; }
        public double Kinderfreibetrag { get; set; }
        public bool VerheiratetSteuern { get; set; }
        public double InflationierungSteuertabelle { get; set; }
        public double Pauschal_Steuerpflichtig_20Prozent { get; set; }
        public double AGZuschuss_bAV { get; set; }
        public double VWL_Umschichtung { get; set; }
        public double MonatsBrutto { get; set; }
        public double MonatsSVBelastung { get; set; }
        public double MonatsNetto { get; set; }
        public double MonatsGewuenschteKaufkraft { get; set; }
        public double MonatsSaldo { get; set; }
        public double MonatsSaldoJahresAnteilig { get; set; }
        public double MonatsSaldoNachSubstanzentnahme { get; set; }
        public double MonatsGewuenschteKaufkraft2 { get; set; }
        public double SummeBruttoeinnahmenMonat { get; set; }
        public double SummeBruttoeinnahmenJahr { get; set; }
        public double SummeNettoeinnahmenMonat { get; set; }
        public double SummeNettoeinnahmenJahr { get; set; }
        public double SummeNettoeinnahmenNachInflationMonat { get; set; }
        public double SummeNettoeinnahmenNachInflationJahr { get; set; }
        public string NettoeinnahmenNachInflationBeschreibung { get; set; }
        public double SummeNettoeinnahmenAusgabenMonat { get; set; }
        public double SummeNettoeinnahmenAusgabenJahr { get; set; }
        public double SummeNettoBeiträge { get; set; }
        public double SummeNettoEinnahmen { get; set; }
        public double SummeNettoSaldoJahr { get; set; }
        /// <summary>
        /// The first pension year's pro-rata rows; hidden while nothing computes them.
        /// </summary>
        public eVisibility ZeigeSummeBruttoMonatJahresanteilig { get; set; } = eVisibility.Collapsed;
        public string HinweisSummeBruttoMonatJahresanteilig { get; set; }
        public double SummeBruttoMonatJahresanteilig { get; set; }
        public double SummeNettoSaldoMonatJahresanteilig { get; set; }
        public double SummeSteuerSVMonatJahresanteilig { get; set; }
        public double SubstanzentnahmeJahresanteilig { get; set; }
        public double SummeNettoSaldoMonat { get; set; }
        public double NettoSaldoKunde { get; set; }
        public double NettoSaldoPartner { get; set; }
        public double NettoAusgabenKunde { get; set; }
        public double NettoAusgabenPartner { get; set; }
        public double NettoSaldoKundeNachAusgaben { get; set; }
        public double NettoSaldoPartnerNachAusgaben { get; set; }
        public string HinweisNettoSalo { get; set; }
        public double SummeSteuernMonat { get; set; }
        public double SummeSteuernJahr { get; set; }
        public double SummeAbgabenDisplayMonat { get; set; }
        public string HinweisInflationImJahr { get; set; }
        public string HinweisDifferenz { get; set; }
        public double AblaufleistungAusEinmalanlage { get; set; }
        public eVisibility ZeigeBeitraegeVersorgungswerk { get; set; }
        public eVisibility ZeigeBeitraegeLAK { get; set; }
        public eVisibility ZeigeBeitrag_BasisRente { get; set; }
        /// <summary>
        /// Kunde and Partner each carry an ErgebnisJahr. GetErgebnisJahr returns one of them when
        /// the year is not assessed jointly.
        /// </summary>
        public GuenstigerpruefungErgebnisPerson Kunde { get; set; }
        public GuenstigerpruefungErgebnisPerson Partner { get; set; }
        /// <summary>
        /// The four-regime comparison of this year. DeepCopy gives each copy its own instance.
        /// </summary>
        public GuenstigerpruefungErgebnisDetails GPDetails { get; set; }
        public string BeschriftungVorsorgaufwendungen { get; set; }
        public string BeschriftungVorsorgaufwendungenRV { get; set; }
        public string BeschriftungSteuern { get; set; }
        public string BeschriftungSteuern2 { get; set; }
        public string BeschriftungBruttoeinkuenfte { get; set; }
        public string BeschriftungAbgeltungsSteuer { get; set; }
        public List<GuenstigerpruefungErgebnisHilfsListe> PersonenversicherungenListe { get; set; }
        public List<GuenstigerpruefungErgebnisHilfsListe> SachversicherungenListe { get; set; }
        public List<GuenstigerpruefungErgebnisHilfsListe> Summe_NettoeinnahmenAusgabenListe { get; set; }
        public List<GuenstigerpruefungErgebnisHilfsListe> SozialversicherungsabgabenListe { get; set; }
        public double Sozialversicherungsabgaben { get; set; }
        public double SozialversicherungsabgabenInklPKVZuschuss { get; set; }
        public double NettoEinkuenfteOhneRenten { get; set; }
        public double NettoEinkuenfte { get; set; }
        public double NettoEinkuenfteInklMinijob { get; set; }
        public double NettoEinkuenfteInklMinijobMonatlich { get; set; }
        public double NettoEinkeunfte_ohne_AgSt { get; set; }
        public double SummeAusgaben { get; set; }
        /// <summary>
        /// Versorgungssituation is created in the constructor but not copied in DeepCopy, so a copy
        /// shares it.
        /// </summary>
        public GuenstigerpruefungErgebnisseVersorgungssituation Versorgungssituation { get; set; }
        public eVisibility SummeAusgabenVisibility { get; set; }
        public double Netto_nach_Ausgaben { get; set; }
        public double MinijobberGehalt { get; set; }
        public eVisibility MinijobberGehaltVisibility { get; set; }
        public double Netto_aus_Vorsorgen { get; set; }
        public double AbgeltungssteuerKapitalKonto { get; set; }
        public double Summe_Ausgaben_ohne_Benoetigte_Kaufkraft { get; set; }
        public double Summe_regelmaessiger_Ausgaben { get; set; }
        public double KapitalKonto { get; set; }
        public double KapitalKonto_Ist { get; set; }
        public double KapitalKonto_Soll { get; set; }
        public double KapitalKonto_Ansparphase { get; set; }
        public double KapitalKonto_Ansparphase2 { get; set; }
        public double KapitalKonto_Wunschsparrate { get; set; }
        public double ZinsenAusLiquidesVermoegen { get; set; }
        public string FazitBestehendeVorsorgeaufwendungen { get; set; }
        public double KKSollAusgaben { get; set; }
        public double KKIst { get; set; }
        public double Differenz { get; set; }
        public double DifferenzFuerRente { get; set; }
        public double SubstanzEntnahmeMonatErstesJahr { get; set; }
        public double SubstanzEntnahmeMonat { get; set; }
        public double SubstanzEntnahmeJahr { get; set; }
        public double DifferenzNachSubstanzEntnahme { get; set; }
        public eVisibility ZeigeSubstanzEntnahme { get; set; }
        /// <summary>
        /// The joint annual result. GetErgebnisJahr returns it for married couples and registered
        /// partnerships.
        /// </summary>
        public GuenstigerpruefungErgebnisJahr ErgebnisJahr { get; set; }
        public string zvEText { get; set; }

        /// <summary>Zeilen der Brutto-Monatsmatrix (je Einnahme und Vorsorge eine Zeile).</summary>
        public List<GuenstigerpruefungMonatxMatrix> MonatsMatrix { get; set; }
        /// <summary>Zeilen der Netto-Monatsmatrix, auch Zinsen und Steuern aus dem Kapitalkonto.</summary>
        public List<GuenstigerpruefungMonatxMatrix> MonatsMatrixNetto { get; set; }

        // Monatswerte, Index 0 = Januar
        public double[] MonatsNettoSaldo { get; set; }
        /// <summary>
        /// Each array has exactly 12 elements from the constructor. Code that indexes by month must
        /// stay in the range 0 to 11.
        /// </summary>
        public double[] MonatsNetto_ohne_Vorsorgen { get; set; }
        public double[] GewuenschteKauftkraft { get; set; }
        public double[] MonatsAusgaben { get; set; }
        public double[] MonatsKapitalKonto { get; set; }
        public double[] DifferenzMonate { get; set; }

        /// <summary>
        /// The two insurance sums sit next to PersonenversicherungenListe and
        /// SachversicherungenListe. They are not derived from those lists here.
        /// </summary>
        public double SummePersonenversicherungen { get; set; }
        public double SummeSachversicherungen { get; set; }

        /// <summary>
        /// Die steuerlichen Annahmen des Jahres als Hinweistext (Steuertabelle, Inflationierung, Kinderfreibetrag).
        /// </summary>
        public string HinweisSettings
        {
            get
            {
                // Parts of the text are added in a fixed order. For example, a married year with
                // inflation 1.5 and child allowance 0 reads "Steuerjahr <Jahr>: Splittingtabelle,
                // Inflationierung der Steuertabelle 1.5 %.", with the separators of the current
                // culture.
                string text = "Steuerjahr " + Jahr + ": " + (VerheiratetSteuern ? "Splittingtabelle" : "Grundtabelle");
                // The check is an exact comparison with zero. Only a value of exactly 0 drops its
                // part; negative values are still shown.
                if (InflationierungSteuertabelle != 0d)
                {
                    text += ", Inflationierung der Steuertabelle " + InflationierungSteuertabelle.ToString("0.##") + " %";
                }
                if (Kinderfreibetrag != 0d)
                {
                    text += ", Kinderfreibetrag " + Kinderfreibetrag.ToString("#,##0.00") + " €";
                }
                return text + ".";
            }
        }

        /// <summary>
        /// Das Jahresergebnis, das für eine Zuordnung gilt: bei Zusammenveranlagung (verheiratet,
        /// Lebenspartnerschaft) das gemeinsame, sonst das der Person.
        /// </summary>
        public GuenstigerpruefungErgebnisJahr GetErgebnisJahr(eFamilienstand familienstand, eZuordnung zuordnung)
        {
            // In a joint assessment the zuordnung is ignored, and Kunde and Partner get the same
            // shared object.
            if (FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(familienstand))
            {
                return ErgebnisJahr;
            }
            // Every zuordnung other than Partner falls back to the Kunde result.
            return zuordnung == eZuordnung.Partner ? Partner.ErgebnisJahr : Kunde.ErgebnisJahr;
        }

        public GuenstigerpruefungErgebnisse DeepCopy()
        {
            var other = (GuenstigerpruefungErgebnisse)this.MemberwiseClone();
            // Cloning the arrays gives the copy its own 12 monthly values. The original's values
            // are never changed through the copy.
            other.MonatsNettoSaldo = (double[])MonatsNettoSaldo.Clone();
            other.MonatsNetto_ohne_Vorsorgen = (double[])MonatsNetto_ohne_Vorsorgen.Clone();
            other.GewuenschteKauftkraft = (double[])GewuenschteKauftkraft.Clone();
            other.MonatsAusgaben = (double[])MonatsAusgaben.Clone();
            other.MonatsKapitalKonto = (double[])MonatsKapitalKonto.Clone();
            other.DifferenzMonate = (double[])DifferenzMonate.Clone();
            // The list copy constructor copies only the list. The matrix rows themselves stay
            // shared, so changing a row changes it in both objects. Adding or removing rows
            // affects only one.
            other.MonatsMatrix = new List<GuenstigerpruefungMonatxMatrix>(MonatsMatrix);
            other.MonatsMatrixNetto = new List<GuenstigerpruefungMonatxMatrix>(MonatsMatrixNetto);
            // ConvertAll builds a new list with a DeepCopy of each detail. An empty list gives an
            // empty list.
            other.ZDetails = ZDetails.ConvertAll(z => z.DeepCopy());
            other.ZDetailsSumme = ZDetailsSumme.DeepCopy();
            other.Kunde = Kunde.DeepCopy();
            other.Partner = Partner.DeepCopy();
            // If any of these members was set to null after construction, DeepCopy throws a
            // NullReferenceException.
            other.GPDetails = GPDetails.DeepCopy();
            other.ErgebnisJahr = ErgebnisJahr.DeepCopy();
            return other;
        }

        /// <summary>
        /// Creating everything here is what lets DeepCopy and the per-person access run without
        /// null checks.
        /// </summary>
        public GuenstigerpruefungErgebnisse()
        {
            MonatsMatrix = new List<GuenstigerpruefungMonatxMatrix>();
            MonatsMatrixNetto = new List<GuenstigerpruefungMonatxMatrix>();
            MonatsNettoSaldo = new double[12];
            MonatsNetto_ohne_Vorsorgen = new double[12];
            GewuenschteKauftkraft = new double[12];
            MonatsAusgaben = new double[12];
            MonatsKapitalKonto = new double[12];
            DifferenzMonate = new double[12];
            MonatsMatrixSumme = new GuenstigerpruefungMonatxMatrix();
            MonatsMatrixSummeOhneZinsen = new GuenstigerpruefungMonatxMatrix();
            MonatsMatrixNettoSumme = new GuenstigerpruefungMonatxMatrix();
            Gesamtbetrag_der_EinkuenfteListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            BruttoListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            SteuerplichtigeEinkuenfteListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            SteuerListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            ZDetails = new List<GuenstigerpruefungZDetail>();
            ZDetailsSumme = new GuenstigerpruefungZDetail();
            Kunde = new GuenstigerpruefungErgebnisPerson();
            Partner = new GuenstigerpruefungErgebnisPerson();
            GPDetails = new GuenstigerpruefungErgebnisDetails();
            PersonenversicherungenListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            SachversicherungenListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            Summe_NettoeinnahmenAusgabenListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            SozialversicherungsabgabenListe = new List<GuenstigerpruefungErgebnisHilfsListe>();
            Versorgungssituation = new GuenstigerpruefungErgebnisseVersorgungssituation();
            ErgebnisJahr = new GuenstigerpruefungErgebnisJahr();
        }
    }
}
