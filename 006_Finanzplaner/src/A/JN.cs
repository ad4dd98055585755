using System.Collections.Generic;
using Finanzplaner;

namespace A
{
    /// <summary>
    /// Parameter set of the capital solver Kapitalberechnung. Callers fill the public fields and pass the object
    /// to one of the Kapitalberechnung methods; the year rows of the last detailed run are left in Jahre.
    /// Percent values are given as percent (6.0 means 6 %), durations in months unless noted.
    /// </summary>
    public sealed class KapitalberechnungEingaben
    {
        /// <summary>Start capital (one-off payment at month 0).</summary>
        public double ahf;
        /// <summary>Rate per payment period: a deposit for the saving methods, a withdrawal for the payout methods.</summary>
        public double I;
        /// <summary>Dynamics of the rate in percent.</summary>
        public double J;
        /// <summary>Interval of the dynamics in years (the rate rises every K years).</summary>
        public double K;
        /// <summary>Duration of the dynamics in years; 0 means over the whole payment period.</summary>
        public int ahk;
        /// <summary>Number of months in which rates are paid (or withdrawn).</summary>
        public int ahm;
        /// <summary>Term in months.</summary>
        public int ahj;
        /// <summary>Payment mode of the rate.</summary>
        public eZahlungsweise ahn = eZahlungsweise.Monat;
        /// <summary>Return p. a. in percent.</summary>
        public double E;
        /// <summary>Residual capital that remains at the end of a payout.</summary>
        public double D;
        /// <summary>Target capital for the solving methods (return, rate, start capital, saving period).</summary>
        public double ahg;
        /// <summary>Inflation p. a. in percent; payments are deflated to today's value when set.</summary>
        public double H;
        /// <summary>Tax rate in percent.</summary>
        public double L;
        /// <summary>Taxable share of the return in percent (or the Ertragsanteil of a pension).</summary>
        public double M;
        /// <summary>Sparer-Pauschbetrag per year in euro.</summary>
        public double N;
        /// <summary>Kind of taxation.</summary>
        public eSteuerart ahp;
        /// <summary>Basiszins in percent, for the Vorabpauschale of accumulating funds.</summary>
        public double F;
        /// <summary>Teilfreistellung of investment funds in percent.</summary>
        public double G;
        /// <summary>Whether taxed Vorabpauschalen are set off against the gain at the end.</summary>
        public bool ahh;
        /// <summary>Closing costs in percent of the premium sum.</summary>
        public double Q;
        /// <summary>Years over which Q is spread.</summary>
        public int ahq;
        /// <summary>Closing costs in euro.</summary>
        public double O;
        /// <summary>Years over which O is spread.</summary>
        public double P;
        /// <summary>Administration costs on the start capital in percent.</summary>
        public double S;
        /// <summary>Administration costs on each rate in percent.</summary>
        public double R;
        /// <summary>Costs on the capital built up, percent p. a.</summary>
        public double T;
        /// <summary>Fixed costs in euro p. a.</summary>
        public double U;
        /// <summary>Front-end load on the start capital in percent.</summary>
        public double W;
        /// <summary>Front-end load on each rate in percent.</summary>
        public double X;
        /// <summary>Total expense ratio, percent p. a.</summary>
        public double Y;
        /// <summary>Other costs, percent p. a.</summary>
        public double Z;
        /// <summary>Capital at the end of each month of the last detailed run.</summary>
        public List<double> aho = new List<double>();
        /// <summary>Year rows of the last detailed run.</summary>
        public List<KapitalberechnungJahr> Jahre = new List<KapitalberechnungJahr>();

        public KapitalberechnungEingaben()
        {
            K = 1.0;
        }

        /// <summary>
        /// Start capital and rate; everything else keeps its default.
        /// </summary>
        public KapitalberechnungEingaben(double anfangskapital, double beitrag) : this()
        {
            ahf = anfangskapital;
            I = beitrag;
        }

        /// <summary>
        /// Sets term and payment months to the same number of months.
        /// </summary>
        public void A(int monate)
        {
            ahj = monate;
            ahm = monate;
        }

        /// <summary>
        /// Sets the rate, its dynamics in percent and the interval of the dynamics in years.
        /// </summary>
        public void B(double beitrag, double dynamik, double intervall)
        {
            I = beitrag;
            J = dynamik;
            K = intervall;
        }

        /// <summary>
        /// Resets every input to the state of a new object and empties the rows, so that the same
        /// object can be used for the next phase (e.g. the payout after the saving phase).
        /// </summary>
        public void ljp()
        {
            ahf = I = J = E = D = ahg = H = L = M = N = F = G = Q = O = P = S = R = T = U = W = X = Y = Z = 0.0;
            K = 1.0;
            ahk = ahm = ahj = ahq = 0;
            ahn = eZahlungsweise.Monat;
            ahp = eSteuerart.Keine;
            ahh = false;
            aho.Clear();
            Jahre.Clear();
        }
    }
}
