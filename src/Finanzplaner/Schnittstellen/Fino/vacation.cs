/*
 * Holds a summary of vacation spending: average, median and total figures next to a list of Datum
 * entries and a list of transaction strings. Nothing here computes average, median or total from
 * data, so they match the lists only if the caller sets them that way.
 */
using System;
using Finanzplaner.Allgemein;
using Newtonsoft.Json;

namespace Finanzplaner.Schnittstellen.Fino
{
    public class Vacation
    {
        /// <summary>
        /// Starts at 0 when unset, like median and total.
        /// </summary>
        private double _average;
        
        public double average
        {
            get
            {
                return _average;
            }
            set
            {
                _average = value;
            }
        }
        /// <summary>
        /// Stays null until assigned, so readers must check for null before iterating. The setter
        /// keeps the given list reference, so later changes to that list show up through this
        /// property.
        /// </summary>
        private System.Collections.Generic.List<Datum> _data;
        
        public System.Collections.Generic.List<Datum> data
        {
            get
            {
                return this._data;
            }
            set
            {
                this._data = value;
            }
        }
        private double _median;
        
        public double median
        {
            get
            {
                return this._median;
            }
            set
            {
                this._median = value;
            }
        }
        private double _total;
        
        public double total
        {
            get
            {
                return this._total;
            }
            set
            {
                this._total = value;
            }
        }
        /// <summary>
        /// Same null default and shared reference as data.
        /// </summary>
        private System.Collections.Generic.List<String> _transactions;
        
        public System.Collections.Generic.List<String> transactions
        {
            get
            {
                return this._transactions;
            }
            set
            {
                this._transactions = value;
            }
        }
    }
}
