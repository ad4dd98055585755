/*
 * Compares an existing loan (variant 1) with a new loan (variant 2), which has a lower interest
 * rate and a shorter fixed-rate period. A single Finanzierungsrechner is run several times in a
 * row, and each run's results feed the next run's inputs. The runs produce both variants' debts at
 * the end of the shorter period and the common monthly rate. A bisection search then finds the
 * highest follow-up rate at which variant 2 is still no worse than variant 1 at the end of the
 * longer period. Finally the conclusion text, the labels and the validation state are written into
 * public properties for display.
 */
using System;
using Finanzplaner.ViewModel;
using Finanzplaner.Rechner;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.Allgemein;

 


/* Beschreibung/Hinweis:
Die Zinswaage stellt eine Möglichkeit dar, zwei Kredite miteinander zu vergleichen. Um sich einen Überblick über die finanziellen Konsequenzen zu verschaffen, müssen Darlehenshöhe, Sollzinssatz und Tilgung des Ursprungskredits sowie Sollzinssatz und Tilgung des geplanten Kredites eingegeben werden. 

Die Zinswaage zeigt Ihnen im Anschluss, ob eine Umschuldung Sinn macht.

 */
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// All result values are plain properties without change notification. They hold new values
    /// only after Berechnen runs; before that, numbers stay zero and strings null.
    /// </summary>
    public sealed class Zinswaage 
	{
		
        #region Constructors

		public Zinswaage()
		{
            // Each instance gets its own input object with the defaults from ZinswaageEingaben, so
            // Berechnen can run at once. An Eingaben replaced later through the setter takes
            // effect on the next Berechnen.
            this.Eingaben = new ZinswaageEingaben();
		}

		#endregion

        private ZinswaageEingaben eingaben;
        public ZinswaageEingaben Eingaben { get { return eingaben; } set { eingaben = value; }  }

        #region Ergebnis

        /// <summary>
        /// One calculator instance lives as long as this object and is reused by every step of
        /// Berechnen. Its inputs carry over from step to step, so each step sets only what differs
        /// from the step before.
        /// </summary>
        private Finanzplaner.Finanzierungsrechner.Finanzierungsrechner finanzierungsrechner = new Finanzplaner.Finanzierungsrechner.Finanzierungsrechner();


        /// <summary>
        /// Repayment rate of variant 2. Berechnen chooses it so that interest rate plus repayment
        /// rate equals the sum for variant 1.
        /// </summary>
        private double tilgungSatz2;

        public double TilgungSatz2
        {
            get { return tilgungSatz2; }
            set { tilgungSatz2 = value; }
        }
		

        /// <summary>
        /// Monthly annuity of variant 1. Rate2 receives the same value, because variant 2's
        /// repayment rate is chosen to keep the payment equal.
        /// </summary>
        private double rate1;

        public double Rate1
        {
            get { return rate1; }
            set { rate1 = value; }
        }
		

        private double rate2;

        public double Rate2
        {
            get { return rate2; }
            set { rate2 = value; }
        }
		

        /// <summary>
        /// Debt of variant 2 at the end of its own, shorter fixed-rate period, calculated at the
        /// new rate.
        /// </summary>
        private double restschuld12;

        public double Restschuld12
        {
            get { return restschuld12; }
            set { restschuld12 = value; }
        }

        /// <summary>
        /// Debt of variant 1 at the end of its longer fixed-rate period. It is the target of the
        /// bisection, and validation checks it for zero.
        /// </summary>
        private double restschuld1;

        public double Restschuld1
        {
            get { return restschuld1; }
            set { restschuld1 = value; }
        }

        /// <summary>
        /// Debt of variant 1 at the moment variant 2's shorter period ends; the baseline for
        /// Tilgungsvorsprung.
        /// </summary>
        private double restschuld2;

        public double Restschuld2
        {
            get { return restschuld2; }
            set { restschuld2 = value; }
        }
		

        private string beschriftungRestschuld1;

        public string BeschriftungRestschuld1
        {
            get { return beschriftungRestschuld1; }
            set { beschriftungRestschuld1 = value; }
        }

        private string beschriftungRestschuld2;

        public string BeschriftungRestschuld2
        {
            get { return beschriftungRestschuld2; }
            set { beschriftungRestschuld2 = value; }
        }

        /// <summary>
        /// Restschuld2 minus Restschuld12: how much more principal variant 2 has repaid by the end
        /// of the shorter period.
        /// </summary>
        private double tilgungsvorsprung;

        public double Tilgungsvorsprung
        {
            get { return tilgungsvorsprung; }
            set { tilgungsvorsprung = value; }
        }

        /// <summary>
        /// Result of the bisection in Berechnen, in percent.
        /// </summary>
        private double neuerSollzinssatz;

        public double NeuerSollzinssatz
        {
            get { return neuerSollzinssatz; }
            set { neuerSollzinssatz = value; }
        }

        /// <summary>
        /// Months between the end of the two fixed-rate periods; with the defaults of 15 and 10
        /// years this is 60. It is zero or negative when the periods are not ordered as validation
        /// requires.
        /// </summary>
        private int monatsDifferenz;

        public int MonatsDifferenz
        {
            get { return monatsDifferenz; }
            set { monatsDifferenz = value; }
        }


        private string fazit;

        public string Fazit
        {
            get { return fazit; }
            set { fazit = value; }
        }

		#endregion

        #region "Fehlertext"

        /// <summary>
        /// Set by Berechnen only after all results are computed, so results are filled even when
        /// the inputs fail validation.
        /// </summary>
        private bool isvalid;

        public bool isValid
        {
            get { return isvalid; }
            set { isvalid = value; }
        }

        private string notValidText;

        public string NotValidText
        {
            get { return notValidText; }
            set { notValidText = value; }
        }

        /// <summary>
        /// Always set to the opposite of IsNotValidVisibility, so exactly one of the result area
        /// and the error text is visible.
        /// </summary>
        private eVisibility isValidVisibility;

        public eVisibility IsValidVisibility
        {
            get { return isValidVisibility; }
            set { isValidVisibility = value; }
        }

        private eVisibility isNotValidVisibility; 

        public eVisibility IsNotValidVisibility
        {
            get { return isNotValidVisibility; }
            set { isNotValidVisibility = value; }
        }
        #endregion


        /// <summary>
        /// Recomputes all results with the one calculator finanzierungsrechner. Each finanzierungsrechner.Berechnen() also uses whatever
        /// inputs the earlier steps left in finanzierungsrechner.Eingaben, so the order of the steps matters.
        /// </summary>
        public void Berechnen()
        {
            
            // Runs first on the shared calculator, which still holds state from any earlier call.
            finanzierungsrechner.Clear();

            //Restschuld nach Sollzinsbindung berechnen
            finanzierungsrechner.Eingaben.Darlehen = Eingaben.Darlehen;
            // First run: variant 1's loan, rate and repayment, but variant 2's shorter period,
            // with repayment given as an initial repayment rate. This yields variant 1's debt at
            // the moment variant 2's period ends.
            finanzierungsrechner.Eingaben.Art_der_Rueckzahlung = eVorgabeRückzahlung.AnfaenglicheTilgung;
            finanzierungsrechner.Eingaben.SollZinssatz = Eingaben.SollZinssatz1;
            finanzierungsrechner.Eingaben.Dauer_der_Sollzinsbindung = Eingaben.Dauer_der_Sollzinsbindung2;
            finanzierungsrechner.Eingaben.TilgungSatz = Eingaben.TilgungSatz1;


            // Fixed dates rather than inputs, so every run starts from the same calendar point and
            // only the durations differ.
            finanzierungsrechner.Eingaben.Datum_Kapitalauszahlung = new DateTime(2012, 1, 1);
            finanzierungsrechner.Eingaben.Datum_erster_Zinsabschluss = new DateTime(2012, 2, 1);
            finanzierungsrechner.Eingaben.Datum_erster_Ratenzahlung = new DateTime(2012, 2, 1);

            finanzierungsrechner.Eingaben.Zahlungsweise_Annuitaet = eZahlungsweise.Monat;
            finanzierungsrechner.Eingaben.Zahlungsweise_Zinsabschluesse = eZahlungsweise.Monat;
            finanzierungsrechner.Berechnen();


            Restschuld2 = finanzierungsrechner.Ergebnis.ErgebnisseSollzinsbindung.Restschuld;


            // Uses the total months, e.g. 15 years minus 10 years gives 180 - 120 = 60.
            MonatsDifferenz = (Eingaben.Dauer_der_Sollzinsbindung1.MonateGesamt - Eingaben.Dauer_der_Sollzinsbindung2.MonateGesamt);

            //annuität der ersten Variante berechnen
            finanzierungsrechner.Eingaben.Dauer_der_Sollzinsbindung = Eingaben.Dauer_der_Sollzinsbindung1;
            // Second run changes only the period back to variant 1's longer one; all other inputs
            // from the first run remain.
            finanzierungsrechner.Berechnen();
             
            Rate1 = finanzierungsrechner.Ergebnis.Annuitaet;
            Rate2 = finanzierungsrechner.Ergebnis.Annuitaet;

            Restschuld1 = finanzierungsrechner.Ergebnis.ErgebnisseSollzinsbindung.Restschuld;

           

            //Tilgung anpassen, um monatliche Kosten konstant zu halten
            TilgungSatz2 = Eingaben.SollZinssatz1 + Eingaben.TilgungSatz1 - Eingaben.SollZinssatz2;

            // TilgungSatz2 keeps interest plus repayment equal, so the initial annuity is
            // unchanged; with the defaults, 5 + 2 - 4.5 = 2.5. This third run switches to variant
            // 2's rate, repayment and shorter period.
            finanzierungsrechner.Eingaben.TilgungSatz = TilgungSatz2;
            finanzierungsrechner.Eingaben.SollZinssatz = Eingaben.SollZinssatz2;
            finanzierungsrechner.Eingaben.Dauer_der_Sollzinsbindung = Eingaben.Dauer_der_Sollzinsbindung2;
            finanzierungsrechner.Berechnen();
              
             
            Restschuld12 = finanzierungsrechner.Ergebnis.ErgebnisseSollzinsbindung.Restschuld;

            //berechne Differenz der Restschulden, um zu erkennen, wie viel Tilgung bei Variante 2 vorgespart wird
            Tilgungsvorsprung = Restschuld2 - Restschuld12;





            //schaue ob bei einem niedrigeren Sollzinssatz (Anschlusszins!) am Ende die gleiche Restschuld vollenträt wäre
            finanzierungsrechner.Eingaben.Darlehen = Restschuld12;
            // The gap is split into whole years and leftover months, e.g. 66 months become 5 and
            // 6. From here on, variant 2's remaining debt is the loan, and the fixed annuity Rate1
            // is given instead of a repayment rate.
            finanzierungsrechner.Eingaben.Dauer_der_Sollzinsbindung = new Alter(MonatsDifferenz / 12 , MonatsDifferenz % 12);//umrechnen der Monatsdifferenz in Alter
            finanzierungsrechner.Eingaben.Art_der_Rueckzahlung = eVorgabeRückzahlung.AnnuitaetischeTilgung;
            finanzierungsrechner.Eingaben.Annuitaet = Rate1;
            finanzierungsrechner.Eingaben.SollZinssatz = 0.1;//dummy
                	  
            finanzierungsrechner.Berechnen();

            
            //Bestimme neuen Sollzinssatz
            double SollZinssatz_unten = 0d; //in  %
            // Upper bound: the annual payment as a percentage of the debt, minus 0.01. At that
            // rate the interest alone would consume the whole payment. Example: Rate1 500 and
            // Restschuld12 60000 give 500*12/60000*100 - 0.01 = 9.99.
            double SollZinssatz_oben = Rate1 * 12 / Restschuld12 * 100 - 0.01;
            double SollZinssatz_mitte = 0.1;
            // 25 halvings shrink the bracket by 2^25, about 33.5 million; a bracket starting 9.99
            // points wide ends near 0.0000003 points wide.
            for (int x = 0; x < 25; x++)
            {
                SollZinssatz_mitte = (SollZinssatz_unten + SollZinssatz_oben) * 0.5;
                finanzierungsrechner.Eingaben.SollZinssatz = SollZinssatz_mitte;

                finanzierungsrechner.Berechnen();

                // Each iteration recalculates at the midpoint and moves one bound to it. The
                // bracket converges on the highest rate whose remaining debt after the gap does
                // not exceed Restschuld1.
                if (finanzierungsrechner.Ergebnis.Tatsaechliche_Laufzeit_in_Monaten < MonatsDifferenz)
                {
                    //bei Variante 2 ist Restschuld schneller fällig, als bei Variante 1
                    //der Zinssatz ist zu klein
                    SollZinssatz_unten = (SollZinssatz_unten + SollZinssatz_oben) * 0.5;
                }
                else
                {
                    // If more debt is left after the gap than variant 1 has at its period end, the
                    // rate is too high and the upper bound drops. Otherwise variant 2 is still no
                    // worse, and the lower bound rises.
                    if (finanzierungsrechner.Ergebnis.ErgebnisseSollzinsbindung.Restschuld > Restschuld1)
                    {
                        SollZinssatz_oben = (SollZinssatz_oben + SollZinssatz_unten) * 0.5;

                    }
                    else
                    {
                        SollZinssatz_unten = (SollZinssatz_unten + SollZinssatz_oben) * 0.5;
                    }

                }
                // After the last iteration, the midpoint of the final bracket is the reported
                // rate.
                NeuerSollzinssatz = (SollZinssatz_oben + SollZinssatz_unten) * 0.5;


            }


            // The text names variant 2's period, the gap in years and months, and the rate found,
            // formatted by toProzentString4.
            Fazit = "Sofern der Anschlusszins nach " + Eingaben.Dauer_der_Sollzinsbindung2.ToString() + " in den nachfolgenden " + new AlterErgebnis(MonatsDifferenz / 12, MonatsDifferenz % 12).ToString(AlterFormate.JahrenundMonaten) + " einen Sollzinssatz von " + NeuerSollzinssatz.toProzentString4(true) + " nicht übersteigt, ist Variante 2 die Vorteilhaftere.";
            BeschriftungRestschuld1 = "Restschuld nach " + Eingaben.Dauer_der_Sollzinsbindung1.ToString(AlterFormate.JahrenundMonaten);
            BeschriftungRestschuld2 = "Restschuld nach " + Eingaben.Dauer_der_Sollzinsbindung2.ToString(AlterFormate.JahrenundMonaten);

            isValid = true;
            notValidText = String.Empty;
            // Validation checks the inputs after all results are computed. Errors collect in one
            // text, each on its own line, and the header is added only if at least one rule
            // failed.
            if (Eingaben.Dauer_der_Sollzinsbindung1 <= Eingaben.Dauer_der_Sollzinsbindung2)
            {
                notValidText += " - Die Dauer der Sollzinsbindung bei Variante 2 muss kleiner sein als der Variante 1.\r\n";
                isValid = false;
            }

            if (Eingaben.SollZinssatz1 <= Eingaben.SollZinssatz2)
            {
                notValidText += " - Der Sollzinssatz der Variante 2 muss kleiner sein als der Variante 1.\r\n";
                isValid = false;
            }

            // If variant 1 is fully repaid within its period, no debt remains to compare against.
            if (Restschuld1 == 0)
            {
                notValidText += " - Die Eckdaten müssen so gewählt werden, dass nach Ablauf der Sollzinsbindungsdauer noch eine Restschuld besteht.\r\n";
                isValid = false;
            }
            
            if (!isValid)
            {
                notValidText = "Eingabefehler:\r\n" + notValidText;
            }

            if (isValid)
            {
                IsValidVisibility = eVisibility.Visible;
                IsNotValidVisibility = eVisibility.Collapsed;
            }
            else
            {
                IsValidVisibility = eVisibility.Collapsed;
                IsNotValidVisibility = eVisibility.Visible;
            }
        }
    }
}
