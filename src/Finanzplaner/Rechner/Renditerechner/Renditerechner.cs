/*
 * Compares up to three investments by return. Berechnen runs Berechne on all three details
 * whatever AnzahlBerechnungen says; that value only decides whether the copy controls are shown.
 * Berechne builds the payment list once with Zahlungen. It then calls Simuliere many times inside
 * the bisection in SucheRendite to find the yearly return that reaches each target: the gross
 * payout with costs, the same payout without costs, the payout after Steuern, and that after-tax
 * payout reduced by inflation. Inputs live in RenditerechnerDetail, and each run replaces its
 * Ergebnisse.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner.Renditerechner
{
    /// <summary>
    /// Return calculator: compares up to three investments. For each one it finds the gross return
    /// the investment must earn to pay out the expected amount after its costs, the return the
    /// investor gets on the amounts paid in before and after taxes, and the purchasing power of the
    /// payout after inflation. The capital is run month by month.
    /// </summary>
    public sealed class Renditerechner : ViewModelBase, IDeepCopy<Renditerechner>
    {
        /// <summary>
        /// By default three investments are compared.
        /// </summary>
        private eAnzahl _AnzahlBerechnungen = eAnzahl.Anzahl3;
        private RenditerechnerDetail _Berechnung1;
        private RenditerechnerDetail _Berechnung2;
        private RenditerechnerDetail _Berechnung3;

        public Renditerechner()
        {
            Berechnung1 = new RenditerechnerDetail();
            Berechnung2 = new RenditerechnerDetail();
            Berechnung3 = new RenditerechnerDetail();
        }

        /// <summary>
        /// Number of investments compared (1 to 3).
        /// </summary>
        [XMLParser]
        public eAnzahl AnzahlBerechnungen
        {
            get { return _AnzahlBerechnungen; }
            set
            {
                // Change notification is raised only when the value actually changes.
                if (_AnzahlBerechnungen != value)
                {
                    _AnzahlBerechnungen = value;
                    OnPropertyChanged("AnzahlBerechnungen");
                }
            }
        }

        [XMLParser]
        public RenditerechnerDetail Berechnung1
        {
            get { return _Berechnung1; }
            set { _Berechnung1 = value; OnPropertyChanged("Berechnung1"); }
        }

        [XMLParser]
        public RenditerechnerDetail Berechnung2
        {
            get { return _Berechnung2; }
            set { _Berechnung2 = value; OnPropertyChanged("Berechnung2"); }
        }

        [XMLParser]
        public RenditerechnerDetail Berechnung3
        {
            get { return _Berechnung3; }
            set { _Berechnung3 = value; OnPropertyChanged("Berechnung3"); }
        }

        public Renditerechner DeepCopy()
        {
            // MemberwiseClone copies only references, so the three details are then deep-copied
            // and the copy shares no detail with the original.
            var copy = (Renditerechner)MemberwiseClone();
            copy.ClearEventHandlers();
            copy._Berechnung1 = _Berechnung1.DeepCopy();
            copy._Berechnung2 = _Berechnung2.DeepCopy();
            copy._Berechnung3 = _Berechnung3.DeepCopy();
            return copy;
        }

        public void Berechnen()
        {
            // All three details are computed on every call, including those beyond
            // AnzahlBerechnungen.
            RenditerechnerDetail[] details = { Berechnung1, Berechnung2, Berechnung3 };
            for (int i = 0; i < details.Length; i++)
            {
                Berechne(details[i]);
                // The copy controls are shown when the numeric value of AnzahlBerechnungen is
                // above 1.
                details[i].Ergebnisse.CopyVisibility = (int)AnzahlBerechnungen > 1 ? eVisibility.Visible : eVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Copies every input of von into nach; Beschreibung included.
        /// </summary>
        public void CopyDetail(RenditerechnerDetail von, RenditerechnerDetail nach)
        {
            // Ergebnisse is not copied, so the target keeps its old results until the next
            // Berechnen.
            nach.Beschreibung = von.Beschreibung;
            nach.EinmalanlageBrutto = von.EinmalanlageBrutto;
            nach.AusgabekostenEinmal = von.AusgabekostenEinmal;
            nach.SparrrateBrutto = von.SparrrateBrutto;
            nach.AusgabekostenSpar = von.AusgabekostenSpar;
            nach.KostenAufGebildetesKapital = von.KostenAufGebildetesKapital;
            nach.Fixkosten = von.Fixkosten;
            nach.Abschlusskosten = von.Abschlusskosten;
            nach.AbschkusskostenDauer = von.AbschkusskostenDauer;
            nach.AbschlusskostenEuro = von.AbschlusskostenEuro;
            nach.AbschkusskostenEuroDauer = von.AbschkusskostenEuroDauer;
            nach.TER = von.TER;
            nach.SonstigeKosten = von.SonstigeKosten;
            nach.VerwaltungskostenAnfangskapital = von.VerwaltungskostenAnfangskapital;
            nach.VerwaltungskostenSparrate = von.VerwaltungskostenSparrate;
            nach.Dynamik = von.Dynamik;
            nach.DynamikJahre = von.DynamikJahre;
            nach.Zahlungen_pa = von.Zahlungen_pa;
            nach.ErwarteteAuszahlungVorSteuern = von.ErwarteteAuszahlungVorSteuern;
            nach.Inflationsrate = von.Inflationsrate;
            // The durations are copied into the target's existing objects. The tax inputs are
            // replaced by a deep copy, so the two details never share them.
            nach.Einzahlungsdauer.Copy(von.Einzahlungsdauer);
            nach.Anlagedauer.Copy(von.Anlagedauer);
            nach.SteuerEingaben = von.SteuerEingaben.DeepCopy();
        }

        public void Clear()
        {
            AnzahlBerechnungen = eAnzahl.Anzahl3;
            // Resets by copying a fresh detail's inputs into the existing details, so the same
            // detail instances stay in place.
            CopyDetail(new RenditerechnerDetail(), Berechnung1);
            CopyDetail(new RenditerechnerDetail(), Berechnung2);
            CopyDetail(new RenditerechnerDetail(), Berechnung3);
        }

        /// <summary>
        /// A fixed-interest investment, a bond fund and an equity fund, each 10,000 euro once and
        /// 100 euro a month over 12 years.
        /// </summary>
        public void BeispielSetzen()
        {
            Clear();
            SetzeBeispiel(Berechnung1, "Festzinsanlage", 0.0, 0.0, 0.0, 17000.0, eSteuerart.Abgeltungssteuer);
            SetzeBeispiel(Berechnung2, "Rentenfonds", 3.0, 0.6, 0.2, 19000.0, eSteuerart.FondsbesteuerungAb2018Ausschuettend);
            SetzeBeispiel(Berechnung3, "Aktienfonds", 5.0, 1.5, 0.3, 24000.0, eSteuerart.FondsbesteuerungAb2018Thesaurierend);
            Berechnen();
        }

        private static void SetzeBeispiel(RenditerechnerDetail d, string name, double ausgabeaufschlag, double ter, double sonstige, double auszahlung, eSteuerart steuern)
        {
            d.Beschreibung = name;
            d.EinmalanlageBrutto = 10000.0;
            d.SparrrateBrutto = 100.0;
            d.AusgabekostenEinmal = ausgabeaufschlag;
            d.AusgabekostenSpar = ausgabeaufschlag;
            d.TER = ter;
            d.SonstigeKosten = sonstige;
            d.Einzahlungsdauer.Copy(new Alter(12));
            d.Anlagedauer.Copy(new Alter(12));
            d.ErwarteteAuszahlungVorSteuern = auszahlung;
            d.SteuerEingaben.Steuern = steuern;
        }

        #region Berechnung

        /// <summary>
        /// Payments of one investment: month and gross amount, with the front loads and closing
        /// costs charged on each payment.
        /// </summary>
        private sealed class Zahlung
        {
            /// <summary>
            /// Month index counted from 0, the start of the investment.
            /// </summary>
            public int Monat;
            public double Betrag;
            public double Ausgabeaufschlag;
            public double Abschlusskosten;
            /// <summary>
            /// Management cost charged on an installment; it stays 0 for the single payment.
            /// </summary>
            public double Verwaltungskosten;
        }

        private static void Berechne(RenditerechnerDetail d)
        {
            RenditerechnerDetailErgebnis erg = new RenditerechnerDetailErgebnis();
            erg.SteuerText = d.SteuerEingaben.GetSteuerText();
            // The run lasts as long as the longer of the two durations, so payments are never cut
            // off.
            int laufzeit = Math.Max(d.Anlagedauer.MonateGesamt, d.Einzahlungsdauer.MonateGesamt);
            // Built once. Simuliere only reads the payments, so every bisection step can reuse the
            // same list.
            List<Zahlung> zahlungen = Zahlungen(d);
            double summeEinzahlungen = 0.0;
            foreach (Zahlung z in zahlungen)
            {
                summeEinzahlungen += z.Betrag;
            }

            // These messages are shown but do not stop the run. Only a zero run length, no
            // payments or no payout stop it, so a missing investment period with a payment period
            // still computes.
            if (d.Anlagedauer.MonateGesamt == 0)
                erg.FehlertextBerechnungsDauer = "Bitte geben Sie die Anlagedauer an.";
            if (d.Einzahlungsdauer.MonateGesamt > d.Anlagedauer.MonateGesamt)
                erg.FehlertextEinzahlungsDauer = "Die Einzahlungsdauer ist länger als die Anlagedauer; gerechnet wird bis zum Ende der Einzahlungen.";
            if (summeEinzahlungen <= 0.0)
                erg.FehlertextEinzahlung = "Bitte geben Sie eine Einmalanlage oder eine Sparrate an.";
            if (d.ErwarteteAuszahlungVorSteuern <= 0.0)
                erg.FehlertextAuszahlung = "Bitte geben Sie die erwartete Auszahlung an.";

            if (laufzeit == 0 || summeEinzahlungen <= 0.0 || d.ErwarteteAuszahlungVorSteuern <= 0.0)
            {
                erg.ZeigeBerechnung = eVisibility.Collapsed;
                d.Ergebnisse = erg;
                return;
            }
            erg.ZeigeBerechnung = eVisibility.Visible;

            // The gross return needed so that the capital, after all costs, reaches the expected
            // payout.
            erg.ErforderlicheRendite = SucheRendite(r => Simuliere(d, zahlungen, laufzeit, r, true, 0.0).Kapital, d.ErwarteteAuszahlungVorSteuern);
            Lauf brutto = Simuliere(d, zahlungen, laufzeit, erg.ErforderlicheRendite, true, 0.0);
            erg.BruttoanlageVorSteuernJahre = brutto.Jahre;
            erg.SummeKosten = brutto.Kosten;
            // What was paid in, minus the costs charged on the payments themselves.
            erg.EingezahlteAnlagesummeNachKosten = summeEinzahlungen - brutto.KostenAufEinzahlungen;
            // The same payout reached without any costs; the gap to the required gross return
            // shows how much the costs weigh.
            erg.RenditeNettoanlageVorSteuern = SucheRendite(r => Simuliere(d, zahlungen, laufzeit, r, false, 0.0).Kapital, d.ErwarteteAuszahlungVorSteuern);

            // Tax is based on the gain, which is the payout minus the amount paid in. For example,
            // 26,000 minus 20,000 gives 6,000.
            double steuern = Steuern(d, d.ErwarteteAuszahlungVorSteuern - summeEinzahlungen);
            // The flat-rate tax is a fraction and is shown here in percent.
            erg.Abgeltungssteuersatz = Rechengroessen.AbgeltungSteuerSatz(d.SteuerEingaben.Bundesland, d.SteuerEingaben.Kirchensteuerpflichtig, true) * 100.0;
            erg.AnteilWertzuwachs = 100.0 - d.SteuerEingaben.Steueranteil;
            erg.Auszahlung_nach_Steuern = d.ErwarteteAuszahlungVorSteuern - steuern;
            erg.Rendite_nach_Steuern = SucheRendite(r => Simuliere(d, zahlungen, laufzeit, r, false, 0.0).Kapital, erg.Auszahlung_nach_Steuern);
            erg.AuszahlungNachSteuernJahre = Simuliere(d, zahlungen, laufzeit, erg.Rendite_nach_Steuern, false, 0.0).Jahre;

            // The after-tax payout is deflated over the run length in years. For example, 20,000
            // at 2 percent over 120 months gives 20,000 / 1.02^10, about 16,407.
            erg.Kaufkraft_nach_Steuern_Inflation = erg.Auszahlung_nach_Steuern / Math.Pow(1.0 + d.Inflationsrate / 100.0, laufzeit / 12.0);
            erg.Rendite_nach_Steuern_Inflation = SucheRendite(r => Simuliere(d, zahlungen, laufzeit, r, false, 0.0).Kapital, erg.Kaufkraft_nach_Steuern_Inflation);
            erg.NachInflationJahre = Simuliere(d, zahlungen, laufzeit, erg.Rendite_nach_Steuern_Inflation, false, 0.0).Jahre;
            // The tax is shown only in the last year of the after-tax table.
            if (steuern != 0.0 && erg.AuszahlungNachSteuernJahre.Count > 0)
            {
                KapitalberechnungJahr letztes = erg.AuszahlungNachSteuernJahre[erg.AuszahlungNachSteuernJahre.Count - 1];
                letztes.Steuern = steuern;
            }
            d.Ergebnisse = erg;
        }

        private static List<Zahlung> Zahlungen(RenditerechnerDetail d)
        {
            List<Zahlung> liste = new List<Zahlung>();
            if (d.EinmalanlageBrutto > 0.0)
            {
                // The single payment lands in month 0, with its front load as a percentage of the
                // amount.
                liste.Add(new Zahlung { Monat = 0, Betrag = d.EinmalanlageBrutto, Ausgabeaufschlag = d.EinmalanlageBrutto * d.AusgabekostenEinmal / 100.0 });
            }
            // Installments exist only for a positive rate and a regular payment mode.
            bool sparplan = d.SparrrateBrutto > 0.0 && d.Zahlungen_pa != eZahlungsweise.Einmal && d.Zahlungen_pa != eZahlungsweise.Beitragsfrei;
            // The period in months comes from the payment mode, at least 1.
            int periode = Math.Max(1, ZahlungsweiseHelper.ConvertToMonate(d.Zahlungen_pa));
            // In weekly mode each payment is scaled by 52/12, so 100 a week becomes about 433.33
            // per payment.
            double faktor = d.Zahlungen_pa == eZahlungsweise.Woche ? 52.0 / 12.0 : 1.0;
            // The increase steps every DynamikJahre years (at least 1), using integer division of
            // the month. With 3 percent every 2 years, months 0 to 23 pay 100, months 24 to 47 pay
            // 103, and months 48 to 71 pay 106.09.
            int intervall = Math.Max(1, d.DynamikJahre) * 12;
            List<Zahlung> raten = new List<Zahlung>();
            for (int m = 0; sparplan && m < d.Einzahlungsdauer.MonateGesamt; m += periode)
            {
                double rate = d.SparrrateBrutto * faktor * Math.Pow(1.0 + d.Dynamik / 100.0, m / intervall);
                raten.Add(new Zahlung
                {
                    Monat = m,
                    Betrag = rate,
                    Ausgabeaufschlag = rate * d.AusgabekostenSpar / 100.0,
                    Verwaltungskosten = rate * d.VerwaltungskostenSparrate / 100.0
                });
            }
            // Percentage closing costs are based on the sum of installments. Without installments
            // that base is 0, so only the euro closing costs below can reach the single payment.
            VerteileAbschlusskosten(raten.Count > 0 ? raten : liste, d.Abschlusskosten / 100.0 * Summe(raten), d.AbschkusskostenDauer);
            VerteileAbschlusskosten(raten.Count > 0 ? raten : liste, d.AbschlusskostenEuro, d.AbschkusskostenEuroDauer);
            // Installments are appended after the single payment.
            liste.AddRange(raten);
            return liste;
        }

        private static double Summe(List<Zahlung> zahlungen)
        {
            double summe = 0.0;
            foreach (Zahlung z in zahlungen)
                summe += z.Betrag;
            return summe;
        }

        /// <summary>
        /// Charges the closing costs in equal parts on the payments of the first jahre years (on the
        /// first payment when there is none in that time).
        /// </summary>
        private static void VerteileAbschlusskosten(List<Zahlung> zahlungen, double kosten, int jahre)
        {
            // Zero costs or no payments leave the payments unchanged.
            if (kosten == 0.0 || zahlungen.Count == 0)
                return;
            // A duration of 0 counts as one year. For example, 1,200 over 5 years of monthly
            // installments puts 20 on each of 60 payments.
            List<Zahlung> betroffen = zahlungen.FindAll(z => z.Monat < Math.Max(1, jahre) * 12);
            if (betroffen.Count == 0)
                betroffen.Add(zahlungen[0]);
            foreach (Zahlung z in betroffen)
                z.Abschlusskosten += kosten / betroffen.Count;
        }

        private sealed class Lauf
        {
            public double Kapital;
            public double Kosten;
            public double KostenAufEinzahlungen;
            public List<KapitalberechnungJahr> Jahre = new List<KapitalberechnungJahr>();
        }

        /// <summary>
        /// Runs the capital month by month at the yearly return rendite (percent): payments less
        /// their costs come in at the start of their month, interest is added, then the running
        /// costs are taken. Without costs the gross payments earn the return.
        /// </summary>
        private static Lauf Simuliere(RenditerechnerDetail d, List<Zahlung> zahlungen, int laufzeit, double rendite, bool mitKosten, double steuern)
        {
            Lauf lauf = new Lauf();
            // Converts the yearly return into a compound monthly rate. For example, 6 percent a
            // year gives about 0.4868 percent a month.
            double zins = Math.Pow(1.0 + rendite / 100.0, 1.0 / 12.0) - 1.0;
            double kapital = 0.0;
            KapitalberechnungJahr jahr = null;
            for (int m = 0; m < laufzeit; m++)
            {
                // A new year row starts every 12 months. The first iteration is month 0, so jahr
                // is set before it is used.
                if (m % 12 == 0)
                {
                    jahr = new KapitalberechnungJahr { Jahr = m / 12 + 1, Kapital_Anfang = kapital };
                    lauf.Jahre.Add(jahr);
                }
                // Every payment is checked each month, and a payment whose month is at or past the
                // run length is never counted.
                foreach (Zahlung z in zahlungen)
                {
                    if (z.Monat != m)
                        continue;
                    jahr.Einzahlung += z.Betrag;
                    kapital += z.Betrag;
                    if (mitKosten)
                    {
                        jahr.Kosten_Ausgabeaufschlag += z.Ausgabeaufschlag;
                        jahr.Kosten_Alpha += z.Abschlusskosten;
                        jahr.Kosten_Beta += z.Verwaltungskosten;
                        kapital -= z.Ausgabeaufschlag + z.Abschlusskosten + z.Verwaltungskosten;
                    }
                }
                // Interest is earned after the month's payments have come in.
                double zinsen = kapital * zins;
                kapital += zinsen;
                jahr.Zinsen += zinsen;
                if (mitKosten)
                {
                    // Yearly percentages are divided by 1200 to give a monthly fraction. The cost
                    // on the initial capital uses EinmalanlageBrutto, not the current capital, so
                    // it stays fixed every month.
                    double gamma = kapital * d.KostenAufGebildetesKapital / 1200.0 + d.EinmalanlageBrutto * d.VerwaltungskostenAnfangskapital / 1200.0;
                    double ter = kapital * d.TER / 1200.0;
                    double sonstige = kapital * d.SonstigeKosten / 1200.0;
                    double fix = d.Fixkosten / 12.0;
                    jahr.Kosten_Gamma += gamma;
                    jahr.Kosten_TER += ter;
                    jahr.Kosten_Sonstige += sonstige;
                    jahr.Kosten_Fix += fix;
                    kapital -= gamma + ter + sonstige + fix;
                }
                jahr.Kapital_Ende = kapital;
            }
            foreach (KapitalberechnungJahr j in lauf.Jahre)
            {
                lauf.Kosten += j.GesamtKosten;
                lauf.KostenAufEinzahlungen += j.Kosten_auf_Einzahlung;
            }
            // The steuern argument is subtracted at the end; every call in this class passes 0.
            lauf.Kapital = kapital - steuern;
            return lauf;
        }

        /// <summary>
        /// Finds by bisection the yearly return (percent, between -99 and 200) at which endwert
        /// gives the target; the final capital rises with the return.
        /// </summary>
        private static double SucheRendite(Func<double, double> endwert, double ziel)
        {
            double unten = -99.0;
            double oben = 200.0;
            // If the target lies outside the range, the nearer bound is returned.
            if (endwert(unten) >= ziel)
                return unten;
            if (endwert(oben) <= ziel)
                return oben;
            // Halves the interval until it is narrower than 1e-9, at most 100 times. From a width
            // of 299 this takes about 39 steps.
            for (int i = 0; i < 100 && oben - unten > 1e-9; i++)
            {
                double mitte = (unten + oben) / 2.0;
                // Relies on the final capital rising with the return, which keeps the halving on
                // the side of the target.
                if (endwert(mitte) < ziel)
                    unten = mitte;
                else
                    oben = mitte;
            }
            return (unten + oben) / 2.0;
        }

        /// <summary>
        /// Taxes on the payout for a gain gewinn: the taxable part follows the kind of taxation
        /// (the whole gain, a share, half of it, less the partial exemption of funds, or the whole
        /// payout when fully taxable), less the saver's allowance for the flat-rate tax.
        /// </summary>
        private static double Steuern(RenditerechnerDetail d, double gewinn)
        {
            var st = d.SteuerEingaben;
            double agst = Rechengroessen.AbgeltungSteuerSatz(st.Bundesland, st.Kirchensteuerpflichtig, true);
            double steuerpflichtig;
            double satz;
            switch (st.Steuern)
            {
                case eSteuerart.Abgeltungssteuer:
                    // The whole gain, less the saver's allowance, is taxed at the flat rate.
                    steuerpflichtig = gewinn - st.Sparerfreibetrag;
                    satz = agst;
                    break;
                case eSteuerart.FondsbesteuerungAb2018Thesaurierend:
                case eSteuerart.FondsbesteuerungAb2018Ausschuettend:
                    // The partial exemption in percent for the fund kind is taken off the gain
                    // before the allowance.
                    steuerpflichtig = gewinn * (1.0 - TeilfreistellungConverter.GetWert(st.Fondsart) / 100.0) - st.Sparerfreibetrag;
                    satz = agst;
                    break;
                case eSteuerart.FondspoliceAb2018AgSt:
                    // 85 percent of the gain is taxable, less the allowance.
                    steuerpflichtig = gewinn * 0.85 - st.Sparerfreibetrag;
                    satz = agst;
                    break;
                case eSteuerart.Halbeinkuenfteverfahren:
                case eSteuerart.HalbeinkuenfteverfahrenAgST:
                    // Half of the gain is taxed at the personal rate, with no allowance.
                    steuerpflichtig = gewinn * 0.5;
                    satz = st.Steuerbelastung / 100.0;
                    break;
                case eSteuerart.FondspoliceAb2018HEK:
                    steuerpflichtig = gewinn * 0.85 * 0.5;
                    satz = st.Steuerbelastung / 100.0;
                    break;
                case eSteuerart.Normal:
                    steuerpflichtig = gewinn * st.Steueranteil / 100.0;
                    satz = st.Steuerbelastung / 100.0;
                    break;
                case eSteuerart.Ertragsanteil:
                    steuerpflichtig = gewinn * st.Ergebnisse.Ertragsanteil / 100.0;
                    satz = st.Steuerbelastung / 100.0;
                    break;
                case eSteuerart.Vollsteuerpflichtig:
                case eSteuerart.VollsteuerpflichtigbAV:
                    // Here the whole payout is taxable, not just the gain.
                    steuerpflichtig = d.ErwarteteAuszahlungVorSteuern;
                    satz = st.Steuerbelastung / 100.0;
                    break;
                default:
                    return 0.0;
            }
            // A negative taxable amount gives 0. For example, a gain of 3,000, an allowance of
            // 1,000 and a rate of 0.25 give 500.
            return Math.Max(0.0, steuerpflichtig) * satz;
        }

        #endregion
    }
}
