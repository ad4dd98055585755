/*
 * Computes income tax, solidarity surcharge and church tax for a base scenario ("alt") and a
 * scenario with an income change ("neu") by configuring and running one shared Steuern calculator,
 * then derives marginal rates from the difference between the two. SetzteDatenAusFall can fill
 * Eingaben from a Fall. Berechnen writes everything into Ergebnis: both scenarios, a table of up
 * to 40 rising incomes, bar chart data and, when extraordinary income is present, a one-fifth-rule
 * breakdown. Each stage of Berechnen continues from the inputs the previous stage left in steuern,
 * so the order of its steps matters. BerechneEinkommen searches for the income that produces a
 * given tax, and ExportToExcel turns the income table into a worksheet.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Kundenverwaltung;
using System;
using System.IO;


namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Holds the user inputs and the latest results; Ergebnis only reflects Eingaben after
    /// Berechnen has run.
    /// </summary>
    public sealed class EinkommensteuerRechner
    {
        private EinkommensteuerRechnerEingaben _eingaben;
        private EinkommensteuerRechnerErgebnis _ergebnis;




        /// <summary>
        /// Single calculator reused by every computation in this class; its inputs persist between
        /// Berechnen calls, and later stages add onto the values earlier stages leave behind.
        /// </summary>
        private Steuern steuern = new Steuern();



        /// <summary>
        /// Both objects are created here, so Eingaben and Ergebnis are non-null right after
        /// construction.
        /// </summary>
        public EinkommensteuerRechner()
        {
            Eingaben = new EinkommensteuerRechnerEingaben();
            Ergebnis = new EinkommensteuerRechnerErgebnis();
        }

        public EinkommensteuerRechnerEingaben Eingaben
        {
            get
            {
                return _eingaben;
            }
            set
            {
                _eingaben = value;
            }
        }

        public EinkommensteuerRechnerErgebnis Ergebnis
        {
            get
            {
                return _ergebnis;
            }
            set
            {
                _ergebnis = value;
            }
        }




        /// <summary>
        /// Copies a case into Eingaben, with income mode fixed to Einkommen; both the tax year and
        /// the comparison year come from Prognosedatum.Year, so the two scenarios differ only by
        /// the income change unless a caller changes SteuerjahrVergleich.
        /// </summary>
        public void SetzteDatenAusFall(Fall fall)
        {
            Eingaben.EinkommenVorgabe = eEinkommenVorgabe.Einkommen;
            Eingaben.Steuerjahr = SteuerjahreConverter.ConvertFromInt(fall.Prognosedatum.Year);
            Eingaben.Kirchensteuerpflichtig = fall.Kunde.Kirchensteuerpflichtig;
            Eingaben.Bundesland = fall.Kunde.Bundesland;
            double dblKinderfreibetrag = fall.Kinder.GetKinderFreibetrag(-1, eZuordnung.Beide);
            Eingaben.KinderFreibetrag = KinderfreibetragConverterGesamt.ConvertFromDouble(dblKinderfreibetrag);
            Eingaben.UnterjaehrigerKinderfreibetragAnzeigen = false;
            // A deviating taxable income of exactly 0 means none was entered, so the yearly income
            // from the case results is used instead.
            if (fall.AbweichendesZuVersteuerndesJahresEinkommen == 0)
            {
                Eingaben.zvE = fall.Ergebnisse.GpErgebnisse.ErgebnisJahr.Einkommen;
            }
            else
            {
                Eingaben.zvE = fall.AbweichendesZuVersteuerndesJahresEinkommen;
            }

            Eingaben.Einkommensersatzleistungen = fall.Ergebnisse.GpErgebnisse.ErgebnisJahr.Einkommensersatzleistungen;
            double dblAE = fall.Ergebnisse.GpErgebnisse.ErgebnisJahr.AusserordentlicheEinkuenfte;
            Eingaben.AusserordentlicheEinkuenfte = dblAE;

            Eingaben.Steuerberechnung_nach = FamilienstandConverter.ToSteuertabelle(fall.Familienstand);
            Eingaben.SteuerjahrVergleich = SteuerjahreConverter.ConvertFromInt(fall.Prognosedatum.Year);
            // This step size sets the income change of the "neu" scenario, the increment of the
            // income table and the divisor of the marginal rates.
            Eingaben.EinkommensMehrungMinderung = 1000;
            Eingaben.EinkommensteuerNeuMehrungMinderung = 0;
            // The §10a allowances from the case results become the addition or deduction passed to
            // the calculator as HinzurechnungAbzugESt.
            if (fall.Ergebnisse.GpErgebnisse.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG != 0)
            {
                Eingaben.EinkommensteuerMehrungMinderung = fall.Ergebnisse.GpErgebnisse.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG;
            }
            else
            {
                Eingaben.EinkommensteuerMehrungMinderung = 0;
            }
        }

        /// <summary>
        /// Only the inputs are reset; Ergebnis keeps the previous results until the next Berechnen.
        /// </summary>
        public void Reset()
        {
            Eingaben.Reset();
        }

        /// <summary>
        /// Runs the full calculation: base scenario, changed scenario, differences and marginal
        /// rates, income table, chart data and the optional one-fifth-rule breakdown, all through
        /// the shared steuern instance.
        /// </summary>
        public void Berechnen()
        {
            if (Eingaben.Kirchensteuerpflichtig)
            {
                Ergebnis.ZeigeKirchenSteuer = eVisibility.Visible;
                Ergebnis.ChartVorAenderunglabelText2 = "EkSt + Soli + KiSt";
                Ergebnis.ChartNachAenderunglabelText2 = "EkSt + Soli + KiSt";
            }
            else
            {
                Ergebnis.ZeigeKirchenSteuer = eVisibility.Collapsed;
                Ergebnis.ChartVorAenderunglabelText2 = "EkSt + Soli";
                Ergebnis.ChartNachAenderunglabelText2 = "EkSt + Soli";
            }

            steuern.Eingaben.HinzurechnungAbzugESt = 0;
            steuern.Eingaben.Jahr = SteuerjahreConverter.ConvertToInt(Eingaben.Steuerjahr);
            steuern.Eingaben.Steuertabelle = Eingaben.Steuerberechnung_nach;
            // The flag follows the year, for example 2021 gives true and 2020 gives false, and it
            // is recomputed every time Jahr changes later in this method.
            steuern.Eingaben.NeueRegelungAb2021 = steuern.Eingaben.Jahr > 2020;
            steuern.Eingaben.Kirchensteuerpflichtig = Eingaben.Kirchensteuerpflichtig;
            steuern.Eingaben.KirchensteuerKappung = Eingaben.KirchensteuerKappung;
            steuern.Eingaben.Bundesland = Eingaben.Bundesland;
            // In mid-year mode the allowance is the whole count converted by AnzahlConverter plus
            // the fractional part from the Nachkomma selection; otherwise the combined allowance
            // selection is used. The visibility flags switch the matching input display.
            if (Eingaben.UnterjaehrigerKinderfreibetragAnzeigen == true)
            {
                steuern.Eingaben.KinderFreibetrag = AnzahlConverter.ToInt(Eingaben.UnterjaehrigerKinderfreibetrag) + KinderfreibetragConverterGesamt.ConvertToDouble(Eingaben.UnterjaehrigerKinderfreibetragNachkomma);
                Ergebnis.ZeigeKinderfreibetragUnterjaehrig = eVisibility.Visible;
                Ergebnis.ZeigeKinderfreibetragGanz = eVisibility.Collapsed;
            }
            else
            {
                steuern.Eingaben.KinderFreibetrag = KinderfreibetragConverterGesamt.ConvertToDouble(Eingaben.KinderFreibetrag);
                Ergebnis.ZeigeKinderfreibetragUnterjaehrig = eVisibility.Collapsed;
                Ergebnis.ZeigeKinderfreibetragGanz = eVisibility.Visible;

            }

            steuern.Eingaben.Einkommen = Eingaben.zvE;
            steuern.Eingaben.Einkommensersatzleistungen = Eingaben.Einkommensersatzleistungen;
            steuern.Eingaben.AusserordentlicheEinkuenfte = Eingaben.AusserordentlicheEinkuenfte;
            steuern.Eingaben.EinkuenfteAusKapitalvermoegen = Eingaben.EinkuenfteAusKapitalvermoegen;
            steuern.Eingaben.HinzurechnungAbzugESt = Eingaben.EinkommensteuerMehrungMinderung;
            // First run with the base inputs; the child allowance block below may rerun it.
            steuern.Berechnen();
            if (Eingaben.EinkommenVorgabe == eEinkommenVorgabe.zuVersteuerndesEinkommen)
            {
                Ergebnis.ZeigeErgebnisZVEinkommen = eVisibility.Visible;
                Ergebnis.ZeigeErgebnisEinkommen = eVisibility.Collapsed;
                Ergebnis.HinweisVorgabe = Ergebnis.HinweisVorgabeEinkommen;
            }
            else
            {
                Ergebnis.ZeigeErgebnisZVEinkommen = eVisibility.Collapsed;
                Ergebnis.ZeigeErgebnisEinkommen = eVisibility.Visible;
                Ergebnis.HinweisVorgabe = Ergebnis.HinweisVorgabeZVEinkommen;
            }


            // Only in taxable-income mode with a non-zero allowance: the year's child allowance
            // amount is added to income and the tax recomputed. If that run yields no Kindergeld
            // repayment, the addition is removed and recomputed, so income X becomes X + K only
            // when the repayment applies.
            if (Eingaben.EinkommenVorgabe == eEinkommenVorgabe.zuVersteuerndesEinkommen)
            {
                if (Eingaben.KinderFreibetrag != KinderfreibetragGesamt.Null)
                {
                    double dblKinderfreibetag_EKST = Steuern.Kinderfreibetraege(SteuerjahreConverter.ConvertToInt(Eingaben.Steuerjahr), KinderfreibetragConverterGesamt.ConvertToDouble(Eingaben.KinderFreibetrag));
                    steuern.Eingaben.Einkommen += dblKinderfreibetag_EKST;
                    steuern.Berechnen();
                    if (steuern.Ergebnisse.RueckzahlungKindergeld == false)
                    {
                        steuern.Eingaben.Einkommen -= dblKinderfreibetag_EKST;
                        steuern.Berechnen();
                    }
                }
            }

            // Einkommen is read back from the calculator, so it includes the child allowance
            // amount whenever that addition was kept.
            Ergebnis.Ergebnis_alt.Einkommen = steuern.Eingaben.Einkommen;
            Ergebnis.Ergebnis_alt.zvE = steuern.Ergebnisse.zu_versteuerndes_Einkommen;
            Ergebnis.Ergebnis_alt.AE = Eingaben.AusserordentlicheEinkuenfte;
            Ergebnis.Ergebnis_alt.EEL = Eingaben.Einkommensersatzleistungen;
            Ergebnis.Ergebnis_alt.EinkuenfteAusKapitalvermoegen = Eingaben.EinkuenfteAusKapitalvermoegen;
            Ergebnis.Ergebnis_alt.ESt = steuern.Ergebnisse.ESt;
            Ergebnis.Ergebnis_alt.EST5telRegegung = steuern.Ergebnisse.ESt5telR;
            Ergebnis.Ergebnis_alt.SteuerTabelle = steuern.Ergebnisse.Steuertabelle;
            Ergebnis.Ergebnis_alt.Soli = steuern.Ergebnisse.Soli;
            Ergebnis.Ergebnis_alt.KiSt = steuern.Ergebnisse.KiSt;
            Ergebnis.Ergebnis_alt.Abgeltungssteuer = steuern.Ergebnisse.Abgeltungssteuer;
            Ergebnis.Ergebnis_alt.EstGesamt = steuern.Ergebnisse.EstGesamt;
            Ergebnis.Ergebnis_alt.Durchschnittssteuersatz_Est = steuern.Ergebnisse.Durchschnittssteuersatz_ESt;
            Ergebnis.Ergebnis_alt.Durchschnittssteuersatz_Soli = steuern.Ergebnisse.Durchschnittssteuersatz_Soli;
            Ergebnis.Ergebnis_alt.Durchschnittssteuersatz_KiSt = steuern.Ergebnisse.Durchschnittssteuersatz_KiSt;
            Ergebnis.Ergebnis_alt.Durchschnittssteuersatz = steuern.Ergebnisse.Durchschnittssteuersatz;
            Ergebnis.Ergebnis_alt.ErgebnisGuenstigerpruefung = steuern.Ergebnisse.ErgebnisGPText;
            // The church tax rate comes straight from Rechengroessen by Bundesland, not from the
            // calculator run.
            Ergebnis.Ergebnis_alt.KirchensteuerSatz = Rechengroessen.KirchensteuerSatz(Eingaben.Kirchensteuerpflichtig, Eingaben.Bundesland);
            Ergebnis.Ergebnis_alt.HinweisKappungKist = steuern.Ergebnisse.HinweisKappungKist;


            Ergebnis.Ergebnis_alt.GrenzsteuerSatzEst = steuern.Ergebnisse.Grenzsteuersatz;
            // The Kindergeld amount is reported only when the calculator flags a repayment;
            // otherwise the column shows 0.
            if (steuern.Ergebnisse.RueckzahlungKindergeld == true)
            {
                Ergebnis.Ergebnis_alt.RueckzahlungKindergeld = steuern.Ergebnisse.Kindergeld;
            }
            else
            {
                Ergebnis.Ergebnis_alt.RueckzahlungKindergeld = 0;
            }


            // The changed scenario starts from the inputs left by the base run, switches to the
            // comparison year and adds the deltas on top, for example income 50,000 with step
            // 1,000 becomes 51,000.
            steuern.Eingaben.Jahr = SteuerjahreConverter.ConvertToInt(Eingaben.SteuerjahrVergleich);
            steuern.Eingaben.NeueRegelungAb2021 = steuern.Eingaben.Jahr > 2020;
            steuern.Eingaben.Einkommen += Eingaben.EinkommensMehrungMinderung;
            steuern.Eingaben.Einkommensersatzleistungen += Eingaben.Einkommensersatzleistungen2;
            steuern.Eingaben.AusserordentlicheEinkuenfte += Eingaben.AusserordentlicheEinkuenfte2;
            steuern.Eingaben.HinzurechnungAbzugESt += Eingaben.EinkommensteuerNeuMehrungMinderung;
            steuern.Berechnen();

            Ergebnis.Ergebnis_neu.Einkommen = steuern.Eingaben.Einkommen;
            Ergebnis.Ergebnis_neu.zvE = steuern.Ergebnisse.zu_versteuerndes_Einkommen;
            // AE and EEL are recomputed from the inputs as base plus the second amount, while
            // Einkommen is read back from the calculator.
            Ergebnis.Ergebnis_neu.AE = Eingaben.AusserordentlicheEinkuenfte + Eingaben.AusserordentlicheEinkuenfte2;
            Ergebnis.Ergebnis_neu.EEL = Eingaben.Einkommensersatzleistungen + Eingaben.Einkommensersatzleistungen2;
            Ergebnis.Ergebnis_neu.EinkuenfteAusKapitalvermoegen = Eingaben.EinkuenfteAusKapitalvermoegen;
            Ergebnis.Ergebnis_neu.ESt = steuern.Ergebnisse.ESt;
            Ergebnis.Ergebnis_neu.EST5telRegegung = steuern.Ergebnisse.ESt5telR;
            Ergebnis.Ergebnis_neu.SteuerTabelle = steuern.Ergebnisse.Steuertabelle;
            Ergebnis.Ergebnis_neu.Soli = steuern.Ergebnisse.Soli;
            Ergebnis.Ergebnis_neu.KiSt = steuern.Ergebnisse.KiSt;
            Ergebnis.Ergebnis_neu.Abgeltungssteuer = steuern.Ergebnisse.Abgeltungssteuer;
            Ergebnis.Ergebnis_neu.EstGesamt = steuern.Ergebnisse.EstGesamt;
            Ergebnis.Ergebnis_neu.Durchschnittssteuersatz = steuern.Ergebnisse.Durchschnittssteuersatz;
            Ergebnis.Ergebnis_neu.Durchschnittssteuersatz_Est = steuern.Ergebnisse.Durchschnittssteuersatz_ESt;
            Ergebnis.Ergebnis_neu.Durchschnittssteuersatz_Soli = steuern.Ergebnisse.Durchschnittssteuersatz_Soli;
            Ergebnis.Ergebnis_neu.Durchschnittssteuersatz_KiSt = steuern.Ergebnisse.Durchschnittssteuersatz_KiSt;
            Ergebnis.Ergebnis_neu.ErgebnisGuenstigerpruefung = steuern.Ergebnisse.ErgebnisGPText;
            Ergebnis.Ergebnis_neu.HinweisKappungKist = steuern.Ergebnisse.HinweisKappungKist;
            if (steuern.Ergebnisse.RueckzahlungKindergeld == true)
            {
                Ergebnis.Ergebnis_neu.RueckzahlungKindergeld = steuern.Ergebnisse.Kindergeld;
            }
            else
            {
                Ergebnis.Ergebnis_neu.RueckzahlungKindergeld = 0;
            }
            // Each difference is neu minus alt, so a positive value means more tax in the changed
            // scenario; if the comparison year differs, the year change is included too.
            Ergebnis.Ergebnis_Differenz.EstGesamt = Ergebnis.Ergebnis_neu.EstGesamt - Ergebnis.Ergebnis_alt.EstGesamt;
            Ergebnis.Ergebnis_Differenz.ESt = Ergebnis.Ergebnis_neu.ESt - Ergebnis.Ergebnis_alt.ESt;
            Ergebnis.Ergebnis_Differenz.EST5telRegegung = Ergebnis.Ergebnis_neu.EST5telRegegung - Ergebnis.Ergebnis_alt.EST5telRegegung;
            Ergebnis.Ergebnis_Differenz.Soli = Ergebnis.Ergebnis_neu.Soli - Ergebnis.Ergebnis_alt.Soli;
            Ergebnis.Ergebnis_Differenz.KiSt = Ergebnis.Ergebnis_neu.KiSt - Ergebnis.Ergebnis_alt.KiSt;
            // The total income change across the three deltas is the divisor for the marginal
            // rates. For example, an ESt difference of 420 on a change of 1,000 gives 42. A total
            // of 0 would divide by zero, so all rates become 0 and the explanation text is
            // cleared.
            double dbl = Eingaben.EinkommensMehrungMinderung + Eingaben.Einkommensersatzleistungen2 + Eingaben.AusserordentlicheEinkuenfte2;
            if (dbl != 0)
            {
                Ergebnis.Ergebnis_Differenz.GrenzsteuerSatzEst = Ergebnis.Ergebnis_Differenz.ESt / dbl * 100;
                Ergebnis.Ergebnis_Differenz.GrenzsteuerSatzSoli = Ergebnis.Ergebnis_Differenz.Soli / dbl * 100;
                Ergebnis.Ergebnis_Differenz.GrenzsteuerSatzKiSt = Ergebnis.Ergebnis_Differenz.KiSt / dbl * 100;
                Ergebnis.Ergebnis_Differenz.GrenzsteuerSatz = Ergebnis.Ergebnis_Differenz.EstGesamt / dbl * 100;
                Ergebnis.ErlaeterungGrenzsteuersatz = "Steueränderung / Einkommensänderung * 100 = Grenzsteuersatz\r\n" + Ergebnis.Ergebnis_Differenz.ESt.toEuroString() + " / " + Eingaben.EinkommensMehrungMinderung.toEuroString() + " = " + (Ergebnis.Ergebnis_Differenz.GrenzsteuerSatzEst.toProzentString(true));

            }
            else
            {
                Ergebnis.Ergebnis_Differenz.GrenzsteuerSatzEst = 0;
                Ergebnis.Ergebnis_Differenz.GrenzsteuerSatzSoli = 0;
                Ergebnis.Ergebnis_Differenz.GrenzsteuerSatzKiSt = 0;
                Ergebnis.Ergebnis_Differenz.GrenzsteuerSatz = 0;
                Ergebnis.ErlaeterungGrenzsteuersatz = "";
            }

            // The table is rebuilt each run. Only the year and income are reverted to the base
            // here; Einkommensersatzleistungen, AusserordentlicheEinkuenfte and
            // HinzurechnungAbzugESt keep the additions from the changed scenario.
            Ergebnis.Jahre.Clear();

            steuern.Eingaben.Jahr = SteuerjahreConverter.ConvertToInt(Eingaben.Steuerjahr);
            steuern.Eingaben.NeueRegelungAb2021 = steuern.Eingaben.Jahr > 2020;
            steuern.Eingaben.Einkommen -= Eingaben.EinkommensMehrungMinderung;
            steuern.Berechnen();

            // Forty steps of the income change starting at the base income. Only positive incomes
            // are added as rows, so base 10,000 with step -1,000 gives ten rows (10,000 down to
            // 1,000), and a step of 0 gives none.
            if (Eingaben.EinkommensMehrungMinderung != 0)
            {
                for (int i = 0; i < 40; i++)
                {
                    if (steuern.Eingaben.Einkommen > 0)
                    {
                        Ergebnis.Jahre.Add(new EinkommenSteuerRechnerErgebnisJahr() { Einkommen = steuern.Eingaben.Einkommen, zvE = steuern.Ergebnisse.zu_versteuerndes_Einkommen, EEL = steuern.Eingaben.Einkommensersatzleistungen, AE = steuern.Eingaben.AusserordentlicheEinkuenfte, ESt = steuern.Ergebnisse.ESt, EST5telRegegung = steuern.Ergebnisse.ESt5telR, Soli = steuern.Ergebnisse.Soli, KiSt = steuern.Ergebnisse.KiSt, Durchschnittssteuersatz = steuern.Ergebnisse.Durchschnittssteuersatz, GrenzsteuerSatz = steuern.Ergebnisse.Grenzsteuersatz });

                    }
                    steuern.Eingaben.Einkommen += Eingaben.EinkommensMehrungMinderung;
                    steuern.Berechnen();
                }
            }

            // Summarises the church tax rate and any special income for display beneath the table.
            Ergebnis.HinweisTextTabelle = String.Empty;
            if (Eingaben.Kirchensteuerpflichtig == true)
            {
                Ergebnis.HinweisTextTabelle += "Berücksichtigter Kirchensteuersatz " + Rechengroessen.KirchensteuerSatz(true, Eingaben.Bundesland).toProzentString(true);
            }
            else
            {
                Ergebnis.HinweisTextTabelle += "keine Kirchensteuer";
            }
            if (Eingaben.Einkommensersatzleistungen != 0)
            {
                Ergebnis.HinweisTextTabelle += ", Einkommensersatzleistungen gem § 32b EStG: " + Eingaben.Einkommensersatzleistungen.toEuroString() + ",";
            }
            if (Eingaben.AusserordentlicheEinkuenfte != 0)
            {
                Ergebnis.HinweisTextTabelle += ", außerordentliche Einkünfte gem. § 34 EStG: " + Eingaben.AusserordentlicheEinkuenfte.toEuroString();
            }

            // Chart data is built from Ergebnis_alt and Ergebnis_neu before the block below clears
            // the calculator.
            ErstelleDiagrammDaten();

            // One-fifth-rule breakdown: the calculator is cleared and rebuilt from Eingaben, and
            // only income, EEL and the addition are set, not the extraordinary income.
            if (Eingaben.AusserordentlicheEinkuenfte != 0)
            {
                Ergebnis.ZeigeBerechnungAbfindung = eVisibility.Visible;
                steuern.Clear();
                steuern.Eingaben.HinzurechnungAbzugESt = 0;
                steuern.Eingaben.Jahr = SteuerjahreConverter.ConvertToInt(Eingaben.Steuerjahr);
                steuern.Eingaben.NeueRegelungAb2021 = steuern.Eingaben.Jahr > 2020;
                steuern.Eingaben.Steuertabelle = Eingaben.Steuerberechnung_nach;
                steuern.Eingaben.Kirchensteuerpflichtig = Eingaben.Kirchensteuerpflichtig;
                steuern.Eingaben.KirchensteuerKappung = Eingaben.KirchensteuerKappung;
                steuern.Eingaben.Bundesland = Eingaben.Bundesland;
                if (Eingaben.UnterjaehrigerKinderfreibetragAnzeigen == true)
                {
                    steuern.Eingaben.KinderFreibetrag = AnzahlConverter.ToInt(Eingaben.UnterjaehrigerKinderfreibetrag) + KinderfreibetragConverterGesamt.ConvertToDouble(Eingaben.UnterjaehrigerKinderfreibetragNachkomma);
                    Ergebnis.ZeigeKinderfreibetragUnterjaehrig = eVisibility.Visible;
                    Ergebnis.ZeigeKinderfreibetragGanz = eVisibility.Collapsed;
                }
                else
                {
                    steuern.Eingaben.KinderFreibetrag = KinderfreibetragConverterGesamt.ConvertToDouble(Eingaben.KinderFreibetrag);
                    Ergebnis.ZeigeKinderfreibetragUnterjaehrig = eVisibility.Collapsed;
                    Ergebnis.ZeigeKinderfreibetragGanz = eVisibility.Visible;
                }
                steuern.Eingaben.Einkommen = Eingaben.zvE;
                steuern.Eingaben.Einkommensersatzleistungen = Eingaben.Einkommensersatzleistungen;
                steuern.Eingaben.HinzurechnungAbzugESt = Eingaben.EinkommensteuerMehrungMinderung;
                steuern.Berechnen();


                // Taxes on the regular income alone, the baseline for the one-fifth difference.
                Ergebnis.VorAbfindung.ESt = steuern.Ergebnisse.ESt;
                Ergebnis.VorAbfindung.Soli = steuern.Ergebnisse.Soli;
                Ergebnis.VorAbfindung.KiSt = steuern.Ergebnisse.KiSt;

                // One fifth of the extraordinary income is added and the resulting ESt increase is
                // multiplied by five. For example, if adding 10,000 (a fifth of 50,000) raises ESt
                // by 3,000, the tax attributed to the extraordinary income is 15,000.
                steuern.Eingaben.Einkommen += Eingaben.AusserordentlicheEinkuenfte * 0.2;
                steuern.Berechnen();
                Ergebnis.BeschriftungAbfindung1 = "EST inkl 1/5 von " + Eingaben.AusserordentlicheEinkuenfte.toEuroString();
                Ergebnis.NachAbfindung.ESt = steuern.Ergebnisse.ESt;

                Ergebnis.Unterschiedsbetrag = steuern.Ergebnisse.ESt - Ergebnis.VorAbfindung.ESt;
                Ergebnis.SteuernUnterschiedsbetrag = Ergebnis.Unterschiedsbetrag * 5;

                // For comparison, the whole extraordinary income is taxed as regular income with
                // AE set to 0; the advantage is that tax minus the base scenario's ESt.
                steuern.Eingaben.Einkommen = Eingaben.zvE + Eingaben.AusserordentlicheEinkuenfte;
                steuern.Eingaben.AusserordentlicheEinkuenfte = 0;
                steuern.Berechnen();
                Ergebnis.EST_ohne_FuenftelRegelung = steuern.Ergebnisse.ESt;
                Ergebnis.Vorteil_FuenftelRegelung = Ergebnis.EST_ohne_FuenftelRegelung - Ergebnis.Ergebnis_alt.ESt;
            }
            else
            {
                Ergebnis.ZeigeBerechnungAbfindung = eVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Reads Ergebnis_alt and Ergebnis_neu as they are, so the charts only match the inputs
        /// after Berechnen has run.
        /// </summary>
        public void ErstelleDiagrammDaten()
        {
            Ergebnis.DiagrammDatenAlt = erstelleDiagrammDatenAnalyseInternal(Ergebnis.Ergebnis_alt);
            Ergebnis.DiagrammDatenNeu = erstelleDiagrammDatenAnalyseInternal(Ergebnis.Ergebnis_neu);
        }


        /// <summary>
        /// Builds one chart with an after-tax bar and a tax bar; the tax label names only the
        /// components that are non-zero, and church tax appears only for taxpayers liable to it.
        /// </summary>
        private BarChartDescription erstelleDiagrammDatenAnalyseInternal(EinkommenSteuerRechnerErgebnisJahr ejY)
        {
            BarChartDescription chartData = new BarChartDescription();
            string EstString = "EkSt";
            if (ejY.Soli > 0)
            {
                EstString += " + Soli";
            }
            if (Eingaben.Kirchensteuerpflichtig)
            {
                if (ejY.KiSt > 0)
                {
                    EstString += " + KiSt";
                }

            }

            BarSequence Steuersaeule = new BarSequence(EstString, BarSequence.eBarSequenceOnlineColor.red);

            BarSequence Nettosaeule = new BarSequence("Einkommen nach Steuern", BarSequence.eBarSequenceOnlineColor.green);
            var vercital = new XAxisTextSequence();
            vercital.Add("");

            // The total includes the flat-rate capital gains tax; the breakdown is added only when
            // EstGesamt exceeds ESt, that is when surcharges exist beyond income tax.
            string toolTip = "Summe Steuern " + (ejY.EstGesamt + ejY.Abgeltungssteuer).toEuroString();

            if (ejY.EstGesamt > ejY.ESt)
            {
                toolTip += "\r\n\r\ndavon sind";


                toolTip += "\r\nEinkommensteuer: " + ejY.ESt.toEuroString();
                if (ejY.EST5telRegegung != 0 || ejY.RueckzahlungKindergeld != 0)
                {
                    // Tariff tax is ESt minus the one-fifth part minus the Kindergeld repayment,
                    // for example 12,000 - 3,000 - 2,000 = 7,000; it appears only when one of
                    // those parts is non-zero and the remainder is non-zero.
                    if (ejY.ESt - ejY.EST5telRegegung - ejY.RueckzahlungKindergeld != 0)
                    {
                        toolTip += "\r\n   - tarifliche Einkommensteuer (nach " + SteuerTabelleConverter.Convert(ejY.SteuerTabelle) + "): " + (ejY.ESt - ejY.EST5telRegegung - ejY.RueckzahlungKindergeld).toEuroString();

                    }
                }
                if (ejY.RueckzahlungKindergeld != 0)
                {
                    toolTip += "\r\n   - Rückzahlung Kindergeld: " + ejY.RueckzahlungKindergeld.toEuroString();

                }
                if (ejY.EST5telRegegung != 0)
                {
                    toolTip += "\r\n   - Einkommensteuer (Außerordentliche Einkünfte): " + ejY.EST5telRegegung.toEuroString();

                }
                if (ejY.Soli != 0)
                {
                    toolTip += "\r\nSolidaritätszuschlag: " + ejY.Soli.toEuroString();
                }

                if (ejY.KiSt != 0)
                {
                    toolTip += "\r\nKirchensteuer: " + ejY.KiSt.toEuroString();
                }

                if (ejY.Abgeltungssteuer != 0)
                {
                    toolTip += "\r\nAbgeltungssteuer: " + ejY.Abgeltungssteuer.toEuroString();
                }
            }


            Steuersaeule.Add(ejY.EstGesamt + ejY.Abgeltungssteuer, (ejY.EstGesamt + ejY.Abgeltungssteuer).toEuroString(), toolTip, false);


            // The after-tax bar uses the year's Netto value as both its value and its label.
            Nettosaeule.Add(ejY.Netto, ejY.Netto.toEuroString(), "Einkommen nach Steuern " + ejY.Netto.toEuroString(), false);


            // Net bar first, then tax bar, then a single empty axis label, giving one category;
            // empty entries are removed before the vertical scale is calculated.
            chartData.Add(Nettosaeule);
            chartData.Add(Steuersaeule);
            chartData.Add(vercital);
            chartData.RemoveEmptyStuff();
            chartData.CalculateVerticalValuesList();
            chartData.zeigeGesammtsummen = true;
            return chartData;

        }


        /// <summary>
        /// Searches for the taxable income whose base-scenario ESt equals est by bisection over [0,
        /// est * 50], for example [0, 500,000] for est 10,000 with a first guess of 250,000. Each
        /// step runs the full Berechnen, so Eingaben.zvE and Ergebnis are left holding the last
        /// guess. The loop stops after 100 steps or once the interval is under 0.01; with est 0 it
        /// stops after one run at income 0.
        /// </summary>
        public void BerechneEinkommen(double est)
        {
            double a = 0;
            double b = est * 50;
            for (int i = 0; i < 100; i++)
            {


                // Each guess is rounded to cents, while the interval bounds stay unrounded.
                Eingaben.zvE = System.Math.Round((a + b) * 0.5,2);
                Berechnen();
                if (Ergebnis.Ergebnis_alt.ESt < est)
                {
                    a = (a + b) * 0.5;
                }
                else
                {
                    b = (a + b) * 0.5;
                }
                if (System.Math.Abs(a-b) < 0.01)
                {
                    break;
                }
            }
        }




        /// <summary>
        /// Writes a header row and then one row per table entry as euro and percentage strings;
        /// with an empty table only the header is exported. Returns the worksheet bytes built by
        /// ExcelHelper.
        /// </summary>
        public byte[] ExportToExcel()
        {
            Allgemein.FipoDataTable fipoDatatable = new Allgemein.FipoDataTable() { TableName = "Einkommensteuer" };
            fipoDatatable.Columns.Add(new string[] { "" });
            fipoDatatable.Columns.Add(new string[] { "" });
            fipoDatatable.Columns.Add(new string[] { "" });
            fipoDatatable.Columns.Add(new string[] { "" });
            fipoDatatable.Columns.Add(new string[] { "" });
            fipoDatatable.Columns.Add(new string[] { "" });
            fipoDatatable.Rows.Add(new string[] { "Einkommen", "zu versteuerndes Einkommen", "Einkommensteuer", "Solidaritätszuschlag", "Kirchensteuer", "Durchschnitts- steuersatz", "Grenzsteuersatz" });

            foreach (EinkommenSteuerRechnerErgebnisJahr jr in Ergebnis.Jahre)
            {
                fipoDatatable.Rows.Add(new string[] { jr.Einkommen.toEuroString(), jr.zvE.toEuroString(), jr.ESt.toEuroString(), jr.Soli.toEuroString(), jr.KiSt.toEuroString(), jr.Durchschnittssteuersatz.toProzentString(true), jr.GrenzsteuerSatz.toProzentString(true) });
            }

            return ExcelHelper.ExportDataTableToWorksheet(fipoDatatable);
        }

        /// <summary>
        /// File.Create replaces any existing file of that name with the exported bytes.
        /// </summary>
        public void ExportToExcel(string filename)
        {
            var data = ExportToExcel();
            using (BinaryWriter Writer = new BinaryWriter(File.Create(filename)))
            {
                Writer.Write(data);
                Writer.Close();
            }
        }
    }
}
