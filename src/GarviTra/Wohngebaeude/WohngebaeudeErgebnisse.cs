/*
 * Result container: the constructor creates an empty Gesellschaften list, while Tarife stays null
 * until assigned.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace GarviTra.Wohngebaeude
{
    public class WohngebaeudeErgebnisse
    {
        public List<WohngebaeudeTarif> Tarife;

        public List<string> Gesellschaften;
        public WohngebaeudeErgebnisse()
        {
            Gesellschaften = new List<string>();
        }
    }
}
