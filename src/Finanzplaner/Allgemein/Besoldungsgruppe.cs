using System.Collections.Generic;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// One row of a pay scheme: the monthly base pay per step, from step MinStufe on. Werte holds
    /// only the steps the group has, so Werte[0] is the amount of step MinStufe.
    /// </summary>
    public sealed class Besoldungsgruppe
    {
        public Besoldungsgruppe()
        {
            Werte = new List<double>();
        }

        /// <summary>
        /// Number of the group within its scheme (A 5 gives 5).
        /// </summary>
        public int Gruppe { get; set; }
        public eBesoldungsgruppenAll GruppeEnum { get; set; }
        public int MinStufe { get; set; }
        public List<double> Werte { get; set; }

        /// <summary>
        /// Last step of the group, from MinStufe and the number of amounts.
        /// </summary>
        public int MaxStufe
        {
            get { return MinStufe + Werte.Count - 1; }
        }
    }
}
