using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner.TabellenRechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die LV-/RV-Analyse eines Vertrags (LV-Check): aus den Beiträgen des Vertrags, seinem Rückkaufswert
    /// zum Rückkaufswert-Datum und den Ablaufleistungen der Varianten die Zahlungsreihen und ihre Rendite
    /// (Effektivzins nach der EU-Methode) für Rückkauf, den ganzen Vertrag, die Fortführung ab heute, die
    /// Beitragsfreistellung, den Vertrag nach Steuern und nach Inflation und die Rendite, die eine andere
    /// Anlage der gesparten Beiträge bei Beitragsfreistellung bräuchte, um die Ablaufleistung zu erreichen.
    /// Beiträge sind Einzahlungen (positiv), Leistungen Auszahlungen (negativ). Das Ende der Einzahlungsphase
    /// ist die letzte Beitragsfälligkeit (siehe LVCheckErgebnisse.HinweisDatumDerAblaufleistung); die
    /// Ablaufleistung fällt einen Zahlungsabstand später an (monatlich 01.12.2039 -> 01.01.2040).
    /// </summary>
    public static class LVCheckVertrag
    {
        /// <summary>
        /// Schreibt die Ergebnisse in vorsorge.LVCheckErgebnisse; ohne Vertrag geschieht nichts.
        /// Varianten über LVRVAnalyseVorgaben.AnzahlEingaben hinaus bleiben leer.
        /// </summary>
        public static void Berechnen(Vorsorge vorsorge)
        {
            if (vorsorge == null)
                return;

            LVRVAnalyseVorgaben vorgaben = vorsorge.LVRVAnalyseVorgaben;
            LVCheckVertragErgebnis ergebnis = new LVCheckVertragErgebnis();
            ergebnis.AnzahlEingaben = Math.Max(1, Math.Min(4, (int)vorgaben.AnzahlEingaben));

            Zahlungsstrom ein = vorsorge.ZahlungsstromEinzahlungsphase;
            DateTime letzterBeitrag = ein.EndZeitpunkt;
            DateTime ende = letzterBeitrag.AddMonths(ZahlungsweiseHelper.ConvertToMonate(ein.Zahlungsweise));
            DateTime stichtag = vorsorge.RueckkaufswertDatum;
            if (stichtag == DateTime.MinValue)
                stichtag = vorsorge.Fall != null ? vorsorge.Fall.Prognosedatum : DateTime.Today;

            List<KapitalKontoZahlung> beitraege = Beitraege(ein, letzterBeitrag);
            List<KapitalKontoZahlung> bisher = beitraege.Where(z => z.Datum.toDateTime() < stichtag).ToList();
            List<KapitalKontoZahlung> kuenftig = beitraege.Where(z => z.Datum.toDateTime() >= stichtag).ToList();
            double rkw = vorsorge.Rueckkaufswert;

            ergebnis.RKW = Details("Rückkauf", bisher, Leistung(stichtag, rkw, "Rückkaufswert"), 0, null);
            ergebnis.RKWNachSteuern = Details("Rückkauf nach Steuern", bisher, Leistung(stichtag, vorgaben.RueckkaufswertNachSteuern, "Rückkaufswert nach Steuern"), 0, null);

            LVRVAnalyseVorgabenVariante[] varianten = { vorgaben.Variante1, vorgaben.Variante2, vorgaben.Variante3, vorgaben.Variante4 };
            LVCheckVertragErgebnisVariante[] ergebnisse = { ergebnis.Variante1, ergebnis.Variante2, ergebnis.Variante3, ergebnis.Variante4 };
            for (int i = 0; i < ergebnis.AnzahlEingaben; i++)
            {
                LVRVAnalyseVorgabenVariante v = varianten[i];
                LVCheckVertragErgebnisVariante e = ergebnisse[i];
                e.Beschreibung = v.Beschreibung;
                double summeBeitraege = beitraege.Sum(z => z.Betrag);
                double summeBisher = bisher.Sum(z => z.Betrag);
                List<KapitalKontoZahlung> rkwHeute = new List<KapitalKontoZahlung> { new KapitalKontoZahlung(new Date(stichtag), rkw, "Rückkaufswert (nicht ausgezahlt)") };

                e.Vertrag = Details("Vertrag", beitraege, Leistung(ende, v.Ablaufleistung, "Ablaufleistung"), 0, null);
                e.Fortfuehrung = Details("Fortführung", rkwHeute.Concat(kuenftig).ToList(), Leistung(ende, v.Ablaufleistung, "Ablaufleistung"), 0, null);
                e.Beitragsfreistellung = Details("Beitragsfreistellung", rkwHeute, Leistung(ende, v.AblaufleistungBeitragsfreistellung, "Ablaufleistung beitragsfrei"), 0, null);
                e.VertragNachSteuern = Details("Vertrag nach Steuern", beitraege, Leistung(ende, v.Ablaufleistung, "Ablaufleistung"),
                    Steuer(v.Steuern, v.Ablaufleistung - summeBeitraege), v.Steuern);
                e.BeitragsfreistellungNachSteuern = Details("Beitragsfreistellung nach Steuern", rkwHeute, Leistung(ende, v.AblaufleistungBeitragsfreistellung, "Ablaufleistung beitragsfrei"),
                    Steuer(v.Steuern, v.AblaufleistungBeitragsfreistellung - summeBisher), v.Steuern);
                double jahre = (ende - stichtag).TotalDays / 365.0;
                double kaufkraft = jahre > 0 ? v.Ablaufleistung / Math.Pow(1 + vorgaben.Inflationsrate * 0.01, jahre) : v.Ablaufleistung;
                e.VertragNachInflation = Details("Vertrag nach Inflation", beitraege, Leistung(ende, kaufkraft, "Ablaufleistung in heutiger Kaufkraft"), 0, null);
                e.BeitragsfreiStellungBenoetigt = Details("Benötigt bei Beitragsfreistellung", kuenftig,
                    Leistung(ende, v.Ablaufleistung - v.AblaufleistungBeitragsfreistellung, "Fehlbetrag zur Ablaufleistung"), 0, null);
            }
            vorsorge.LVCheckErgebnisse = ergebnis;
        }

        /// <summary>
        /// Die Beiträge des Vertrags bis zur letzten Beitragsfälligkeit bis (eingeschlossen): der laufende
        /// Beitrag mit seiner Dynamik und die aktiven weiteren Zahlungen.
        /// </summary>
        private static List<KapitalKontoZahlung> Beitraege(Zahlungsstrom ein, DateTime bis)
        {
            Kapitalkonto konto = new Kapitalkonto();
            if (ein.Betrag != 0 && ein.BeginnZeitpunkt <= bis)
                konto.AddZahlungen(ein.BeginnZeitpunkt, bis, ein.Betrag, ein.Dynamik, 1, ein.Zahlungsweise, "Beitrag", DateTime.MaxValue, 0);
            foreach (ZahlungsstromDetail z in ein.WeitereZahlungen)
            {
                if (!z.Aktiv || z.Betrag == 0 || z.BeginnZeitpunkt > bis)
                    continue;
                DateTime zBis = z.EndZeitpunkt < z.BeginnZeitpunkt || z.EndZeitpunkt > bis ? bis : z.EndZeitpunkt;
                konto.AddZahlungen(z.BeginnZeitpunkt, z.Zahlungsweise == eZahlungsweise.Einmal ? z.BeginnZeitpunkt : zBis, z.Betrag, z.Dynamik,
                    Math.Max(1, z.DynamikIntervall), z.Zahlungsweise, "Zuzahlung", DateTime.MaxValue, 0);
            }
            return konto._zahlungen.Where(z => z.Betrag != 0).ToList();
        }

        private static KapitalKontoZahlung Leistung(DateTime datum, double betrag, string bemerkung)
        {
            return new KapitalKontoZahlung(new Date(datum), -betrag, bemerkung);
        }

        /// <summary>
        /// Eine Zahlungsreihe: die Einzahlungen, die Leistung abzüglich steuer, ihre Summen und ihr
        /// Effektivzins; ohne Ein- oder Auszahlung bleibt die Rendite 0.
        /// </summary>
        private static LVCheckErgebnisseDetails Details(string beschreibung, List<KapitalKontoZahlung> einzahlungen, KapitalKontoZahlung leistung, double steuer, SteuerEingaben steuern)
        {
            LVCheckErgebnisseDetails d = new LVCheckErgebnisseDetails();
            d.Beschreibung = beschreibung;
            d.Steuervorschrift = steuern != null ? steuern.Ergebnisse.SteuerText : string.Empty;

            Kapitalkonto konto = new Kapitalkonto();
            foreach (KapitalKontoZahlung z in einzahlungen)
                konto.AddZahlung(z.Datum, z.Betrag, z.Bemerkung);
            if (steuer != 0)
                konto.AddZahlung(leistung.Datum, steuer, "Steuern auf die Leistung");
            konto.AddZahlung(leistung.Datum, leistung.Betrag, leistung.Bemerkung);
            konto.Sortieren();

            d.SummeAusgaben = einzahlungen.Sum(z => z.Betrag);
            d.SummeEinnahmen = -leistung.Betrag;
            d.SummeEinnahmenNetto = d.SummeEinnahmen - steuer;
            d.Ueberschuss = d.SummeEinnahmenNetto - d.SummeAusgaben;
            if (d.SummeAusgaben > 0 && d.SummeEinnahmenNetto > 0)
            {
                d.Rendite = konto.BestimmeRenditeEU3042();
                konto.Berechnen(d.Rendite, new KapitalkontoEingabenSteuerKostenInt());
            }
            d._zahlungen = new FpList<KapitalKontoZahlung>(konto._zahlungen);
            return d;
        }

        /// <summary>
        /// Die Steuer auf den Ertrag (Leistung minus Beiträge) einer Kapitalleistung nach der gewählten
        /// Besteuerung: Abgeltungsteuer auf den ganzen Ertrag nach Sparerfreibetrag (Fondspolicen ab 2018 mit
        /// 15 % Teilfreistellung, § 20 Abs. 1 Nr. 6 Satz 9 EStG), Halbeinkünfteverfahren auf die Hälfte zum
        /// persönlichen Satz, volle Steuerpflicht auf den ganzen Ertrag, sonst der steuerpflichtige Anteil
        /// zum persönlichen Satz; kein Ertrag, keine Steuer.
        /// </summary>
        internal static double Steuer(SteuerEingaben steuern, double ertrag)
        {
            if (steuern == null || ertrag <= 0)
                return 0;
            double agst = Rechengroessen.AbgeltungSteuerSatz(steuern.Bundesland, steuern.Kirchensteuerpflichtig, true);
            double satz = steuern.Steuerbelastung * 0.01;
            switch (steuern.Steuern)
            {
                case eSteuerart.Abgeltungssteuer:
                    return Math.Round(Math.Max(0, ertrag - steuern.Sparerfreibetrag) * agst, 2);
                case eSteuerart.FondspoliceAb2018AgSt:
                    return Math.Round(Math.Max(0, ertrag * 0.85 - steuern.Sparerfreibetrag) * agst, 2);
                case eSteuerart.FondsbesteuerungAb2018Thesaurierend:
                case eSteuerart.FondsbesteuerungAb2018Ausschuettend:
                    return Math.Round(Math.Max(0, ertrag * (1 - steuern.Ergebnisse.Teilfreistellung * 0.01) - steuern.Sparerfreibetrag) * agst, 2);
                case eSteuerart.Halbeinkuenfteverfahren:
                case eSteuerart.HalbeinkuenfteverfahrenAgST:
                    return Math.Round(ertrag * 0.5 * satz, 2);
                case eSteuerart.FondspoliceAb2018HEK:
                    return Math.Round(ertrag * 0.85 * 0.5 * satz, 2);
                case eSteuerart.Vollsteuerpflichtig:
                case eSteuerart.VollsteuerpflichtigbAV:
                    return Math.Round(ertrag * satz, 2);
                case eSteuerart.Normal:
                    return Math.Round(ertrag * steuern.Steueranteil * 0.01 * satz, 2);
                default:
                    return 0;
            }
        }
    }
}
