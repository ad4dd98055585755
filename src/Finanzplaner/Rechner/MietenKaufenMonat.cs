/*
 * One month's row of the comparison; the same type also serves as a total row that collects other
 * months through Add.
 */
using System;

namespace Finanzplaner.Rechner
{
    public sealed class MietenKaufenMonat
    {
        public MietenKaufenMonat() { }

        public int Pos { get; set; }
        public DateTime Datum { get; set; }
        public double Miete { get; set; }
        public double Zinsen { get; set; }
        public double ZinsenAnlage { get; set; }
        public double Instandhaltungskosten { get; set; }
        public double Anlage { get; set; }
        public double KostenMiete { get; set; }
        public double KostenErwerb { get; set; }
        public double SummeKostenMiete { get; set; }
        public double SummeKostenErwerb { get; set; }

        /// <summary>
        /// Zeroes every numeric field, including the two running totals; Datum keeps its value.
        /// </summary>
        public void Clear()
        {
            Pos = 0;
            Miete = 0;
            Zinsen = 0;
            ZinsenAnlage = 0;
            Instandhaltungskosten = 0;
            Anlage = 0;
            KostenMiete = 0;
            KostenErwerb = 0;
            SummeKostenErwerb = 0;
            SummeKostenMiete = 0;
        }

        /// <summary>
        /// Adds the seven monthly amounts of value. Pos, Datum and the running totals
        /// SummeKostenMiete and SummeKostenErwerb are not summed. Example: a cleared total plus
        /// months with Miete 700 and 710 ends with Miete 1410.
        /// </summary>
        public void Add(MietenKaufenMonat value)
        {

            Miete += value.Miete;
            Zinsen += value.Zinsen;
            ZinsenAnlage += value.ZinsenAnlage;
            Instandhaltungskosten += value.Instandhaltungskosten;
            Anlage += value.Anlage;
            KostenMiete += value.KostenMiete;
            KostenErwerb += value.KostenErwerb;
        }

    }
}
