using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of one row of the pension values table.
    /// </summary>
    [Serializable]
    public class RentenberechnungRentenwerte
    {
        public int Jahr;
        public double RentenwertWest;
        public double RentenwertOst;

        public RentenberechnungRentenwerte()
        {

        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.RentenberechnungRentenwerte f)
        {
            Jahr = f.Jahr;
            RentenwertWest = f.RentenwertWest;
            RentenwertOst = f.RentenwertOst;
        }
    }
}
