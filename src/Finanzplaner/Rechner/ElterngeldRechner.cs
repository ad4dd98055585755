/*
 * Works out monthly parental allowance figures from the input fields into the result fields. Both
 * objects are public fields created in the constructor. Berechnen reads the inputs and overwrites
 * each result field it sets on every call.
 */
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Berechnung des Elterngeldes
    /// </summary>
    public sealed class ElterngeldRechner
    {

        public ElterngeldRechner()
        {
            this.Eingaben = new ElterngeldRechnerEingaben();
            this.Ergebnisse = new ElterngeldRechnerErgebnisse();
        }

        public ElterngeldRechnerEingaben Eingaben;

        public ElterngeldRechnerErgebnisse Ergebnisse;

        public void Berechnen()
        {
            this.Ergebnisse.Nettogehalt = this.Eingaben.DurchschnittlichesNettoeinkommen;
            // The year passed to Rechengroessen.ArbeitnehmerPauschbetrag is fixed at 2014 and does not follow any
            // input.
            this.Ergebnisse.Nettogehalt -= Rechengroessen.ArbeitnehmerPauschbetrag(2014) / 12.0;
            // Caps the reduced net income before any allowance is calculated. For example, 3000
            // becomes 2770, while 2000 stays 2000.
            double NettogehaltMax = System.Math.Min(this.Ergebnisse.Nettogehalt, 2770.0);
            // Calls Berechnungen.Elterngeld twice: once on the capped income minus the net income
            // earned after the birth, and once on the capped income alone. The result is an amount
            // with work and an amount without work.
            this.Ergebnisse.Elterngeld = Berechnungen.Elterngeld(NettogehaltMax - this.Eingaben.NettoNachGeburt);
            this.Ergebnisse.ElterngeldOhneErwerbstaetigkeit = Berechnungen.Elterngeld(NettogehaltMax);
            if (this.Eingaben.Geschwisterbonus)
            {
                // The bonus is 10% of the amount so far, with a minimum of 75. An amount of 600
                // gives 60, so 75 applies; 1200 gives 120. It is worked out before the
                // Mehrlingsbonus is added, so that bonus never enters the 10% base.
                if ((this.Ergebnisse.Elterngeld * 0.1) < 75.0)
                {
                    this.Ergebnisse.Geschwisterbonus = 75.0;
                }
                else
                {
                    this.Ergebnisse.Geschwisterbonus = this.Ergebnisse.Elterngeld * 0.1;
                }

                this.Ergebnisse.Elterngeld += this.Ergebnisse.Geschwisterbonus;
                if ((this.Ergebnisse.ElterngeldOhneErwerbstaetigkeit * 0.1) < 75.0)
                {
                    this.Ergebnisse.GeschwisterbonusOhneErwerbstaetigkeit = 75.0;
                }
                else
                {
                    this.Ergebnisse.GeschwisterbonusOhneErwerbstaetigkeit = this.Ergebnisse.ElterngeldOhneErwerbstaetigkeit * 0.1;
                }

                this.Ergebnisse.ElterngeldOhneErwerbstaetigkeit += this.Ergebnisse.GeschwisterbonusOhneErwerbstaetigkeit;
            }
            else
            {
                this.Ergebnisse.Geschwisterbonus = 0.0;
                this.Ergebnisse.GeschwisterbonusOhneErwerbstaetigkeit = 0.0;
            }
            if (this.Eingaben.AnzahlKinderErwartet > 1)
            {
                // Each child beyond the first adds 300, so twins add 300 and triplets add 600. The
                // same sum goes into both amounts, so their difference stays the same.
                this.Ergebnisse.Mehrlingsbonus = (this.Eingaben.AnzahlKinderErwartet - 1) * 300.0;
                this.Ergebnisse.Elterngeld += this.Ergebnisse.Mehrlingsbonus;
                this.Ergebnisse.ElterngeldOhneErwerbstaetigkeit += this.Ergebnisse.Mehrlingsbonus;
            }
            else
            {
                this.Ergebnisse.Mehrlingsbonus = 0.0;
            }
            if (this.Eingaben.NettoNachGeburt > 0.0)
            {
                this.Ergebnisse.ZeigeElterngeldNachNettogehalt = eVisibility.Visible;
                this.Ergebnisse.VerringerungElterngeldanspruchDurchTaetigkeit = this.Ergebnisse.ElterngeldOhneErwerbstaetigkeit - this.Ergebnisse.Elterngeld;
            }
            else
            {
                this.Ergebnisse.ZeigeElterngeldNachNettogehalt = eVisibility.Collapsed;
                this.Ergebnisse.VerringerungElterngeldanspruchDurchTaetigkeit = 0.0;
                this.Ergebnisse.VorteilDurchNettogehalt = 0.0;
            }
            this.Ergebnisse.ElterngeldPlusNetto = this.Ergebnisse.Elterngeld + this.Eingaben.NettoNachGeburt;
            // The result equals NettoNachGeburt, apart from floating-point rounding.
            this.Ergebnisse.VorteilDurchNettogehalt = this.Ergebnisse.ElterngeldPlusNetto - this.Ergebnisse.Elterngeld;
        }
    }
}
