/*
 * Mirrors the core's insured-persons data: a result block for customer and partner, plus a list of
 * children. The constructor creates both, and fromFinanzplanerKern refreshes both on each call.
 */
using System;
using System.Collections.Generic;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class VersichertePersonen
    {
        public VersichertePersonenErgebnisse Ergebnisse;

        public List<VersichertePersonKind> VPKinder;

        public VersichertePersonen()
        {
            this.Ergebnisse = new VersichertePersonenErgebnisse();
            this.VPKinder = new List<VersichertePersonKind>();
        }

        /// <summary>
        /// The result block is reused in place. VPKinder is cleared and refilled with one new entry
        /// for each core child, in source order. A null f.VPKinder throws after Ergebnisse has
        /// already been updated.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.VersichertePersonen f)
        {
            if (this.Ergebnisse == null)
            {
                this.Ergebnisse = new VersichertePersonenErgebnisse();
            }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            if (this.VPKinder == null)
            {
                this.VPKinder = new List<VersichertePersonKind>();
            }
            this.VPKinder.Clear();
            foreach (Finanzplaner.VersichertePersonKind temp in f.VPKinder)
            {
                VersichertePersonKind t = new VersichertePersonKind();
                t.fromFinanzplanerKern(temp);
                this.VPKinder.Add(t);
            }

        }
    }
}
