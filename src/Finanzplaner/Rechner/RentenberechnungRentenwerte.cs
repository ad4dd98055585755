namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Holds the West and Ost pension value for one year. The values are in euros; Rentenwerte
    /// multiplies them by the DM rate for years before 2002.
    /// </summary>
    public sealed class RentenberechnungRentenwerte
    {

        #region Propertys


        /// <summary>
        /// Zur Beschriftung von Jahr herangezogen
        /// </summary>
        private int _jahr;

        /// <summary>
        /// Zur Beschriftung von RentenwertWest herangezogen
        /// </summary>
        private double _rentenwertWest;

        /// <summary>
        /// Zur Beschriftung von RentenwertOst herangezogen
        /// </summary>
        private double _rentenwertOst;

        /// <summary>
        /// Gets or sets the Jahr
        /// </summary>
        public int Jahr
        {
            get { return this._jahr; }
            set { this._jahr = value; }
        }

        /// <summary>
        /// Gets or sets the RentenwertWest
        /// </summary>
        public double RentenwertWest
        {
            get { return _rentenwertWest; }
            set { _rentenwertWest = value; }
        }

        /// <summary>
        /// Gets or sets the RentenwertOst
        /// </summary>
        public double RentenwertOst
        {
            get { return _rentenwertOst; }
            set { _rentenwertOst = value; }
        }

        #endregion
    }
}
