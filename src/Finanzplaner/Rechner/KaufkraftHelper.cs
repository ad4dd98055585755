/*
 * Builds a per-year table of the purchasing power to be covered in retirement, month by month,
 * from the retirement start (or from the forecast month) up to the planning horizon. Each month
 * adds the current monthly amount to that year's total and stores it in a month slot. The amount
 * rises by a yearly rate each January. For two persons it drops to the survivor's percentage once
 * the earlier horizon is reached.
 */
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using System;

namespace Finanzplaner.Rechner
{
    public class KaufkraftHelper
    {
        public static JahresWerte SetzeKaufkraftJahre(Fall fall)
        {
            if (fall is null)
            {
                // A null case yields null instead of an empty table.
                return null;
            }
            // Deklaration
            JahresWerte kaufkraftKapitalBedarf = new JahresWerte();
            Allgemein.Date prognosemonat = Allgemein.Date.DateWithoutDay(fall.Prognosedatum);

            // Deklaration Rentenbeginn Kunde
            Allgemein.Date rentenbeginnKunde = Allgemein.Date.DateWithoutDay(fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt);

            // Deklaration Berechnung bis Kunde
            Allgemein.Date berechnungBisErster = Allgemein.Date.DateWithoutDay(fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt);

            // Deklaration Berechnung bis allgemein
            Allgemein.Date berechnungBis = Allgemein.Date.DateWithoutDay(fall.Kunde.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt);

            // Deklaration Rentenbeginn allgemein
            Allgemein.Date rentenbeginn;

            // For two persons, berechnungBis ends as the later horizon and berechnungBisErster as the earlier one. At berechnungBisErster
            // the amount drops to the survivor's share.
            if (fall.AnzahlPersonen == 2)
            {
                // Wenn Partner laenger lebt
                if (Allgemein.Date.DateWithoutDay(fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt) > berechnungBis)
                {
                    berechnungBis = Allgemein.Date.DateWithoutDay(fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt);
                }

                // Wenn Kunde laenger lebt
                if (Allgemein.Date.DateWithoutDay((fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt)) < berechnungBis)
                {
                    berechnungBisErster = Allgemein.Date.DateWithoutDay(fall.Partner.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt);
                }

                Allgemein.Date rentenbeginnPartner = Allgemein.Date.DateWithoutDay(fall.Partner.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt);

                // Wenn kunde in der vergangenheit in Rente gehen sollte
                if (rentenbeginnKunde < prognosemonat)
                {
                    // A start date before the forecast month is ignored in favour of the other
                    // person's date. If both dates are in the past, the partner's date is used.
                    rentenbeginn = rentenbeginnPartner;
                }

                // Wenn partner in der vergangenheit in Rente gehen sollte
                else if (rentenbeginnPartner < prognosemonat)
                {
                    rentenbeginn = rentenbeginnKunde;
                }

                // Wenn der partner eher in Rente geht
                else if (rentenbeginnPartner < rentenbeginnKunde)
                {
                    rentenbeginn = rentenbeginnPartner;
                }
                else
                {
                    rentenbeginn = rentenbeginnKunde;
                }
            }
            else
            {
                rentenbeginn = rentenbeginnKunde.DeepCopy();
            }


            // Inflates the desired amount over the accumulation years. For example, 2000 at 2%
            // over 10 years gives 2000·1.02^10 ≈ 2437.99.
            double gewKaufkraft = Math.Round(fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand*System.Math.Pow((1.0+fall.Inflationsrate*0.01), fall.Ergebnisse.DauerAnsparphase.Jahre), 2);

            // Dynamik
            double dynamik = fall.EingabenRuhestandsplanung.EntnahmeDynamik * 0.01;

            
            Allgemein.Date monat = rentenbeginn.Clone();

            
            if (fall.EingabenRuhestandsplanung.KapitalkontoAbStichtag)
            {
                // In this mode the table starts at the forecast month with the uninflated amount.
                // That amount grows by inflation until retirement starts.
                monat = Allgemein.Date.DateWithoutDay(fall.Prognosedatum);
                gewKaufkraft = fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand;
                dynamik = fall.Inflationsrate*0.01;
            }

            // If monat is already at or after berechnungBis, no month is added and the table comes
            // back empty.
            while (monat < berechnungBis)
            {
                // Wenn Kapitalkonto ab stichtag
                if (fall.EingabenRuhestandsplanung.KapitalkontoAbStichtag)
                {
                    // ist der Monat gleich dem Rentenbeginn
                    if (new Allgemein.Date(monat.Year, monat.Month, 1) == rentenbeginn)
                    {
                        // From the retirement month on, the yearly rate switches from inflation to
                        // the withdrawal dynamic.
                        dynamik = fall.EingabenRuhestandsplanung.EntnahmeDynamik*0.01;
                    }
                }

                if (!kaufkraftKapitalBedarf.HatJahr(monat.Year))
                {
                    // Starts a year at zero so the addition below has a value to add to.
                    kaufkraftKapitalBedarf.SetzeJahreswert(monat.Year, 0);
                }

                kaufkraftKapitalBedarf.SetzeJahreswert(monat.Year,
                    (kaufkraftKapitalBedarf.GetJahresWert(monat.Year) + gewKaufkraft), false);
                if (monat == berechnungBisErster)
                {
                    // The reduction applies only from the following month on, because the full
                    // amount was already added for this month.
                    gewKaufkraft = gewKaufkraft * (fall.EingabenRuhestandsplanung.AnteilgewunschteKaufkraftPartner * 0.01);
                }

                if (kaufkraftKapitalBedarf.JahresBetraege.Count > 0)
                {
                    // The month slot is written into the last year entry of JahresBetraege.
                    kaufkraftKapitalBedarf.JahresBetraege[kaufkraftKapitalBedarf.JahresBetraege.Count - 1].Monate[monat.Month - 1] = gewKaufkraft;
                }

                monat = monat.AddMonths(1);

                // Raises the amount on each change of year. For example, 1000 at a 2% dynamic
                // becomes 1020 from January.
                if (monat.Month == 1 )
                {
                    gewKaufkraft = gewKaufkraft * (1 + dynamik);
                }
                // Rounding every month keeps stored amounts at cents, so compounding works on
                // rounded values.
                gewKaufkraft = Math.Round(gewKaufkraft, 2);
            }
            return kaufkraftKapitalBedarf;
        }
    }
}
