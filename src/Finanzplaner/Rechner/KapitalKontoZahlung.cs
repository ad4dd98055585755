using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One dated payment of a capital account (Kapitalkonto) with the figures the last run of the
    /// account wrote into it: interest, costs, taxes, the balance after the payment and the
    /// present value at the rate found by BestimmeRenditeEU3042. Deposits are positive,
    /// withdrawals negative.
    /// </summary>
    public sealed class KapitalKontoZahlung
    {
        public KapitalKontoZahlung()
        {
            Datum = new Date();
            Bemerkung = string.Empty;
        }

        public KapitalKontoZahlung(Date datum, double betrag) : this(datum, betrag, string.Empty)
        {
        }

        public KapitalKontoZahlung(Date datum, double betrag, string bemerkung)
        {
            Datum = datum.Clone();
            Betrag = betrag;
            Bemerkung = bemerkung;
            Jahr = datum.Year;
        }

        /// <summary>Position in the sorted account, starting at 1.</summary>
        public int Nummer { get; set; }

        public int Jahr { get; set; }

        public Date Datum { get; set; }

        public string Bemerkung { get; set; }

        /// <summary>Interest days since the previous payment.</summary>
        public int Tage { get; set; }

        /// <summary>Years since the first payment by the EU method (days / 365).</summary>
        public double TageEU3042 { get; set; }

        /// <summary>Days since the first payment by the 30/360 method.</summary>
        public double Tage360 { get; set; }

        public double Betrag { get; set; }

        /// <summary>Interest credited with this payment (at a year change or at the end).</summary>
        public double Zinsen { get; set; }

        /// <summary>Balance after the payment, credited interest, costs and taxes included.</summary>
        public double Kapital { get; set; }

        /// <summary>Whether interest was credited with this payment.</summary>
        public bool VerrechnungZinsen { get; set; }

        public double Kosten { get; set; }

        public double Steuern { get; set; }

        /// <summary>Interest accrued in the current year up to this payment and not credited yet.</summary>
        public double SummeZinsen { get; set; }

        /// <summary>Taxes paid up to and including this payment.</summary>
        public double SummeSteuern { get; set; }

        /// <summary>Present value of the payment at the effective rate.</summary>
        public double Barwert { get; set; }

        /// <summary>Sum of the present values up to and including this payment.</summary>
        public double SummeBarwert { get; set; }

        public KapitalKontoZahlung Clone()
        {
            KapitalKontoZahlung kopie = (KapitalKontoZahlung)MemberwiseClone();
            kopie.Datum = Datum.Clone();
            return kopie;
        }
    }
}
