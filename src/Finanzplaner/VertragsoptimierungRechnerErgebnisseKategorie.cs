/*
 * Groups the sums of one result category under a fixed label: one sum object for Bestandsverträge,
 * one for Neuverträge and one for the total. Clear resets all three through their own Clear rather
 * than replacing them.
 */
namespace Finanzplaner
{
    public class VertragsoptimierungRechnerErgebnisseKategorie
    {
        private string label;
        private VertragsoptimierungRechnerErgebnisseSummen summeBestandsvertraege;
        private VertragsoptimierungRechnerErgebnisseSummen summeNeuvertraege;
        private VertragsoptimierungRechnerErgebnisseSummen summeGesamt;

        /// <summary>
        /// Creates all three sum objects up front, so Clear can call them without null checks.
        /// </summary>
        public VertragsoptimierungRechnerErgebnisseKategorie(string label)
        {
            Label = label;
            SummeBestandsvertraege = new VertragsoptimierungRechnerErgebnisseSummen();
            SummeNeuvertraege = new VertragsoptimierungRechnerErgebnisseSummen();
            SummeGesamt = new VertragsoptimierungRechnerErgebnisseSummen();
        }

        public string Label
        {
            get { return label; }
            private set { label = value; }
        }

        public VertragsoptimierungRechnerErgebnisseSummen SummeBestandsvertraege
        {
            get { return summeBestandsvertraege; }
            set { summeBestandsvertraege = value; }
        }

        public VertragsoptimierungRechnerErgebnisseSummen SummeNeuvertraege
        {
            get { return summeNeuvertraege; }
            set { summeNeuvertraege = value; }
        }

        public VertragsoptimierungRechnerErgebnisseSummen SummeGesamt
        {
            get { return summeGesamt; }
            set { summeGesamt = value; }
        }

        /// <summary>
        /// Relies on each of the three properties being non-null, because a caller that sets one to
        /// null makes Clear throw NullReferenceException. References handed out earlier stay the
        /// same instances after clearing.
        /// </summary>
        public void Clear()
        {
            SummeBestandsvertraege.Clear();
            SummeNeuvertraege.Clear();
            SummeGesamt.Clear();
        }
    }
}
