/*
 * Simulates a building-savings contract month by month, then prices the loan that covers the gap
 * to the contract sum. Berechnen fills Ergebnisse with one savings row per month and derives the
 * allotment balance, the allotment date and the loan share. It hands these to a shared
 * Finanzierungsrechner and turns that calculator's payment list into repayment rows.
 * BerechneBreakEvenZins reuses the same loan inputs, so it gives meaningful results only after
 * Berechnen has run on this instance.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.ViewModel;
using System;
using System.Collections.ObjectModel;

namespace Finanzplaner.Rechner
{
    public sealed class BausparRechner : ViewModelBase
    {
        /// <summary>
        /// One loan calculator is kept for the object's whole life, and SammleDarlehensEingaben
        /// resets and refills its inputs before each use. After BerechneBreakEvenZins, its Ergebnis
        /// reflects the last rate tried, not the rate used by Berechnen.
        /// </summary>
        private Finanzierungsrechner.Finanzierungsrechner darlehensRechner = new Finanzierungsrechner.Finanzierungsrechner();

        public BausparRechner()
        {
            this.Eingaben = new BausparRechnerEingaben();
            this.Ergebnisse = new BausparRechnerErgebnisse();
        }

        [XMLParser(0, 1)]
        public BausparRechnerEingaben Eingaben { get; set; }
        public BausparRechnerErgebnisse Ergebnisse { get; set; }
        /// <summary>
        /// Each read builds a new collection from the current rows, so a collection obtained
        /// earlier does not see rows produced by a later Berechnen.
        /// </summary>
        public ObservableCollection<BausparRechnerAnsparJahr> AnsparJahre
        {
            get
            {
                return new ObservableCollection<BausparRechnerAnsparJahr>(this.Ergebnisse.AnsparJahre);
            }
        }
        public ObservableCollection<BausparRechnerTilgungsJahr> TilgungsJahre
        {
            get
            {
                return new ObservableCollection<BausparRechnerTilgungsJahr>(this.Ergebnisse.TilgungsJahre);
            }
        }

        public void Berechnen()
        {
            // Sets the number of monthly rows. With zero, the loop adds no rows and the allotment
            // date falls back to erste.
            int gesamtMonate = this.Eingaben.SparDauer.MonateGesamt;
            double zinsen = 0;
            double guthaben = 0;
            double jahresBeitrag = 0;
            DateTime erste = this.Eingaben.ErsteSparrate;

            // DateTime.MinValue, which Clear stores, means no date was entered, and the schedule
            // then starts today.
            if (Extensions.IsMinValue(this.Eingaben.ErsteSparrate))
            {
                erste = DateTime.Today;
            }

            // Both lists are emptied first so that repeated calls do not append to an earlier
            // schedule.
            this.Ergebnisse.AnsparJahre.Clear();
            this.Ergebnisse.AnsparJahreSumme.Clear();

            for (int monat = 0; monat < gesamtMonate; monat ++)
            {
                BausparRechnerAnsparJahr zeile = new BausparRechnerAnsparJahr();
                zeile.Nummer = monat + 1;
                zeile.Datum = erste.AddMonths(monat);
                zeile.Sparbeitrag = this.Eingaben.Sparbeitrag;

                if (monat == 0)
                {
                    zeile.Gebuehr = this.Eingaben.AbschlussgebuehrInEuro;
                }

                // The account fee is charged in the first month and then each January. A start in
                // January is charged once for that month, not twice.
                if (monat == 0 || zeile.Datum.Month == 1)
                {
                    if (this.Eingaben.KontofuehrungeGebuehr != 0)
                    {
                        zeile.Kontogebuehr = this.Eingaben.KontofuehrungeGebuehr;
                    }
                }

                // This month's interest is computed on the balance carried over from the previous
                // month, before this month's fees and deposit. It is rounded to cents and only
                // collected here, not yet credited. Example: 100 saved at 0.5 gives round(100 ×
                // 0.5 / 12 × 0.01, 2) = 0.04. A zero or negative balance earns nothing.
                if (guthaben > 0)
                {
                    double basis = Math.Round(guthaben * this.Eingaben.GuthabenZinssatz / 12 * 0.01, 2);
                    zinsen += basis;
                }

                // Fees are deducted before the deposit is added, so the balance can go below zero
                // in the first month.
                guthaben -= zeile.Gebuehr;
                guthaben -= zeile.Kontogebuehr;

                // Collected interest is credited once a year in December, and also in the final
                // month so that no accrued interest is lost. Only that row shows Zinsen.
                if (zeile.Datum.Month == 12 || monat == gesamtMonate - 1)
                {
                    zinsen = Math.Round(zinsen, 2);
                    zeile.Zinsen = zinsen;
                    guthaben += zinsen;
                    zinsen = 0;
                }
                // The deposit is added last, so it earns interest from the following month on.
                guthaben += zeile.Sparbeitrag;

                // Applies only when the year's deposits plus credited interest exceed 50; it is
                // set on the December row and on the last month. Praemie
                // is stored on the row but never added to guthaben, so it changes neither
                // Kontostand nor the loan share. Example: yearly deposits of 100 with no interest give
                // round(100 × 0.088, 2) = 8.80. The yearly base is capped at 512, or 1024 for married or
                // partnered savers.
                if (this.Eingaben.Wohnungsbaupraemie)
                {
                    jahresBeitrag += zeile.Sparbeitrag + zeile.Zinsen;
                    if ((zeile.Datum.Month == 12 || monat == gesamtMonate - 1) && jahresBeitrag > 50)
                    {
                        double faktorVerheiratet = 1;
                        if (FamilienstandConverter.isVerheiratetOrLebenspartnerschaft(this.Eingaben.Familienstand))
                        {
                            faktorVerheiratet = 2;
                        }

                        // The premium also requires taxable income of at most 25600, or 51200 when
                        // the factor is 2. Above that limit, Praemie is not set on the row.
                        if (this.Eingaben.zuVersteuerndesEinkommen <= 25600 * faktorVerheiratet)
                        {
                            double praemie = jahresBeitrag;

                            if (praemie > 512 * faktorVerheiratet)
                            {
                                praemie = 512 * faktorVerheiratet;
                            }
                            praemie = Math.Round(praemie * 0.088, 2);
                            zeile.Praemie = praemie;
                        }
                    }
                    // The yearly sum is reset at each year end whether or not a premium was
                    // granted, so amounts below 50 do not carry over.
                    if (zeile.Datum.Month == 12 || monat == gesamtMonate - 1)
                    {
                        jahresBeitrag = 0;
                    }
                }

                // GuthabenZuteilung and AnzahlSparraten are overwritten every month, so after the
                // loop they hold the last month's values.
                zeile.Kontostand = guthaben;
                this.Ergebnisse.AnsparJahre.Add(zeile);
                this.Ergebnisse.AnsparJahreSumme.Add(zeile);

                this.Ergebnisse.GuthabenZuteilung = guthaben;
                this.Ergebnisse.AnzahlSparraten = monat + 1;
            }

            // Example: a Bausparsumme of 50000 with MindestSparguthaben 40 requires 20000, so a
            // final balance of 18000 sets the warning text.
            if (guthaben < this.Eingaben.Bausparsumme * this.Eingaben.MindestSparguthaben * 0.01)
            {
                this.Ergebnisse.FehlerTextMindestGuthaben = "Achtung: Das Mindest-Bausparguthaben ist noch nicht erreicht!";
            }
            else
            {
                this.Ergebnisse.FehlerTextMindestGuthaben = string.Empty;
            }
            this.Ergebnisse.GesamtAuszahlungDarlehen = Eingaben.Bausparsumme;
            // The loan covers what the savings leave open and is never negative. Example: 50000 −
            // 12000 gives 38000, while a balance above the sum gives 0.
            if (Eingaben.Bausparsumme - this.Ergebnisse.GuthabenZuteilung > 0)
            {
                this.Ergebnisse.Darlehensanteil = Eingaben.Bausparsumme - this.Ergebnisse.GuthabenZuteilung;
            }
            else
            {
                this.Ergebnisse.Darlehensanteil = 0;
            }
            if (this.Ergebnisse.AnsparJahre.Count > 0)
            {
                this.Ergebnisse.DatumDerZuteilung = this.Ergebnisse.AnsparJahre[this.Ergebnisse.AnsparJahre.Count - 1].Datum;
            }
            else
            {
                this.Ergebnisse.DatumDerZuteilung = erste;
            }

            // The loan inputs read DatumDerZuteilung and Darlehensanteil, so they can only be
            // gathered after both have been set above.
            this.SammleDarlehensEingaben();
            this.darlehensRechner.Berechnen();

            this.Ergebnisse.FehlerTextDarlehenRate = this.darlehensRechner.Ergebnis.FehlerRate;

            this.Ergebnisse.TilgungsJahre.Clear();
            this.Ergebnisse.TilgungsJahreSumme.Clear();
            // The first entry of Zahlungen is the payout, not a rate, and is not turned into a row.
            // With an empty list the loop does not run.
            for (int i = 1; i < this.darlehensRechner.Ergebnis.Zahlungen.Count; i++)
            {
                BausparRechnerTilgungsJahr zeile = new BausparRechnerTilgungsJahr();
                zeile.Nummer = i;
                zeile.Datum = this.darlehensRechner.Ergebnis.Zahlungen[i].Datum.toDateTime();
                zeile.Rate = this.darlehensRechner.Ergebnis.Zahlungen[i].Annuitaet;
                zeile.Tilgung = this.darlehensRechner.Ergebnis.Zahlungen[i].Tilgung;
                zeile.Zinsen = this.darlehensRechner.Ergebnis.Zahlungen[i].Zinsen;
                zeile.Saldo = this.darlehensRechner.Ergebnis.Zahlungen[i].Saldo;

                this.Ergebnisse.TilgungsJahre.Add(zeile);
                this.Ergebnisse.TilgungsJahreSumme.Add(zeile);
            }

            // BausparRechnerGesamt passes this value to the other contracts' break-even search as
            // their target term.
            this.Ergebnisse.AnzahlDarlehensRaten = this.darlehensRechner.Ergebnis.GesamtlaufzeitAlter.MonateGesamt;
        }

        private void SammleDarlehensEingaben()
        {
            // The reset clears everything from a previous run, including a trial rate left behind
            // by the break-even search.
            darlehensRechner.Eingaben.reset();

            this.darlehensRechner.Eingaben.Datum_Kapitalauszahlung = this.Ergebnisse.DatumDerZuteilung;
            this.darlehensRechner.Eingaben.Datum_erster_Zinsabschluss = this.Ergebnisse.DatumDerZuteilung;
            this.darlehensRechner.Eingaben.Datum_erster_Ratenzahlung = this.Ergebnisse.DatumDerZuteilung;

            // The fee raises the amount borrowed. Example: 38000 with DarlehensGebuehr 2 gives
            // 38000 × 1.02 = 38760. The same percentage is also passed on as Disagio.
            this.darlehensRechner.Eingaben.Darlehen = this.Ergebnisse.Darlehensanteil * (1 + this.Eingaben.DarlehensGebuehr * 0.01);

            this.darlehensRechner.Eingaben.Art_der_Rueckzahlung = eVorgabeRückzahlung.AnnuitaetischeTilgung;
            this.darlehensRechner.Eingaben.Disagio = this.Eingaben.DarlehensGebuehr;
            this.darlehensRechner.Eingaben.Annuitaet = this.Eingaben.DarlehensRate;

            this.darlehensRechner.Eingaben.SollZinssatz = this.Eingaben.DarlehensZinssatz;
        }
        /// <summary>
        /// Breakeven Zins = maximaler Zins, um mit diesem Zinssatz und gleicher Ratenhöhe die gleiche Vertragsdauer aufzuweisen wie beim Referenzvertrag 
        /// </summary>
        public void BerechneBreakEvenZins(int laufzeit)
        {
            // Bisects the loan rate between 0 and 100 in at most 30 steps, rounding each tested
            // rate to two decimals.
            double min = 0;
            double max = 100;

            // This reads DatumDerZuteilung and Darlehensanteil from Ergebnisse, so Berechnen must
            // have run first.
            this.SammleDarlehensEingaben();

            double result = 0;

            for (int i = 0; i < 30; i++)
            {
                result = Math.Round((min + max) / 2, 2);
                this.darlehensRechner.Eingaben.SollZinssatz = result;

                this.darlehensRechner.Berechnen();

                // A term of 0 is handled like a term that is too long: the upper bound drops. A
                // shorter term than the target allows a higher rate. Example: the first test uses
                // 50; if that gives 0, the next test uses 25.
                if (this.darlehensRechner.Ergebnis.Tatsaechliche_Laufzeit_in_Monaten == 0)
                {
                    max = (min + max) / 2;
                }
                else if (this.darlehensRechner.Ergebnis.Tatsaechliche_Laufzeit_in_Monaten == laufzeit)
                {
                    break;
                }
                else if (this.darlehensRechner.Ergebnis.Tatsaechliche_Laufzeit_in_Monaten < laufzeit)
                {
                    min = (min + max) / 2;
                }
                else
                {
                    max = (min + max) / 2;
                }

                // The search stops once the interval is narrower than the two-decimal rounding of
                // the tested rate.
                if (Math.Abs(max - min) < 0.01)
                {
                    break;
                }
            }

            // The result is the last rate tested. When no step hits the target exactly, it can lie
            // on either side of the break-even.
            this.Ergebnisse.BreakEvenZins = result;
        }

        /// <summary>
        /// Wohnungsbaupraemie, Familienstand, zuVersteuerndesEinkommen and Einzahlungsart are left
        /// unchanged, and Ergebnisse keeps its values until the next Berechnen.
        /// </summary>
        public void Clear()
        {
            this.Eingaben.Beschriftung = string.Empty;
            this.Eingaben.Bausparsumme = 0;
            this.Eingaben.GuthabenZinssatz = 0;
            this.Eingaben.ErsteSparrate = DateTime.MinValue;
            this.Eingaben.AbschlussgebuehrInEuro = 0;
            this.Eingaben.KontofuehrungeGebuehr = 0;
            this.Eingaben.Sparbeitrag = 0;
            // A duration of zero makes the next Berechnen produce no savings rows.
            this.Eingaben.SparDauer = new Alter(0);
            this.Eingaben.MindestSparguthaben = 0;
            this.Eingaben.DarlehensauszahlungProzent = 100;
            this.Eingaben.DarlehensGebuehr = 0;
            this.Eingaben.DarlehensRate = 0;
            this.Eingaben.DarlehensZinssatz = 0;
        }
    }
}
