/*
 * Pflegekosten pairs an input object with a result object, both created in the constructor.
 * Berechnen reads the per-grade own shares from Eingaben and writes statutory stationary benefits
 * and total costs per care grade into Ergebnisse. Each grade's total is its own share plus the
 * statutory amount, e.g. an own share of 900 and a benefit of 1,000 give 1,900.
 */
namespace Finanzplaner.Rechner
{
    using System;
    using Rechner;

    public class Pflegekosten
    {

        private PflegekostenEingaben _Eingaben;
        private PflegekostenErgebnisse _Ergebnisse;

        /// <summary>
        /// Constructor
        /// </summary>
        public Pflegekosten()
        {
            // Both parts exist from the start; replacing either with null through its setter makes
            // Berechnen throw.
            Eingaben = new PflegekostenEingaben();
            Ergebnisse = new PflegekostenErgebnisse();
        }

        /// <summary>
        /// Eingaben
        /// </summary>
        public PflegekostenEingaben Eingaben
        {
            get
            {
                return _Eingaben;
            }

            set
            {
                _Eingaben = value;
            }
        }

        /// <summary>
        /// Ergebnisse
        /// </summary>
        public PflegekostenErgebnisse Ergebnisse
        {
            get
            {
                return _Ergebnisse;
            }

            set
            {
                _Ergebnisse = value;
            }
        }

        public void Berechnen()
        {
            // Statutory amounts are always looked up for this fixed date, so the result does not
            // depend on any input date.
            DateTime DatumEingeben = new DateTime(2017, 1, 1);

            Ergebnisse.LeistungenPG1 = Rechengroessen.PflegeleistungStationaer(DatumEingeben, ePflegegrad.PflegeGrad1);
            Ergebnisse.LeistungenPG2 = Rechengroessen.PflegeleistungStationaer(DatumEingeben, ePflegegrad.PflegeGrad2);
            Ergebnisse.LeistungenPG3 = Rechengroessen.PflegeleistungStationaer(DatumEingeben, ePflegegrad.PflegeGrad3);
            Ergebnisse.LeistungenPG4 = Rechengroessen.PflegeleistungStationaer(DatumEingeben, ePflegegrad.PflegeGrad4);
            Ergebnisse.LeistungenPG5 = Rechengroessen.PflegeleistungStationaer(DatumEingeben, ePflegegrad.PflegeGrad5);

            // Uses the benefits just stored above, so these lines must stay after the lookups.
            Ergebnisse.GesamtkostenPG1 = Eingaben.EigenanteilPG1 + Ergebnisse.LeistungenPG1;
            Ergebnisse.GesamtkostenPG2 = Eingaben.EigenanteilPG2 + Ergebnisse.LeistungenPG2;
            Ergebnisse.GesamtkostenPG3 = Eingaben.EigenanteilPG3 + Ergebnisse.LeistungenPG3;
            Ergebnisse.GesamtkostenPG4 = Eingaben.EigenanteilPG4 + Ergebnisse.LeistungenPG4;
            Ergebnisse.GesamtkostenPG5 = Eingaben.EigenanteilPG5 + Ergebnisse.LeistungenPG5;
        }
    }
}
