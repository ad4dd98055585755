/*
 * Holds a serializable copy of a core EUBU result: a nested result block, the Flipper flag and a
 * list of RentenStaffelEintrag entries. The constructor creates the block and the list, and
 * fromFinanzplanerKern refills all three from the matching core object.
 */
using System;
using System.Collections.Generic;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class LeistungenEUBU
    {
        public LesitungenEUBUErgebnisse Ergebnisse;
        public Boolean Flipper;
        public List<RentenStaffelEintrag> Staffel;

        public LeistungenEUBU()
        {
            this.Ergebnisse = new LesitungenEUBUErgebnisse();
            this.Staffel = new List<RentenStaffelEintrag>();
        }

        /// <summary>
        /// Any child that was set to null is recreated before it is filled. f, f.Ergebnisse and
        /// f.Staffel must not be null, because each is read directly.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.LeistungenEUBU f)
        {
            if (this.Ergebnisse == null)
            {
                this.Ergebnisse = new LesitungenEUBUErgebnisse();
            }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            this.Flipper = f.Flipper;
            if (this.Staffel == null)
            {
                this.Staffel = new List<RentenStaffelEintrag>();
            }
            // Clearing first makes a repeated call replace the list rather than append to it, so
            // two calls with three source entries leave three entries, not six.
            this.Staffel.Clear();
            foreach (Finanzplaner.RentenStaffelEintrag temp in f.Staffel)
            {
                RentenStaffelEintrag t = new RentenStaffelEintrag();
                t.fromFinanzplanerKern(temp);
                this.Staffel.Add(t);
            }

        }
    }
}
