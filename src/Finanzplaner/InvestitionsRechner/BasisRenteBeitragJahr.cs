using System;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Vorgegebener Beitrag zur Basis-Rente für ein Jahr; die Liste der Beiträge sortiert nach Jahr.
    /// </summary>
    public sealed class BasisRenteBeitragJahr : IComparable<BasisRenteBeitragJahr>
    {
        public int Jahr { get; set; }
        public double Beitrag { get; set; }

        public BasisRenteBeitragJahr() { }

        public BasisRenteBeitragJahr(int jahr, double beitrag)
        {
            Jahr = jahr;
            Beitrag = beitrag;
        }

        public int CompareTo(BasisRenteBeitragJahr other)
        {
            return other == null ? 1 : Jahr.CompareTo(other.Jahr);
        }
    }
}
