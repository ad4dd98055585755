/*
 * Holds asset details for the partial Wealth class: two flags for whether a depot or real estate
 * exists, and three amounts for housing savings, securities and securities saving plans. Each
 * property reads and writes its own private field with no checks, so negative amounts or NaN are
 * kept as given.
 */
using Finanzplaner.Allgemein;
using Newtonsoft.Json;

namespace Finanzplaner.Schnittstellen.Fino
{
	public partial class Wealth
    {
        private bool _depot;
        
        public bool depot
        {
            get
            {
                return this._depot;
            }
            set
            {
                this._depot = value;
            }
        }
        /// <summary>
        /// Both flags stay false until set, so "no real estate" and "never filled in" look the
        /// same.
        /// </summary>
        private bool _hasRealEstate;
        
        public bool hasRealEstate
        {
            get
            {
                return this._hasRealEstate;
            }
            set
            {
                this._hasRealEstate = value;
            }
        }
        /// <summary>
        /// Amounts start at 0 when unset, so a missing figure cannot be told apart from a real
        /// zero.
        /// </summary>
        private double _housingSaving;
        
        public double housingSaving
        {
            get
            {
                return this._housingSaving;
            }
            set
            {
                this._housingSaving = value;
            }
        }
        private double _securities;
        
        public double securities
        {
            get
            {
                return this._securities;
            }
            set
            {
                this._securities = value;
            }
        }
        private double _securitySavingPlans;
        
        public double securitySavingPlans
        {
            get
            {
                return this._securitySavingPlans;
            }
            set
            {
                this._securitySavingPlans = value;
            }
        }
	}
}
