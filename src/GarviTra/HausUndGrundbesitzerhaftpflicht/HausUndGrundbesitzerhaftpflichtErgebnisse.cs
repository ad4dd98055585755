/*
 * Result container for a list of tariffs and a list of company names; the constructor creates only
 * Gesellschaften, so Tarife stays null until assigned.
 */
using System.Collections.Generic;
using GarviTra;

namespace GarviTra.HausUndGrundbesitzerhaftpflicht
{
    public class HausUndGrundbesitzerhaftpflichtErgebnisse
    {
        public List<HausUndGrundbesitzerhaftpflichtTarif> Tarife;
        public List<string> Gesellschaften;

        public HausUndGrundbesitzerhaftpflichtErgebnisse()
        {
            Gesellschaften = new List<string>();
        }
    }
}
