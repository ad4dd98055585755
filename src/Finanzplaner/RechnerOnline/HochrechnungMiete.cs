using System;

namespace Finanzplaner.RechnerOnline
{
    /// <summary>
    /// Diese Klasse rechnet die Mietzahlungen einer Person von einem Prognosedatum bis zum Rentenbeginn hoch. 
    /// Der Rentenbeginn wird über die default Rentenbeginnangabe (67 Jahre) ermittelt 
    /// </summary>
    public sealed class HochrechnungMiete
    {
        #region public methods

        /// <summary>
        /// Berechnet die Hochrechnung der Mietzahlungen bis zum Eintritt der Rente, dieser Berechnung wird die default Rentenbeginnangabe über 67 Jahre genutzt
        /// </summary>
        /// <param name="prognosedatum">Das Prognosedatum. <see cref="DateTime"/>.</param>
        /// <param name="geburtsdatum">Das Geburtsdatum. <see cref="DateTime"/>.</param>
        /// <param name="miete">Die Miete. <see cref="double"/>.</param>
        /// <param name="steigerung"> Der Steigerungssatz <see cref="double"/>.</param>
        /// <returns>Der von der Person bis zum Rentenbeginn zu erwartende Mietausgaben.</returns>
        public static double BerechneHochrechnungMieten(DateTime prognosedatum, DateTime geburtsdatum, double miete, double steigerung)
        {
            // gesamtMieten enthält die berechneten Mieten vom Prognosedatum bis zum Rentenbeginn
            double gesamtMieten = 0;

            // berechnen des Alters zum Prognosezeitpunkt
            var jetztAlter = Alter.Erstelle(geburtsdatum, prognosedatum, true); 

            // Es wird von einem Rentenbeginn mit 67 Jahren ausgegangen
            var regelRentenbeginn = 67;

            // Das Alter bei Rentenbeginn 
            Alter alterBisRentenBeginn = new Alter(regelRentenbeginn);

            // Wie viele Jahre gibt es bis zum Rentenbeginn?
            var anzahlAnLebensJahrenInDerZukunft = (alterBisRentenBeginn.MonateGesamt - jetztAlter.MonateGesamt) / 12;

            // Berechnung der Mietausgaben auf Prognosebasis bis zum Rentenbeginn
            for (int i = 0; i < anzahlAnLebensJahrenInDerZukunft; i++)
            {
                // Adds twelve months at the current rent, then raises the rent by the yearly rate.
                // The full year count comes from integer division, so any partial year is dropped.
                // Example: rent 1000, 2 %, 2 years gives 12000 + 12240 = 24240.
                gesamtMieten += 12 * miete;

                // Miete im Folgejahr durch Mietsteigerung erhöhen
                miete *= 1 + steigerung * 0.01;
            }

            // At age 67 or older the loop never runs and 0 is returned.
            return gesamtMieten;
        }

        #endregion
    }
}
