using System.Collections.Generic;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// The groups of one pay scheme (A, B, C, R, W or AW) of a Besoldungstabelle. MinStufe and
    /// MaxStufe are the first and last step column of the scheme, MinGruppe and MaxGruppe the
    /// numbers of its first and last group.
    /// </summary>
    public sealed class Besoldungsordnung
    {
        public Besoldungsordnung()
        {
            Gruppen = new List<Besoldungsgruppe>();
        }

        public int MinStufe { get; set; }
        public int MaxStufe { get; set; }
        public int MinGruppe { get; set; }
        public int MaxGruppe { get; set; }
        public List<Besoldungsgruppe> Gruppen { get; set; }
    }
}
