/*
 * Holds salary data for the serializable result graph: a result block, lists of BruttoBezug and
 * NettoBezug items, and NettoGehalt. fromFinanzplanerKern maps the result block through its own
 * mapper and rebuilds both lists item by item from the source.
 */
using System;
using System.Collections.Generic;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class Gehaltsangaben
    {
        #region Felder

        public GehaltsangabenErgebnisse Ergebnisse;
        public List<BruttoBezug> Bruttobezuege;
        public List<NettoBezug> Nettobezuege;
        public double NettoGehalt;

        #endregion

        #region Methoden

        public Gehaltsangaben()
        {
            Ergebnisse = new GehaltsangabenErgebnisse();
            Bruttobezuege = new List<BruttoBezug>();
            Nettobezuege = new List<NettoBezug>();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.Gehaltsangaben f)
        {
            if (Ergebnisse == null) Ergebnisse = new GehaltsangabenErgebnisse();
            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            if (Bruttobezuege == null) Bruttobezuege = new List<BruttoBezug>();

            // Clearing first makes repeated calls replace rather than append. With three old
            // entries and two in f.Bruttobezuege, the list ends with exactly two. An empty source
            // leaves the list empty, and a null source list throws in the foreach.
            Bruttobezuege.Clear();
            foreach (Finanzplaner.Rechner.BruttoBezug t in f.Bruttobezuege)
            {
                BruttoBezug t1 = new BruttoBezug();
                t1.fromFinanzplanerKern(t);
                Bruttobezuege.Add(t1);
            }
            if (Nettobezuege == null) Nettobezuege = new List<NettoBezug>();

            // Same clear-and-rebuild rule as for Bruttobezuege: each source item is mapped into a
            // new NettoBezug, in source order.
            Nettobezuege.Clear();
            foreach (Finanzplaner.Rechner.NettoBezug t in f.Nettobezuege)
            {
                NettoBezug n1 = new NettoBezug();
                n1.fromFinanzplanerKern(t);
                Nettobezuege.Add(n1);
            }
            NettoGehalt = f.NettoGehalt;
        }

        #endregion
    }
}
