namespace Finanzplaner.Schnittstellen.Fino
{
    public class Overview
    {
        /// <summary>
        /// Held as double; cast before using it as a count.
        /// </summary>
        public double childrenCount { get; set; }

        /// <summary>
        /// TRUE, wenn mehr als 0 Auto verknüpft sind; FALSE, wenn 0 verknüpft sind
        /// </summary>
        public bool hasCar { get; set; }

        public double incomeTotal { get; set; }

        public bool isTenant { get; set; }
    }
}
