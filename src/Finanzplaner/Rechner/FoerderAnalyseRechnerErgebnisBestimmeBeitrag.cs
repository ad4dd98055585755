/*
 * Holds seven double values of one result as properties on a ViewModelBase subclass; nothing is
 * calculated here, so callers set each value and read it back, and no property depends on another.
 */
using Finanzplaner.SharedEnums;
using Finanzplaner.ViewModel;
using Newtonsoft.Json;

namespace Finanzplaner.Rechner
{
    public sealed class FoerderAnalyseRechnerErgebnisBestimmeBeitrag : ViewModelBase
    {
        public FoerderAnalyseRechnerErgebnisBestimmeBeitrag()
        {

        }

        private double bruttoBeitrag;

        public double BruttoBeitrag
        {
            get { return bruttoBeitrag; }
            // Setters store the value as given, with no range check, so negative, zero or NaN
            // values pass through unchanged.
            set { bruttoBeitrag = value; }
        }

        private double steuerersparnisse;

        public double Steuerersparnisse
        {
            get { return this.steuerersparnisse; }
            set { this.steuerersparnisse = value; }
        }

        private double svErsparnisse;

        public double SVErsparnisse
        {
            get { return this.svErsparnisse; }
            set { this.svErsparnisse = value; }
        }

        private double zulagen;

        public double Zulagen
        {
            get { return this.zulagen; }
            set { this.zulagen = value; }
        }

        private double bavZuschussAG;

        public double bAVZuschussAG
        {
            get { return this.bavZuschussAG; }
            set { this.bavZuschussAG = value; }
        }

        private double nettoaufwand;

        /// <summary>
        /// Nettoaufwand is not derived from BruttoBeitrag or the savings fields; changing those
        /// leaves it stale unless the caller sets it again.
        /// </summary>
        public double Nettoaufwand
        {
            get { return this.nettoaufwand; }
            set { this.nettoaufwand = value; }
        }

        private double entgeltpunkteMinderung;

        public double EntgeltpunkteMinderung
        {
            get { return this.entgeltpunkteMinderung; }
            set { this.entgeltpunkteMinderung = value; }
        }
    }
}
