/*
 * Carries a list of premium rows to and from Finanzplaner.Rechner.Praemien. Each direction clears
 * the receiving list and appends one newly converted row per source row, in the same order,
 * instead of merging row by row.
 */
using System;
using System.Collections.Generic;

namespace Webservice.Eingaben
{
    [Serializable]
    public class Praemien
    {
        public List<PraemieEintrag> Liste;

        public Praemien() { init(); }
        public void init()
        {
            Liste = new List<PraemieEintrag>();
        }

        /// <summary>
        /// f.Liste is cleared even when the list here is null, so a null list leaves an empty
        /// target list. Row i here becomes row i in f.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Rechner.Praemien f,Finanzplaner.Rechner.Praemien kopie, bool force_overwrite)
        {
			if (f.Liste == null)
			{
				f.Liste = new Finanzplaner.ViewModel.FpList<Finanzplaner.Rechner.PraemieEintrag>();
			}
			f.Liste.Clear();
			if ( this.Liste != null)
			{
				for (int i =0; i < this.Liste.Count; i++)
				{
					Finanzplaner.Rechner.PraemieEintrag eintrag = new Finanzplaner.Rechner.PraemieEintrag();
					// Passing the new entry as both target and reference, with force_overwrite
					// true, writes every field into it.
					this.Liste[i].toFinanzplanerKern(eintrag,eintrag, true);
					f.Liste.Add(eintrag);
				}
			}

        }

        /// <summary>
        /// Clears the list here and then appends a new row per source row, in order. f.Liste must
        /// be non-null because foreach enumerates it directly.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.Praemien f)
        {
			if (this.Liste == null)
			{
				this.Liste = new List<Webservice.Eingaben.PraemieEintrag>();
			}
			this.Liste.Clear();
			foreach (Finanzplaner.Rechner.PraemieEintrag quelle in f.Liste)
			{
				Webservice.Eingaben.PraemieEintrag eintrag = new Webservice.Eingaben.PraemieEintrag();
				eintrag.fromFinanzplanerKern(quelle);
				this.Liste.Add(eintrag);
			}

        }
    }
}
