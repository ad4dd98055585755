using System;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Eingaben für <see cref="BruttoeinkuenfteHelper.BruttoeinkuenfteFuellen"/>: der Fall, die
    /// Person, deren Einträge übernommen werden, und die Listen, in die sie kommen.
    /// </summary>
    internal sealed class BruttoeinkuenfteHelperEingaben
    {
        public Fall Fall;
        public Erwachsener Person;
        public DateTime Prognosedatum;

        /// <summary>Jahr, für das gefüllt wird; -1 für den ganzen Planungszeitraum.</summary>
        public int Jahr = -1;

        public Einnahmen Bruttoeinkuenfte;
        public Ausgaben Ausgaben;
        public Vorsorgen Vorsorgen;
    }
}
