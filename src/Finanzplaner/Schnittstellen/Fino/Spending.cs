/*
 * Holds one set of spending amounts as eight double properties, each a plain get/set over its own
 * private field with no checks or conversion. Any value is accepted, including negative, NaN or
 * infinity. Nothing is computed inside the class, so callers fill and read the amounts directly.
 */
namespace Finanzplaner.Schnittstellen.Fino
{
    public class Spending
    {
        /// <summary>
        /// Sets nothing, so every amount starts at the double default of 0.0 until assigned.
        /// </summary>
        public Spending()
        {
        }

        #region --Dateneingabe--

        private double _consumption;
        public double consumption
        {
            get { return this._consumption; }
            set { this._consumption = value; }
        }
        private double _contract;
        public double contract
        {
            get { return this._contract; }
            set { this._contract = value; }
        }
        private double _credit;
        public double credit
        {
            get { return this._credit; }
            set { this._credit = value; }
        }
        private double _creditCards;
        public double creditCards
        {
            get { return this._creditCards; }
            set { this._creditCards = value; }
        }
        private double _insurance;
        public double insurance
        {
            get { return this._insurance; }
            set { this._insurance = value; }
        }
        private double _rental;
        public double rental
        {
            get { return this._rental; }
            set { this._rental = value; }
        }
        private double _securitySavingPlans;
        public double securitySavingPlans
        {
            get { return this._securitySavingPlans; }
            set { this._securitySavingPlans = value; }
        }
        private double _total;
        /// <summary>
        /// Stored on its own and never derived from the other seven amounts, so changing a part
        /// leaves total unchanged unless it is also set.
        /// </summary>
        public double total
        {
            get { return this._total; }
            set { this._total = value; }
        }
        #endregion
    }
}
