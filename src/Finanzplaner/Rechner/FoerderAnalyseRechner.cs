#region

using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;

#endregion

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Förderanalyse: what the same additional net monthly contribution (FoerderRechnerEingaben.ZusaetzlicherNettobeitrag)
    /// buys in each of the five ways (Basis-Rente, Direktversicherung, Riester, Leibrente, Auszahlplan). Each way is
    /// computed by the Schichtenvergleich of the retirement planning (InvestitionsRechner.BerechneSchichtenvergleich) on a
    /// copy of the case, with the returns of the Förderanalyse inputs and a gross contribution whose average net expense
    /// is the given net contribution: a first pass with the net contribution as gross gives each way's ratio of net
    /// expense to gross contribution, the second pass uses the net contribution divided by that ratio.
    /// </summary>
    public sealed class FoerderAnalyseRechner
    {
        private readonly Fall _fall;

        public FoerderAnalyseRechner(Fall fall)
        {
            this._fall = fall;
            this.Ergebnisse = new FoerderAnalyseRechnerErgebnisse();
        }

        public FoerderAnalyseRechnerErgebnisse Ergebnisse { get; private set; }

        /// <summary>
        /// The person the analysis is for; any value other than Partner counts as the client.
        /// </summary>
        public eZuordnung Zuordnung { get; set; }

        /// <summary>
        /// Computes the five ways. With nurAnsparphase the pension rows (JahreRenten, their sum and average) stay empty.
        /// </summary>
        public void Berechnen(bool nurAnsparphase)
        {
            FoerderAnalyseRechnerEingaben eingaben = this._fall.FoerderRechnerEingaben;
            FoerderAnalyseRechnerErgebnisse e = new FoerderAnalyseRechnerErgebnisse();
            double netto = eingaben.ZusaetzlicherNettobeitrag;
            e.DurchschnittsBeitragMtl = netto;
            e.ZeigeBasisRente = Sichtbar(eingaben.BasisRente);
            e.ZeigeDV = Sichtbar(eingaben.DV);
            e.ZeigeRiester = Sichtbar(eingaben.Riester);
            e.ZeigeLV = Sichtbar(eingaben.LV);
            e.ZeigeIA = Sichtbar(eingaben.Auszahlplan);

            InvestitionsRechnerErgebnis erster = Schichtenvergleich(eingaben, netto, netto, netto, netto, netto);
            InvestitionsRechnerErgebnis ergebnis = Schichtenvergleich(eingaben,
                Brutto(netto, erster.BasisRente), Brutto(netto, erster.Direktversicherung), Brutto(netto, erster.RiesterRente),
                Brutto(netto, erster.Leibrente), Brutto(netto, erster.InvestmentAuszahlplan));

            DurchfuehrungswegErgebnis[] wege = { ergebnis.BasisRente, ergebnis.Direktversicherung, ergebnis.RiesterRente, ergebnis.Leibrente, ergebnis.InvestmentAuszahlplan };
            FoerderAnalyseRechnerErgebnisDW[] dw = { e.BasisRente, e.Direktversicherung, e.RiesterRente, e.Lebensversicherung, e.Auszahlplan };
            for (int i = 0; i < wege.Length; i++)
            {
                dw[i].kkEffektivzins = wege[i].kkEffektivzins;
                dw[i].ZeigeBeitraggekappt = string.IsNullOrEmpty(wege[i].BeitragGekapptHinweis) ? eVisibility.Collapsed : eVisibility.Visible;
            }

            SortedDictionary<int, FoerderAnalyseRechnerErgebnisJahr> anspar = new SortedDictionary<int, FoerderAnalyseRechnerErgebnisJahr>();
            SortedDictionary<int, FoerderAnalyseRechnerErgebnisJahr> renten = new SortedDictionary<int, FoerderAnalyseRechnerErgebnisJahr>();
            for (int i = 0; i < wege.Length; i++)
            {
                foreach (DurchfuehrungswegErgebnisJahr j in wege[i].Jahre)
                {
                    if (j.Brutto != 0 || j.Netto != 0)
                        Setze(Detail(Zeile(anspar, j.Jahr), i), j.Brutto, j.Netto);
                    if (!nurAnsparphase && (j.BruttoAuszahlung != 0 || j.NettoAuszahlung != 0))
                        Setze(Detail(Zeile(renten, j.Jahr), i), j.BruttoAuszahlung, j.NettoAuszahlung);
                }
                // Der Monatsdurchschnitt ist der des Durchführungswegs (je Monat bis zum Rentenbeginn bzw. der Rente).
                SetzeMonat(Detail(e.JahreVergleichDS, i), wege[i].Durchschnitt.Brutto, wege[i].Durchschnitt.Netto);
                if (!nurAnsparphase)
                    SetzeMonat(Detail(e.JahreRentenDS, i), wege[i].Durchschnitt.BruttoAuszahlung, wege[i].Durchschnitt.NettoAuszahlung);
            }
            e.JahreVergleich = new List<FoerderAnalyseRechnerErgebnisJahr>(anspar.Values);
            e.JahreRenten = new List<FoerderAnalyseRechnerErgebnisJahr>(renten.Values);
            Summiere(e.JahreVergleich, e.JahreVergleichSumme);
            Summiere(e.JahreRenten, e.JahreRentenSumme);

            e.DiagrammVergleich = Diagramm(wege, "Netto-Rente mtl.", w => w.NettoRente);
            e.DiagrammSteuervorteile = Diagramm(wege, "Förderung gesamt", w => w.SummeAnsparung.Gesamtfoerderung);
            this.Ergebnisse = e;
        }

        /// <summary>
        /// Copies the payments of a capital account into the inputs of the capital-account calculator (replacing its
        /// positions): each payment as a one-off at its date, positive amounts as deposits, negative ones as
        /// withdrawals; the account computes the effective rate.
        /// </summary>
        public void CopyToKapitalKonto(KapitalKontoRechnerEingaben eingaben, List<KapitalKontoZahlung> zahlungen)
        {
            Finanzplaner.Rechner.BasisRente.BasisRenteRechner.KopiereNachKapitalKonto(eingaben, zahlungen);
        }

        private static eVisibility Sichtbar(FoerderAnaylseRechnereingabenDetails d)
        {
            return d.Aktiv ? eVisibility.Visible : eVisibility.Collapsed;
        }

        /// <summary>
        /// The gross contribution whose net expense is the net contribution, from the first pass's ratio of average
        /// net expense to average gross contribution; without a net expense in the first pass the net contribution.
        /// </summary>
        private static double Brutto(double netto, DurchfuehrungswegErgebnis erster)
        {
            if (erster == null || erster.Nettoaufwand <= 0 || erster.Durchschnitt.Brutto <= 0)
                return netto;
            return Math.Round(netto * erster.Durchschnitt.Brutto / erster.Nettoaufwand, 2);
        }

        /// <summary>
        /// The Schichtenvergleich on a copy of the case: the ways of the Förderanalyse with their active flags, returns
        /// and the given monthly gross contributions, the U-Kasse switched off.
        /// </summary>
        private InvestitionsRechnerErgebnis Schichtenvergleich(FoerderAnalyseRechnerEingaben eingaben, double basisRente, double dv, double riester, double lv, double auszahlplan)
        {
            Fall kopie = this._fall.DeepCopy();
            SchichtenvergleichEingaben s = kopie.SchichtenvergleichEingaben;
            s.Zuordnung = this.Zuordnung == eZuordnung.Partner ? eZuordnung.Partner : eZuordnung.Kunde;
            s.Systemvergleich.Aktiv = false;
            s.UKasse.Aktiv = false;
            Uebernimm(eingaben.BasisRente, s.BasisRente, basisRente);
            Uebernimm(eingaben.DV, s.Direktversicherung, dv);
            Uebernimm(eingaben.Riester, s.RiesterRente, riester);
            Uebernimm(eingaben.LV, s.Leibrente, lv);
            Uebernimm(eingaben.Auszahlplan, s.InvestmentAuszahlplan, auszahlplan);
            InvestitionsRechner.InvestitionsRechner rechner = new InvestitionsRechner.InvestitionsRechner(kopie);
            rechner.BerechneSchichtenvergleich();
            return rechner.Ergebnis;
        }

        private static void Uebernimm(FoerderAnaylseRechnereingabenDetails von, DurchfuehrungswegEingaben nach, double bruttoBeitrag)
        {
            nach.Aktiv = von.Aktiv;
            nach.RenditeAnsparphase = von.RenditeAnsparphase;
            nach.RenditeEntnahmephase = von.RenditeVerrentungsphase;
            nach.BruttoBeitrag = bruttoBeitrag;
        }

        private static FoerderAnalyseRechnerErgebnisJahr Zeile(SortedDictionary<int, FoerderAnalyseRechnerErgebnisJahr> zeilen, int jahr)
        {
            FoerderAnalyseRechnerErgebnisJahr zeile;
            if (!zeilen.TryGetValue(jahr, out zeile))
            {
                zeile = new FoerderAnalyseRechnerErgebnisJahr();
                zeilen.Add(jahr, zeile);
            }
            return zeile;
        }

        /// <summary>The value of way weg (Basis-Rente, DV, Riester, LV, Auszahlplan) in a row; the report reads them the same way.</summary>
        internal static FoerderAnalyseRechnerErgebnisJahrDetail Detail(FoerderAnalyseRechnerErgebnisJahr zeile, int weg)
        {
            switch (weg)
            {
                case 0: return zeile.BasisRente;
                case 1: return zeile.DV;
                case 2: return zeile.Riester;
                case 3: return zeile.LV;
                default: return zeile.Auszahlplan;
            }
        }

        private static void Setze(FoerderAnalyseRechnerErgebnisJahrDetail d, double brutto, double netto)
        {
            d.Brutto = Math.Round(brutto, 2);
            d.Netto = Math.Round(netto, 2);
            d.BruttoMtl = Math.Round(brutto / 12, 2);
            d.NettoMtl = Math.Round(netto / 12, 2);
        }

        private static void SetzeMonat(FoerderAnalyseRechnerErgebnisJahrDetail d, double brutto, double netto)
        {
            d.Brutto = d.BruttoMtl = Math.Round(brutto, 2);
            d.Netto = d.NettoMtl = Math.Round(netto, 2);
        }

        /// <summary>
        /// The sum row of the yearly rows, per way.
        /// </summary>
        private static void Summiere(List<FoerderAnalyseRechnerErgebnisJahr> zeilen, FoerderAnalyseRechnerErgebnisJahr summe)
        {
            for (int i = 0; i < 5; i++)
            {
                double brutto = 0, netto = 0;
                foreach (FoerderAnalyseRechnerErgebnisJahr z in zeilen)
                {
                    brutto += Detail(z, i).Brutto;
                    netto += Detail(z, i).Netto;
                }
                FoerderAnalyseRechnerErgebnisJahrDetail s = Detail(summe, i);
                s.Brutto = Math.Round(brutto, 2);
                s.Netto = Math.Round(netto, 2);
                s.BruttoMtl = Math.Round(brutto / 12, 2);
                s.NettoMtl = Math.Round(netto / 12, 2);
            }
        }

        private static BarChartDescription Diagramm(DurchfuehrungswegErgebnis[] wege, string titel, Func<DurchfuehrungswegErgebnis, double> wert)
        {
            string[] namen = { "Basis-Rente", "Direktversicherung", "Riester-Rente", "Leibrente", "Auszahlplan" };
            BarChartDescription chart = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            BarSequence werte = new BarSequence(titel, BarSequence.eBarSequenceOnlineColor.green);
            for (int i = 0; i < wege.Length; i++)
            {
                if (wege[i].Sichtbar != eVisibility.Visible)
                    continue;
                double w = wert(wege[i]);
                achse.Add(namen[i]);
                werte.Add(w, "", namen[i] + ": " + w.toEuroString(eStringFormatZero.value, false), true);
            }
            chart.Add(achse);
            chart.Add(werte);
            chart.RemoveEmptyStuff();
            chart.CalculateVerticalValuesList();
            return chart;
        }
    }
}
