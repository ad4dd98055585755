/*
 * Serializable result types that copy address strings out of the Finanzplaner core objects into
 * public fields; Anschrift holds one AnschriftErgebnisse and passes its core counterpart's results
 * to it, which copies each of the four strings.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class Anschrift
    {
        public AnschriftErgebnisse Ergebnisse;

        public Anschrift()
        {
            Ergebnisse = new AnschriftErgebnisse();
        }

        public void fromFinanzplanerKern(Finanzplaner.Anschrift f)
        {
            // Ergebnisse is a public field that callers can set to null, so it is recreated here
            // before delegating; a null f throws at the next line.
            if (Ergebnisse == null)
                Ergebnisse = new AnschriftErgebnisse();

            Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
        }
    }

    [Serializable]
    public class AnschriftErgebnisse
    {
        public string Adresse;
        public string AdresseMitUmbruch;
        public string StrasseMitHausnummer;
        public string PLZOrt;

        public AnschriftErgebnisse() { }

        public void fromFinanzplanerKern(Finanzplaner.AnschriftErgebnisse f)
        {
            this.Adresse = f.Adresse;
            this.AdresseMitUmbruch = f.AdresseMitUmbruch;
            this.StrasseMitHausnummer = f.StrasseMitHausnummer;
            this.PLZOrt = f.PLZOrt;
        }
    }

    [Serializable]
    public class Tarifeingaben
    {
        public Tarifeingaben()
        {
        }
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.Tarifeingaben f)
        {
        }
    }
}
