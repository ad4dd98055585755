/*
 * Holds one monthly entry of a capital account: year, month, payment and balance, all public
 * fields starting at zero.
 */
using Finanzplaner.Rechner;

namespace Finanzplaner.Rechner
{
    public sealed class VersorgungswerkRenteKKMonat
    {
        public int Jahr;
        public int Monat;
        public double Zahlung;
        public double Saldo;

        public VersorgungswerkRenteKKMonat()
            : base()
        {
        }
    }
}
