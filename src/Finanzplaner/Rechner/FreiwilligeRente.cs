/*
 * Sets up the calculation of voluntary contributions to the statutory pension for one Fall.
 * Berechnen reads the forecast year and the desired pension start year from the case and clears
 * the previous result. It then prepares a voluntary-contribution Vorsorge and a Guenstigerpruefung
 * filled with the case's provisions, income, expenses and children. Results are held in
 * FreiwilligeRenteErgebnis: one FreiwilligeRenteErgebnisJahr per year, plus a SummeJahre entry
 * that totals yearly rows through Add.
 */
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    public sealed class FreiwilligeRente
    {
        private Fall fall;
        private FreiwilligeRenteErgebnis ergebnis;

        /// <summary>
        /// The Fall is only stored here and is read when Berechnen runs, so changes made to it
        /// before that call are taken into account.
        /// </summary>
        public FreiwilligeRente(Fall fall)
        {
            this.fall = fall;
            Ergebnis = new FreiwilligeRenteErgebnis();
        }

        public FreiwilligeRenteErgebnis Ergebnis { get => ergebnis; set => ergebnis = value; }

        public void Berechnen()
        {
            // Both values are calendar years, and the loop below covers them inclusively. For
            // example, a start year 15 years after the forecast year gives 16 passes.
            int prognosejahr = fall.Prognosedatum.Year;
            int rentenbeginnjahr = fall.Kunde.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year;

            // Clearing first keeps rows and totals from an earlier run from carrying into this
            // one.
            Ergebnis.Clear();

            // Creates a provision of the voluntary-contribution pension type, assigned to the
            // customer, with 1000 as its payment-phase amount.
            Vorsorge v = new Vorsorge(fall, false);
            v.Zuordnung = eZuordnung.Kunde;
            v.Vorsorgeart = eVorsorgeart.GesetzlicheAltersrenteFreiwilligerBeitrag;
            v.ZahlungsstromEinzahlungsphase.Betrag = 1000;

            Guenstigerpruefung gp = new Guenstigerpruefung(fall);
            // Switches on inflation-adjusted tax tables and hands the check the case's own
            // collections.
            gp.Einstellungen.BerechneInflationierteSteuertabelle = true;
            gp.Vorsorgen = fall.Vorsorgen;
            gp.Einnahmen = fall.Einnahmen;
            gp.Ausgaben = fall.Ausgaben;
            gp.Kinder = fall.Kinder;


            for (int jahr = prognosejahr; jahr <= rentenbeginnjahr; jahr++)
            {

            }
        }
    }

    public sealed class FreiwilligeRenteErgebnis
    {
        private FreiwilligeRenteErgebnisJahr summeJahre;

        private List<FreiwilligeRenteErgebnisJahr> jahre;

        private double renteNachAktuellenRentenWert = 0;
        private double effektivZins = 0;
        private double renteNachDynamisiertenRentenWert = 0;
        private double effektivZins2 = 0;

        public FreiwilligeRenteErgebnis()
        {
            Jahre = new List<FreiwilligeRenteErgebnisJahr>();
            SummeJahre = new FreiwilligeRenteErgebnisJahr();
        }

        /// <summary>
        /// Resets only the year list and the summed contribution and earnings points. The four
        /// pension and interest figures keep their values.
        /// </summary>
        public void Clear()
        {
            Jahre.Clear();
            SummeJahre.Clear();
        }



        public FreiwilligeRenteErgebnisJahr SummeJahre { get => summeJahre; set => summeJahre = value; }

        public List<FreiwilligeRenteErgebnisJahr> Jahre { get => jahre; set => jahre = value; }

        public double RenteNachAktuellenRentenWert { get => renteNachAktuellenRentenWert; set => renteNachAktuellenRentenWert = value; }

        public double EffektivZins { get => effektivZins; set => effektivZins = value; }

        public double RenteNachDynamisiertenRentenWert { get => renteNachDynamisiertenRentenWert; set => renteNachDynamisiertenRentenWert = value; }

        public double EffektivZins2 { get => effektivZins2; set => effektivZins2 = value; }
    }


    public sealed class FreiwilligeRenteErgebnisJahr
    {
        private int jahr;
        private double bruttoBeitrag = 0;
        private double nettoBeitrag = 0;
        private double maximalMoeglicherBeitrag = 0;
        private double durchschnittsentgelt = 0;
        private double entgeltpunkte = 0;
        private double aktuellerRentenwert = 0;

        public FreiwilligeRenteErgebnisJahr()
        {
        }

        public int Jahr { get => jahr; set => jahr = value; }
        public double BruttoBeitrag { get => bruttoBeitrag; set => bruttoBeitrag = value; }
        /// <summary>
        /// Recomputed from Jahr on every read rather than stored, so it follows any change to Jahr.
        /// While Jahr is still at its default of 0, the lookup is made for year 0.
        /// </summary>
        public double BBG
        {
            get
            {
                return Rechengroessen.BBG_zur_SV(Jahr); 
            }
        }
        public double NettoBeitrag { get => nettoBeitrag; set => nettoBeitrag = value; }
        /// <summary>
        /// Like BBG, this is derived from Jahr on each read.
        /// </summary>
        public double MindestBeitrag
        {
            get
            {
                return Rechengroessen.MinBeitragRV(Jahr);
            }
        }

        public double MaximalMoeglicherBeitrag { get => maximalMoeglicherBeitrag; set => maximalMoeglicherBeitrag = value; }
        public double Durchschnittsentgelt { get => durchschnittsentgelt; set => durchschnittsentgelt = value; }
        public double Entgeltpunkte { get => entgeltpunkte; set => entgeltpunkte = value; }
        public double AktuellerRentenwert { get => aktuellerRentenwert; set => aktuellerRentenwert = value; }

        /// <summary>
        /// Resets just the two fields that Add accumulates, which lets SummeJahre start a new
        /// total; Jahr and the other figures stay as they are.
        /// </summary>
        public void Clear()
        {
            BruttoBeitrag = 0;
            Entgeltpunkte = 0;
        }

        /// <summary>
        /// Adds other's gross contribution and earnings points into this row. For example, a total
        /// of 1200 and 0.3 plus a year with 600 and 0.15 becomes 1800 and 0.45. other must not be
        /// null.
        /// </summary>
        public void Add(FreiwilligeRenteErgebnisJahr other)
        {
            BruttoBeitrag += other.BruttoBeitrag;
            Entgeltpunkte += other.Entgeltpunkte;
        }
    }
}
