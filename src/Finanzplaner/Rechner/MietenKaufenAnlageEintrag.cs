/*
 * Holds one period's costs of renting versus buying, with interest and capital on each side. A
 * caller sets both costs, calls SetzteKosten to derive the advantage fields, and can fold entries
 * into a total with Add.
 */
namespace Finanzplaner.Rechner
{
    using System;

    public sealed class MietenKaufenAnlageEintrag
    {
        public MietenKaufenAnlageEintrag()
        {
        }

        public int Pos { get; set; }
        public DateTime Datum { get; set; }
        public double KostenMiete { get; set; }
        public double KostenKauf { get; set; }
        public double VorteilMiete { get; set; }
        public double VorteilKauf { get; set; }
        public double Vorteil { get; set; }
        public double ZinsenMiete { get; set; }
        public double ZinsenKauf { get; set; }
        public double KapitalKauf { get; set; }
        public double KapitalMieten { get; set; }
        public double Einzahlung { get; set; }
        public double Zinsen { get; set; }
        public double Kapital { get; set; }

        /// <summary>
        /// Zeroes every amount but leaves Pos and Datum alone, so an entry reused as a running
        /// total keeps its position and date.
        /// </summary>
        public void Clear()
        {
            KostenKauf = 0;
            KostenMiete = 0;
            VorteilKauf = 0;
            VorteilMiete = 0;
            ZinsenKauf = 0;
            ZinsenMiete = 0;
            KapitalKauf = 0;
            KapitalMieten = 0;
            Vorteil = 0;
            Einzahlung = 0;
            Zinsen = 0;
            Kapital = 0;
        }

        /// <summary>
        /// Splits the cost gap into two non-negative fields and one signed field. Example:
        /// KostenMiete 900 and KostenKauf 1200 take the else branch, giving VorteilMiete 300,
        /// VorteilKauf 0 and Vorteil 300. Equal costs also land there and give 0 on both sides.
        /// </summary>
        public void SetzteKosten()
        {
            if (KostenMiete > KostenKauf)
            {
                VorteilKauf = KostenMiete - KostenKauf;
                VorteilMiete = 0;
            }
            else
            {
                VorteilMiete = KostenKauf - KostenMiete;
                VorteilKauf = 0;
            }

            // Positive when buying costs more, negative when renting does.
            Vorteil = KostenKauf - KostenMiete;
        }

        /// <summary>
        /// Adds value's amounts into this entry; Pos, Datum and Kapital stay unchanged.
        /// </summary>
        public void Add(MietenKaufenAnlageEintrag value)
        {
            KostenMiete += value.KostenMiete;
            KostenKauf += value.KostenKauf;
            Einzahlung += value.Einzahlung;
            Zinsen += value.Zinsen;
            VorteilKauf += value.VorteilKauf;
            VorteilMiete += value.VorteilMiete;
            Vorteil += value.Vorteil;
            ZinsenMiete += value.ZinsenMiete;
            ZinsenKauf += value.ZinsenKauf;
            KapitalMieten += value.KapitalMieten;
            KapitalKauf += value.KapitalKauf;
        }
    }
}
