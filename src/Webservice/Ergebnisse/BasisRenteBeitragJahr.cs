/*
 * Serializable web service type paired with Finanzplaner.InvestitionsRechner.BasisRenteBeitragJahr
 * through fromFinanzplanerKern; it declares no fields.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class BasisRenteBeitragJahr
    {
        public BasisRenteBeitragJahr()
        {
        }

        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.BasisRenteBeitragJahr f)
        {
        }

    }
}
