using System;
using System.Collections.Generic;
using A;
using Finanzplaner.InvestitionsRechner;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Klasse repräsentiert ein (untere/obere Grenze/Normwert) eines Finanzealysewertes
    /// </summary>
    public sealed partial class FinanzAnalyseNorm
    {
        #region Private Hilfsklassen

        #region private struct PensionsHerkunftBool

        /// <summary>
        /// Inteerne Struktur, die festhält, welche Monatswerte aus der Pensionsphase A1 und welche aus A2 kommen
        /// </summary>
        private struct PensionsHerkunftBool
        {
            public bool AusPhaseA1;
            public bool AusPhaseA2;
        }

        #endregion

        #region private struct QuellenHilfsliste

        private struct QuellenHilfsliste
        {
            public List<FinanzAnalyseTableHelper> Tabellen;
        }


        #endregion

        #endregion private Hilfsklassen

    }

    #region Hilfsklasse FinanzAnalyseNormHorechnungHilfsklasse

    public sealed class FinanzAnalyseNormHorechnungHelper
    {
        public FinanzAnalyseNormHorechnungHelper()
        {
        }

        /// <summary>
        /// Zinseszinsrechnung, die anhand der Sparleistung die Ablaufleistung errechnet.
        /// </summary>
        /// <param name="zahlungen">Alle Zahlungen</param>
        /// <param name="rendite"></param>
        /// <returns></returns>
        public static double ErmittleAblaufleistung(List<double> zahlungen, double rendite)
        {
            // Compounds monthly. Each payment is added before interest is applied, so it earns
            // interest in its own month. Example with payments 100, 100 and rendite 12: 100 + 1 =
            // 101, then 201 + 2.01 = 203.01. An empty list returns 0.
            double a = 0;
            double v = 0;
            for (int i = 0; i < zahlungen.Count; i++)
            {
                v += zahlungen[i];
                // rendite is an annual percentage: 0.01 turns it into a fraction and /12 into a
                // monthly rate.
                a = (v * rendite * 0.01) / 12;
                v += a;
            }
            return v;
        }

        /// <summary>
        /// Formel errechnet den Rentenbetrag, der sich aus dem Verrentungskapital ergibt.
        /// </summary>
        /// <param name="verrentungskapital"></param>
        /// <param name="monateBisAlter90"></param>
        /// <param name="rendite"></param>
        /// <param name="inflationsrate"></param>
        /// <returns></returns>
        public static double ErmittleRente(double verrentungskapital, int monateBisAlter90, double rendite,
            double inflationsrate)
        {
            KapitalverzehrRenteEingaben eingaben = new KapitalverzehrRenteEingaben { Kapital = verrentungskapital, Rendite = rendite, Inflation = inflationsrate, Intervall = 1 };
            eingaben.SetzeMonate(monateBisAlter90);
            return KapitalverzehrRente.Monatsrente(eingaben);
        }

     

        /// <summary>
        /// ErmittleRenten gibt die 3 Rentenbeträge der 3 Szenarien zurück:
        /// normaler Wert, Untere Grenze und Obere Grenze.
        /// </summary>
        /// <param name="ablaufleistung"></param>
        /// <param name="ablaufleistungUS"></param>
        /// <param name="ablaufleistungOS"></param>
        /// <param name="monateBisAlter90">Monate von Rentnerfälligkeit bis zur Vollendung des 90.sten Lebensjahres</param>
        /// <param name="inflationsrate"></param>
        /// <returns></returns>
        public static double[] ErmittleRenten(double ablaufleistung, double ablaufleistungUS, double ablaufleistungOS,
            int monateBisAlter90, double inflationsrate)
        {
            // The result order is fixed as [0] normal, [1] untere Grenze, [2] obere Grenze, and
            // callers read the scenarios by position.
            double[] x = new double[3];
            // All three scenarios use RenditeKlasse1, so the rates passed are 1, 0 and 2 percent.
            x[0] = ErmittleRente(ablaufleistung, monateBisAlter90,
                RenditeWert(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.normal), inflationsrate);
            x[1] = ErmittleRente(ablaufleistungUS, monateBisAlter90,
                RenditeWert(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.untereSpannbreite), inflationsrate);
            x[2] = ErmittleRente(ablaufleistungOS, monateBisAlter90,
                RenditeWert(eFinanzAnalyseRenditeKlasse.RenditeKlasse1, eRenditeSpannbreite.obereSpannbreite), inflationsrate);

            return x;
        }

        internal static double RenditeWert(eFinanzAnalyseRenditeKlasse renditeKlasse,
            eRenditeSpannbreite renditeSpannbreite)
        {
            if (renditeKlasse == eFinanzAnalyseRenditeKlasse.RenditeKlasse1)
            {
                switch (renditeSpannbreite)
                {
                    case eRenditeSpannbreite.normal:
                        return 1;
                    case eRenditeSpannbreite.obereSpannbreite:
                        return 2;
                }

                // Within RenditeKlasse1, every Spannbreite other than normal and obere yields 0,
                // including untereSpannbreite.
                return 0;
            }
            else
                switch (renditeSpannbreite)
                {
                    case eRenditeSpannbreite.normal:
                        return 4.5;
                    case eRenditeSpannbreite.obereSpannbreite:
                        return 6.5;
                }

            // Any other Renditeklasse gets 4.5 or 6.5, and 2.5 for the lower or any unlisted
            // Spannbreite.
            return 2.5;
        }


        /// <summary>
        /// Methode stellt die Werte von einem bestimmten Zeitpunkt aus einem Zahlungsstrom zusammen.
        /// Sie betrifft die Phase 1.
        /// </summary>
        /// <param name="zs"></param>
        /// <param name="rentenbeginn"></param>
        /// <returns></returns>
        public static List<double> FuelleWertePhase1(Zahlungsstrom zs, DateTime rentenbeginn)
        {
            List<double> ret = new List<double>();

            for (int ib1 = 0; ib1 < zs.Ergebnis.Betraege.JahresBetraege.Count; ib1++)
            {

                // Rentenbeginn liegt "vor", "hinter" oder gleich der Rentenleistung
                JahresWert jw = zs.Ergebnis.Betraege.JahresBetraege[ib1];

                // This check comes first, so in the year of the computed start only the months
                // from the start month to December are taken, whatever rentenbeginn is.
                if (jw.Jahr == zs.Ergebnis.BeginnZeitpunktErrechnet.Year)
                {
                    for (int j = zs.Ergebnis.BeginnZeitpunktErrechnet.Month - 1; j < 12; j++)
                    {
                        ret.Add(jw.Monate[j]);
                    }
                }
                else if (jw.Jahr < rentenbeginn.Year)
                {
                    // Years before the pension start year contribute all twelve months. Years
                    // after it contribute nothing.
                    for (int j = 0; j < 12; j++)
                    {
                        ret.Add(jw.Monate[j]);
                    }
                }
                else if (jw.Jahr == rentenbeginn.Year)
                {
                    // Takes January up to and including the month of rentenbeginn (indices 0 to
                    // Month - 1).
                    for (int k = rentenbeginn.Month, j = 0; j < k; j++)
                    {
                        ret.Add(jw.Monate[j]);
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// Methode stellt die Werte von einem bestimmten Zeitpunkt aus einem Zahlungsstrom zusammen.
        /// Sie betrifft die Phase 2.
        /// </summary>
        /// <param name="zs"></param>
        /// <param name="rentenbeginn"></param>
        /// <returns></returns>
        public static List<double> FuelleWertePhase2(Zahlungsstrom zs, DateTime rentenbeginn)
        {
            List<double> ret = new List<double>();

            // Adds one zero per month between the end of the stream and rentenbeginn. If the
            // stream ends at or after rentenbeginn, the list stays empty.
            if (zs.Ergebnis.EndZeitpunktErrechnet < rentenbeginn)
            {

                int monateInsgesamt = rentenbeginn.MonateGesamt() - zs.Ergebnis.EndZeitpunktErrechnet.MonateGesamt();
                for (int i = 0; i < monateInsgesamt; i++)
                {
                    ret.Add(0);
                }
            }


            return ret;
        }

    }

    #endregion
}
