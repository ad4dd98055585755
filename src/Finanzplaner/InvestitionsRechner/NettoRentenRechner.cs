using System;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Netto-Renten-Rechner: die Renten und übrigen Einnahmen der Jahre ab dem Rentenbeginn nach
    /// Steuern und Sozialabgaben, wie die Günstigerprüfung der Ruhestandsplanung sie je Jahr rechnet,
    /// und was jede der bis zu drei vorgeschlagenen neuen Renten (NettoRentenEingabe) im gewählten
    /// Jahr netto bringt.
    /// </summary>
    public static class NettoRentenRechner
    {
        /// <summary>
        /// Monatswerte eines Jahres der Günstigerprüfung: Nettoeinnahmen, Steuern und
        /// Sozialversicherungsbeiträge je Monat (Jahreswert / 12).
        /// </summary>
        public static NettoRentenRechnerErgebnisJahr Jahreswerte(GuenstigerpruefungErgebnisse jahr)
        {
            return new NettoRentenRechnerErgebnisJahr
            {
                NettoNachSteuernSVMonatlich = jahr.SummeNettoeinnahmenJahr / 12d,
                SteuernMonatlich = jahr.SummeSteuernJahr / 12d,
                SVMonatlich = jahr.Sozialversicherungsabgaben / 12d
            };
        }

        /// <summary>
        /// Setzt die Ergebnisse des gewählten Jahres (NettoRentenEingabe.ActualPlanungsjahr, in die
        /// Auswertungsjahre geklemmt): die Werte ohne neue Rente, je neuer Rente ihre Wirkung und
        /// das Diagramm. Die Wirkung einer neuen Rente ist der Unterschied der Günstigerprüfung des
        /// Jahres mit ihr gegen ohne sie, je auf einer Kopie des Falls; jede Rente wird für sich
        /// allein gerechnet. Eine Rente ohne Auszahlungsbetrag bleibt 0.
        /// </summary>
        public static void SetzeNettoRentenRechnerErgebnisse(InvestitionsRechnerErgebnis ergebnis, Fall fall)
        {
            var jahre = ergebnis.NettoRentenRechnerErgebnis.JahreOhneNeueRente;
            if (jahre.Count == 0)
            {
                return;
            }
            int jahr = Math.Min(Math.Max(fall.NettoRentenEingabe.ActualPlanungsjahr, ergebnis.NettoRentenRechnerBeginnJahr), ergebnis.NettoRentenRechnerBeginnJahr + jahre.Count - 1);
            ergebnis.NrErgebnisse = jahre[jahr - ergebnis.NettoRentenRechnerBeginnJahr];

            GuenstigerpruefungErgebnisse ohne = BeamtenPension.GuenstigerpruefungJahr(fall.DeepCopy(), jahr);
            ergebnis.NettoRentenRechnerErgebnisRente1.Auswertung = Wirkung(fall, fall.NettoRentenEingabe.NeueRente1, jahr, ohne);
            ergebnis.NettoRentenRechnerErgebnisRente2.Auswertung = Wirkung(fall, fall.NettoRentenEingabe.NeueRente2, jahr, ohne);
            ergebnis.NettoRentenRechnerErgebnisRente3.Auswertung = Wirkung(fall, fall.NettoRentenEingabe.NeueRente3, jahr, ohne);
            ergebnis.NettoRentenRechnerErgebnis.NettoRentenRechnerDiagrammDaten = ErstelleDiagramm(ergebnis, jahr);
        }

        private static NettoRentenRechnerErgebnisJahr Wirkung(Fall fall, Vorsorge neueRente, int jahr, GuenstigerpruefungErgebnisse ohne)
        {
            if (neueRente == null || neueRente.ZahlungsstromAuszahlungsphase.Betrag == 0d)
            {
                return new NettoRentenRechnerErgebnisJahr();
            }
            Fall kopie = fall.DeepCopy();
            Vorsorge rente = neueRente.Copy(kopie);
            rente.Aktiv = true;
            kopie.Vorsorgen.Liste.Add(rente);
            NettoRentenRechnerErgebnisJahr mit = Jahreswerte(BeamtenPension.GuenstigerpruefungJahr(kopie, jahr));
            NettoRentenRechnerErgebnisJahr basis = Jahreswerte(ohne);
            return new NettoRentenRechnerErgebnisJahr
            {
                NettoNachSteuernSVMonatlich = mit.NettoNachSteuernSVMonatlich - basis.NettoNachSteuernSVMonatlich,
                SteuernMonatlich = mit.SteuernMonatlich - basis.SteuernMonatlich,
                SVMonatlich = mit.SVMonatlich - basis.SVMonatlich
            };
        }

        /// <summary>
        /// Säulen des gewählten Jahres je Monat: Nettoeinnahmen, Steuern und
        /// Sozialversicherungsbeiträge ohne neue Rente, dann der Nettobetrag jeder neuen Rente.
        /// </summary>
        private static BarChartDescription ErstelleDiagramm(InvestitionsRechnerErgebnis ergebnis, int jahr)
        {
            NettoRentenRechnerErgebnisJahr e = ergebnis.NrErgebnisse;
            string[] namen = { "Nettoeinnahmen", "Steuern", "SV-Abgaben", "neue Rente 1 netto", "neue Rente 2 netto", "neue Rente 3 netto" };
            double[] betraege = { e.NettoNachSteuernSVMonatlich, e.SteuernMonatlich, e.SVMonatlich,
                ergebnis.NettoRentenRechnerErgebnisRente1.Auswertung.NettoNachSteuernSVMonatlich,
                ergebnis.NettoRentenRechnerErgebnisRente2.Auswertung.NettoNachSteuernSVMonatlich,
                ergebnis.NettoRentenRechnerErgebnisRente3.Auswertung.NettoNachSteuernSVMonatlich };
            BarChartDescription chart = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            BarSequence werte = new BarSequence("Monatswerte " + jahr, BarSequence.eBarSequenceOnlineColor.blue);
            for (int i = 0; i < namen.Length; i++)
            {
                achse.Add(namen[i]);
                werte.Add(betraege[i], "", namen[i] + ": " + betraege[i].toEuroString(eStringFormatZero.value, false), true);
            }
            chart.Add(achse);
            chart.Add(werte);
            chart.CalculateVerticalValuesList();
            chart.Headline = new ChartHeadline("Nettorente " + jahr);
            return chart;
        }
    }
}
