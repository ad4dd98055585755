namespace Finanzplaner.Steuerberechnung
{
    /// <summary>
    /// The income tax calculation <see cref="Finanzplaner.Steuern"/> under the name used by the
    /// Günstigerprüfung.
    /// </summary>
    public class Steuern : Finanzplaner.Steuern
    {
        /// <summary>
        /// Hält den Grenzsteuersatz der letzten Berechnung im Rahmen des Tarifs: ohne zu
        /// versteuerndes Einkommen 0 %, sonst zwischen 0 % und dem Spitzensteuersatz des Jahres
        /// (mit Reichensteuer).
        /// </summary>
        public void CheckGrenzSteuerSatz()
        {
            if (Ergebnisse.zu_versteuerndes_Einkommen <= 0d || Ergebnisse.Grenzsteuersatz < 0d)
            {
                Ergebnisse.Grenzsteuersatz = 0d;
            }
            double spitzensteuersatz = Rechengroessen.SpitzenSteuerSatz(Eingaben.Jahr, true);
            if (Ergebnisse.Grenzsteuersatz > spitzensteuersatz)
            {
                Ergebnisse.Grenzsteuersatz = spitzensteuersatz;
            }
        }
    }
}
