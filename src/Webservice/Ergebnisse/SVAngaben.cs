/*
 * Holds SV data: a result block, AbweichenderBedarfKTGProzent, a KV for KrankenversicherungBeiBU
 * and a list of UnfallVersicherungVertrag. fromFinanzplanerKern maps both nested objects through
 * their own mappers, copies the number and rebuilds the list from the source entries.
 */
using System;
using System.Collections.Generic;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class SVAngaben
    {
        public SVAngabenErgebnisse Ergebnisse;
        public double AbweichenderBedarfKTGProzent;
        public KV KrankenversicherungBeiBU;
        public List<UnfallVersicherungVertrag> Unfallversicherungen;

        #region Methoden

        public SVAngaben()
        {
            Ergebnisse = new SVAngabenErgebnisse();
            KrankenversicherungBeiBU = new KV();
            Unfallversicherungen = new List<UnfallVersicherungVertrag>();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.SVAngaben f)
        {
            if (Ergebnisse == null) Ergebnisse = new SVAngabenErgebnisse();
            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            AbweichenderBedarfKTGProzent = f.AbweichenderBedarfKTGProzent;
            if (KrankenversicherungBeiBU == null) KrankenversicherungBeiBU = new KV();
            KrankenversicherungBeiBU.fromFinanzplanerKern(f.KrankenversicherungBeiBU);
            if (Unfallversicherungen == null) Unfallversicherungen = new List<UnfallVersicherungVertrag>();

            // Clearing before refilling keeps a second call from appending, so two source
            // contracts always give two entries, each a new UnfallVersicherungVertrag. A null
            // f.Unfallversicherungen throws in the foreach, after the fields above have already
            // been set.
            Unfallversicherungen.Clear();
            foreach (Finanzplaner.UnfallVersicherungVertrag t in f.Unfallversicherungen)
            {
                UnfallVersicherungVertrag t1 = new UnfallVersicherungVertrag();
                t1.fromFinanzplanerKern(t);
                Unfallversicherungen.Add(t1);
            }
        }

        #endregion

    }
}
