/*
 * Stores an Anlegertyp number set by callers and builds a fixed bar chart on demand, and the chart
 * does not read Anlegertyp. Diagramm fills one label sequence and two value sequences in step, one
 * entry each per x position. It then adds all three to the description, removes empty entries and
 * computes the vertical values.
 */
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
    public sealed class RisikoprofilerErgebnisse
    {
        public RisikoprofilerErgebnisse()
        {
        }

        private int _anlegertyp = 0;

        public int Anlegertyp
        {
            get { return _anlegertyp; }
            set { _anlegertyp = value; }
        }

        public BarChartDescription Diagramm
        {
            get
            {
                // A new description is built on every get, so each caller receives its own
                // instance.
                BarChartDescription barChartDescription = new BarChartDescription();

                BarSequence barSequence = new BarSequence("nierige Rente", BarSequence.eBarSequenceOnlineColor.red);
                BarSequence barSequence2 = new BarSequence("hohe Rente", BarSequence.eBarSequenceOnlineColor.green);
                
                XAxisTextSequence barSequence3 = new XAxisTextSequence();

                // Each category takes two x positions: the named one carries only the red value
                // and the blank one after it only the green value, so Sicherheit Plus gives 105
                // red, then 120 green.
                barSequence3.Add("Sicherheit Plus");
                barSequence3.Add("");

                barSequence.Add(105);
                barSequence2.Add(0);

                barSequence.Add(0);
                barSequence2.Add(120);

                barSequence3.Add("Sicherheit");
                barSequence3.Add("");

                barSequence.Add(100);
                barSequence2.Add(0);

                barSequence.Add(0);
                barSequence2.Add(150);

                barSequence3.Add("Risiko");
                barSequence3.Add("");

                barSequence.Add(80);
                barSequence2.Add(0);

                barSequence.Add(0);
                barSequence2.Add(170);

                barSequence3.Add("Risiko Plus");
                barSequence3.Add("");

                barSequence.Add(50);
                barSequence2.Add(0);

                barSequence.Add(0);
                barSequence2.Add(200);

                barChartDescription.Add(barSequence3);
                barChartDescription.Add(barSequence);
                barChartDescription.Add(barSequence2);

                barChartDescription.RemoveEmptyStuff();

                barChartDescription.CalculateVerticalValuesList();

                return barChartDescription;
            } // get
        } // public BarChartDescription Diagramm
    } // public sealed class RisikoprofilerErgebnisse
} // namespace Finanzplaner.Rechner
