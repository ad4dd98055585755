using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnis eines Durchführungswegs: der Gesamtbeitrag aus Arbeitnehmer- und
    /// Arbeitgeberbeitrag je Zahlung, so wie sie der Weg gerade hält.
    /// </summary>
    public sealed class DurchfuehrungswegBeitragsErgebnis
    {
        private readonly Durchfuehrungsweg _weg;

        internal DurchfuehrungswegBeitragsErgebnis(Durchfuehrungsweg weg)
        {
            _weg = weg;
        }

        public double Gesamtbeitrag
        {
            get { return _weg.BeitragAN + _weg.BeitragAG; }
        }
    }
}
