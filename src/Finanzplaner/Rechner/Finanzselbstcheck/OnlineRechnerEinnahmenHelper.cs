/*
 * Writes two income figures, net income from renting and leasing and other net income, back into a
 * 3P_VI case for the customer and, where a partner applies, for the partner.
 * SetzeEinnahmenFromFall converts the case into a core Fall and sets its forecast date to today.
 * It then lets EinnahmenHelper.SetzeEinnahmen compute results into a FinanzAnalyseNorm_Ergebnisse
 * and copies those values into NettoeinnahmenVerbindlichkeitenDIN, creating that object when it is
 * absent. A private helper counts special-payment start dates and turns the count into a factor
 * through Rechengroessen.Faktor.
 */
using System;
using System.Collections.Generic;

using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner.Finanzselbstcheck
{
    public sealed class OnlineRechnerEinnahmenHelper
    {
        public OnlineRechnerEinnahmenHelper()
        {
        }

        /// <summary>
        /// Returns without effect for a null case; otherwise it changes the passed case in place.
        /// </summary>
        public static void SetzeEinnahmenFromFall(Daten3P.VI.Fall3P_VI fall)
        {
            if (fall == null)
            {
                return;
            }

            Fall mFall = new Fall(true);
            FinanzAnalyseNorm_Ergebnisse korrektenette = new FinanzAnalyseNorm_Ergebnisse();
            // Populates the core Fall from the input case first, so the forecast date and the
            // income calculation that follow work on the converted data.
            Fall_3PHelper.ConvertFall3PToKern(fall, mFall, false);

            mFall.Prognosedatum = DateTime.Today;
            EinnahmenHelper.SetzeEinnahmen(mFall, korrektenette);

            // Partner values are written only for a married, registered-partnership or
            // marriage-like status together with a non-null Partner; a single person with a
            // Partner object set gets nothing copied for the partner.
            bool mitPartner = (fall.Familienstand == eFamilienstand3P_VI.verheiratet
                || fall.Familienstand == eFamilienstand3P_VI.eingetrageneLebenspartnerschaft
                || fall.Familienstand == eFamilienstand3P_VI.eheaehnlicheGemeinschaft)
                && fall.Partner != null;

            if (fall.Kunde != null)
            {
                if (fall.Kunde.NettoeinnahmenVerbindlichkeitenDIN == null)
                {
                    // Creating the target object when it is missing means the customer's figures
                    // are written whenever a Kunde exists.
                    fall.Kunde.NettoeinnahmenVerbindlichkeitenDIN = new Daten3P.VI.NettoeinnahmenVerbindlichkeitenDIN3P_VI();
                }

                if (fall.Kunde.NettoeinnahmenVerbindlichkeitenDIN != null)
                {
                    fall.Kunde.NettoeinnahmenVerbindlichkeitenDIN.NettoeinkommenVermietungVerpachtung = korrektenette.Kunde.NettoeinkommenVermietungVerpachtung;
                    fall.Kunde.NettoeinnahmenVerbindlichkeitenDIN.SonstigeNettoeinkommen = korrektenette.Kunde.SonstigeNettoeinkommen;
                }
            }

            if (mitPartner)
            {
                if (fall.Partner.NettoeinnahmenVerbindlichkeitenDIN == null)
                {
                    fall.Partner.NettoeinnahmenVerbindlichkeitenDIN = new Daten3P.VI.NettoeinnahmenVerbindlichkeitenDIN3P_VI();
                }

                if (fall.Partner.NettoeinnahmenVerbindlichkeitenDIN != null)
                {
                    fall.Partner.NettoeinnahmenVerbindlichkeitenDIN.NettoeinkommenVermietungVerpachtung = korrektenette.Partner.NettoeinkommenVermietungVerpachtung;
                    fall.Partner.NettoeinnahmenVerbindlichkeitenDIN.SonstigeNettoeinkommen = korrektenette.Partner.SonstigeNettoeinkommen;
                }
            }
        }

        /// <summary>
        /// Erzeugt einen Wert, der der Anzahl ungenommener Monatsgehälter entspricht, wenn ein zukünftiger Sonderzahlungsbeginn existiert.
        /// Diese Zahl wird dann auf die Jahreseinnahmen aufgestockt.
        /// </summary>
        /// <param name="pruefungDatum">Prüfungs- / Betrachtungszeitpunkt</param>
        /// <param name="drpSonderzahlungen">SonderzahlungenPalette</param>
        /// <returns>Maximale Zahl der ungenommenen Monatsgehälter für zukünftig beginnende Sonderzahllungen</returns>
        private static double ErmittleFaktorFuerZukuenftigeSonderzahlung(DateTime pruefungDatum, List<DateTime> drpSonderzahlungen)
        {
            // A null or empty list yields 0 without calling Rechengroessen.Faktor.
            if (drpSonderzahlungen == null || drpSonderzahlungen.Count == 0)
            {
                return 0;
            }

            double faktor = 0;
            for (int idx = 0; idx < drpSonderzahlungen.Count; idx++)
            {
                // An entry counts while the check date is less than 25 years after it; only the
                // count, not the dates themselves, feeds the factor.
                if (pruefungDatum < drpSonderzahlungen[idx].AddYears(25))
                {
                    faktor++;
                }
            }

            // The count of qualifying entries, for example 2 for two such dates, is passed with
            // the check year and month to Rechengroessen.Faktor, whose result is returned.
            return Rechengroessen.Faktor(pruefungDatum.Year, pruefungDatum.Month, faktor);
        }
    }
}
