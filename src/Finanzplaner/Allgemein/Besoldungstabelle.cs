using System;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// One pay table of a state (or the federation) with its validity range, as stored in
    /// Daten/Besoldungstabellen/Besoldungstabellen.json and written by BesoldungstabellenCodeGen.
    /// It holds one Besoldungsordnung per scheme A, B, C, R, W and AW.
    /// </summary>
    public sealed class Besoldungstabelle
    {
        /// <summary>
        /// Table name as the lists show it, e.g. "2024" or "2024a".
        /// </summary>
        public string Name { get; set; }
        public eBundeslandBesoldungstabelle Bundesland { get; set; }
        public DateTime GueltigAb { get; set; }
        /// <summary>
        /// 01.01.2099 stands for an open end.
        /// </summary>
        public DateTime GueltigBis { get; set; }
        public Besoldungsordnung BesoldungstabelleA { get; set; }
        public Besoldungsordnung BesoldungstabelleB { get; set; }
        public Besoldungsordnung BesoldungstabelleC { get; set; }
        public Besoldungsordnung BesoldungstabelleR { get; set; }
        public Besoldungsordnung BesoldungstabelleW { get; set; }
        public Besoldungsordnung BesoldungstabelleAW { get; set; }
    }
}
