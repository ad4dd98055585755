/*
 * Holds result tariffs and company names; Tarife stays null until assigned, and Gesellschaften
 * starts empty.
 */
using System.Collections.Generic;

namespace GarviTra.PHV
{
    public class PHVErgebnisse
    {
        public List<PHVTarif> Tarife;
        public List<string> Gesellschaften;

        public PHVErgebnisse()
        {
            Gesellschaften = new List<string>();
        }
    }
}
