/*
 * Holds the before-optimization, after-optimization and difference totals of a contract
 * optimization, each with its own list of linked entries that carry an ID and a value. No code
 * here computes the totals or checks that Differenz agrees with the other two, so callers must set
 * all three. Clear resets the object for reuse but keeps the existing list instances.
 */
using System.Collections.Generic;

namespace Finanzplaner
{
    public class VertragsoptimierungRechnerErgebnisseSummen
    {
        private double _VorOptimierung;
        private double _NachOptimierung;
        private double _Differenz;

        /// <summary>
        /// Backs VerbundeneEintraegeVorOptimierung; _Eintraege2 and _Eintraege3 back the after and
        /// difference lists.
        /// </summary>
        private List<VertragsoptimierungRechnerErgebnisseVerbundenerEintrag> _Eintraege = new List<VertragsoptimierungRechnerErgebnisseVerbundenerEintrag>();
        private List<VertragsoptimierungRechnerErgebnisseVerbundenerEintrag> _Eintraege2 = new List<VertragsoptimierungRechnerErgebnisseVerbundenerEintrag>();
        private List<VertragsoptimierungRechnerErgebnisseVerbundenerEintrag> _Eintraege3 = new List<VertragsoptimierungRechnerErgebnisseVerbundenerEintrag>();

        public VertragsoptimierungRechnerErgebnisseSummen()
        {
        }

        public double VorOptimierung { get => _VorOptimierung; set => _VorOptimierung = value; }
        public double NachOptimierung { get => _NachOptimierung; set => _NachOptimierung = value; }
        public double Differenz { get => _Differenz; set => _Differenz = value; }

        /// <summary>
        /// The setter replaces the list reference, so a list passed in is shared with the caller
        /// and is later emptied by Clear.
        /// </summary>
        public List<VertragsoptimierungRechnerErgebnisseVerbundenerEintrag> VerbundeneEintraegeVorOptimierung { get => _Eintraege; set => _Eintraege = value; }
        public List<VertragsoptimierungRechnerErgebnisseVerbundenerEintrag> VerbundeneEintraegeNachOptimierung { get => _Eintraege2; set => _Eintraege2 = value; }
        public List<VertragsoptimierungRechnerErgebnisseVerbundenerEintrag> VerbundeneEintraegeDifferenz { get => _Eintraege3; set => _Eintraege3 = value; }

        /// <summary>
        /// Resets all three totals and clears the before, after and difference lists.
        /// </summary>
        public void Clear()
        {
            this.VorOptimierung = 0;
            this.NachOptimierung = 0;
            this.Differenz = 0;
            this.VerbundeneEintraegeVorOptimierung.Clear();
            this.VerbundeneEintraegeNachOptimierung.Clear();
            this.VerbundeneEintraegeDifferenz.Clear();
        }
    }


    public class VertragsoptimierungRechnerErgebnisseVerbundenerEintrag
    {
        public string FP24ID;
        public double Wert;

        /// <summary>
        /// Because this constructor is private, code outside the class must supply both the ID and
        /// the value.
        /// </summary>
        private VertragsoptimierungRechnerErgebnisseVerbundenerEintrag()
        { 
        }

        public VertragsoptimierungRechnerErgebnisseVerbundenerEintrag(string fp24Id, double wert)
        {
            FP24ID = fp24Id;
            Wert = wert;
        }
    }
}
