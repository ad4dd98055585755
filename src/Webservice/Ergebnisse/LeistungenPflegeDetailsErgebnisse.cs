/*
 * Holds ten doubles, an amount and a percentage for each of PG1 to PG5, copied unchanged from the
 * core result by fromFinanzplanerKern.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LeistungenPflegeDetailsErgebnisse
    {
        public Double BetragPG1;
        public Double BetragPG2;
        public Double BetragPG3;
        public Double BetragPG4;
        public Double BetragPG5;
        public Double ProzentPG1;
        public Double ProzentPG2;
        public Double ProzentPG3;
        public Double ProzentPG4;
        public Double ProzentPG5;

        public LeistungenPflegeDetailsErgebnisse()
        {
        }

        /// <summary>
        /// Values are copied as given, with no rounding or range check, so a percentage keeps
        /// whatever scale the core used. For example, 50 stays 50 and 0.5 stays 0.5.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenPflegeDetailsErgebnisse f)
        {
            this.BetragPG1 = f.BetragPG1;
            this.BetragPG2 = f.BetragPG2;
            this.BetragPG3 = f.BetragPG3;
            this.BetragPG4 = f.BetragPG4;
            this.BetragPG5 = f.BetragPG5;
            this.ProzentPG1 = f.ProzentPG1;
            this.ProzentPG2 = f.ProzentPG2;
            this.ProzentPG3 = f.ProzentPG3;
            this.ProzentPG4 = f.ProzentPG4;
            this.ProzentPG5 = f.ProzentPG5;
        }
    }
}
