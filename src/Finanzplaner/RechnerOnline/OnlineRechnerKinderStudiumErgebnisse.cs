/*
 * Holds the results of the child and study calculator: the projected child-benefit total and the
 * display boxes, in a list the constructor creates empty.
 */
using System.Collections.Generic;

namespace Finanzplaner.RechnerOnline
{
    public class OnlineRechnerKinderStudiumErgebnisse
    {
        public OnlineRechnerKinderStudiumErgebnisse()
        {
            Liste = new List<OnlineRechnerBoxErgebnis>();
        }

        public double SummeKindergeld
        {
            get;
            set;
        }

        public List<OnlineRechnerBoxErgebnis> Liste;
    }
}
