using MiddlewareModel.Stammdaten;

namespace MiddlewareModel.ExtraData
{
    /// <summary>
    /// Diese Klasse dient dazu, bestimmte Werte aus der Middleware bis ins GUI
    /// zu übermitteln.
    /// </summary>
    public class ExtraData
    {
        public double Luecke { get; set; }

        public eZuordnung Zuordnung { get; set; }

        /// <summary>
        /// Luecke starts at 0 and Zuordnung at its default value.
        /// </summary>
        public ExtraData()
        {
        }

        public ExtraData(double luecke) : this()
        {
            Luecke = luecke;
        }

        /// <summary>
        /// Copies only Luecke; Zuordnung is not taken from other.
        /// </summary>
        protected ExtraData(ExtraData other) : this(other.Luecke)
        {
        }
    }
}
