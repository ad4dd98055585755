/*
 * Result holder: the constructor fills Gesellschaften with an empty list, while Tarife starts
 * null.
 */
using System.Collections.Generic;

namespace GarviTra.Oeltankhaftpflicht;

public class OeltankhaftpflichtErgebnisse
{
    public List<OeltankhaftpflichtTarif> Tarife;

    public List<string> Gesellschaften;

    public OeltankhaftpflichtErgebnisse()
    {
        Gesellschaften = [];
    }
}
