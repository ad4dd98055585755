/*
 * Holds a provision's partial payouts as one BesteuerungTeilauszahlungJahr per year in Jahre plus
 * their total in SummeJahre, and builds a copy of both.
 */
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// The partial payouts of a provision year by year and their sum.
    /// </summary>
    public sealed class BesteuerungTeilauszahlungErgebnisse : IDeepCopy<BesteuerungTeilauszahlungErgebnisse>
    {
        public List<BesteuerungTeilauszahlungJahr> Jahre { get; set; } = new List<BesteuerungTeilauszahlungJahr>();

        public BesteuerungTeilauszahlungJahr SummeJahre { get; set; } = new BesteuerungTeilauszahlungJahr();

        public BesteuerungTeilauszahlungErgebnisse DeepCopy()
        {
            BesteuerungTeilauszahlungErgebnisse copy = new BesteuerungTeilauszahlungErgebnisse();
            // The copy gets a new list holding each year's DeepCopy result, so adding or removing
            // years in the copy leaves the source list unchanged; an empty Jahre yields an empty
            // list.
            foreach (BesteuerungTeilauszahlungJahr jahr in Jahre)
                copy.Jahre.Add(jahr.DeepCopy());
            copy.SummeJahre = SummeJahre.DeepCopy();
            return copy;
        }
    }
}
