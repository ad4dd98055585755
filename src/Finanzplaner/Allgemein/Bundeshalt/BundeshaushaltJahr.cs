/*
 * Holds one federal budget year's detail rows and derives, in Update, a total per category, a
 * grand total and each row's share. Update reads every Details row in one pass. It adds the row's
 * Wert to Summe and routes the row to one category field by its Beschreibung, adding rows that
 * match no category to Sonstige. It then sets each row's Anteil and scales every total to
 * millions. Callers fill Details before calling Update, and they read the category properties only
 * after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.Allgemein.Bundeshalt
{
    public sealed class BundeshaushaltJahr
    {
        public int Jahr;
        public List<BundeshaushaltJahrDetail> Details;


        /// <summary>
        /// Category totals. Update writes them and leaves them in millions; the public properties
        /// read and write them without conversion.
        /// </summary>
        double bundesschuld = 0;
        double familie = 0;
        double sonstige = 0;
        double gesundheit = 0;
        double verkehr = 0;
        double bildungForschung = 0;
        double verteidigung = 0;
        double allgemeineFinanzverwaltung = 0;
        double arbeitSoziales = 0;
        double wirtschaftTechnologie = 0;
        double summe = 0;


        public BundeshaushaltJahr()
        {
            Details = new List<BundeshaushaltJahrDetail>();
        }



        public double Bundesschuld { get => bundesschuld; set => bundesschuld = value; }
        public double Familie { get => familie; set => familie = value; }
        public double Sonstige { get => sonstige; set => sonstige = value; }
        public double Gesundheit { get => gesundheit; set => gesundheit = value; }
        public double Verkehr { get => verkehr; set => verkehr = value; }
        public double BildungForschung { get => bildungForschung; set => bildungForschung = value; }
        public double Verteidigung { get => verteidigung; set => verteidigung = value; }
        public double AllgemeineFinanzverwaltung { get => allgemeineFinanzverwaltung; set => allgemeineFinanzverwaltung = value; }
        public double ArbeitSoziales { get => arbeitSoziales; set => arbeitSoziales = value; }
        public double WirtschaftTechnologie { get => wirtschaftTechnologie; set => wirtschaftTechnologie = value; }
        public double Summe { get => summe; set => summe = value; }

        public void Update()
        {
            // Only Summe is reset here. The named categories are overwritten by assignment, so if
            // several rows match one category, the last matching row's value stands.
            Summe = 0;
            foreach (var item in Details)
            {
                Summe += item.Wert;

                // Tests run in this order and the first match wins, so a description containing
                // both "Familie" and "Arbeit" counts as Familie. Bundesschuld and Allgemeine
                // Finanzverwaltung need exact equality, and the others need only a substring. A
                // null Beschreibung throws NullReferenceException at the first Contains.
                if (item.Beschreibung == "Bundesschuld")
                    Bundesschuld = item.Wert;
                else if (item.Beschreibung.Contains("Familie"))
                    Familie = item.Wert;
                else if (item.Beschreibung.Contains("Gesundheit"))
                    Gesundheit = item.Wert;
                else if (item.Beschreibung.Contains("Verkehr"))
                    Verkehr = item.Wert;
                else if (item.Beschreibung.Contains("Bildung"))
                    BildungForschung = item.Wert;
                else if (item.Beschreibung.Contains("Verteidigung"))
                    Verteidigung = item.Wert;
                else if (item.Beschreibung == "Allgemeine Finanzverwaltung")
                    AllgemeineFinanzverwaltung = item.Wert;
                else if (item.Beschreibung.Contains("Arbeit"))
                    ArbeitSoziales = item.Wert;
                else if (item.Beschreibung.Contains("Wirtschaft und Energie"))
                    WirtschaftTechnologie = item.Wert;
                else
                    Sonstige += item.Wert;


            }

            // Shares use the raw total, taken before the scaling below. For example, Wert 250 of
            // Summe 1000 gives Anteil 0.25. With Summe 0, each Anteil keeps its previous value
            // instead of dividing by zero.
            if (Summe != 0)
            {
                foreach (var item in Details)
                {
                    item.Anteil = item.Wert / Summe;

                }
            }


            // The scaling runs after the shares are set and touches only the totals. Details keep
            // their raw Wert, so a Bundesschuld row of 3,500,000 leaves Bundesschuld at 3.5.
            Bundesschuld /= 1000000;
            Familie /= 1000000;
            Sonstige /= 1000000;
            Gesundheit /= 1000000;
            Verkehr /= 1000000;
            BildungForschung /= 1000000;
            Verteidigung /= 1000000;
            AllgemeineFinanzverwaltung /= 1000000;
            ArbeitSoziales /= 1000000;
            WirtschaftTechnologie /= 1000000;
            Summe /= 1000000;

        }

    }


    /// <summary>
    /// One budget row: a description, its raw value, and its share of the year total, which
    /// BundeshaushaltJahr.Update writes.
    /// </summary>
    public class BundeshaushaltJahrDetail
    {
        string beschreibung;
        double wert;
        double anteil;

        public BundeshaushaltJahrDetail()
        {

        }


        public string Beschreibung { get => beschreibung; set => beschreibung = value; }
        public double Wert { get => wert; set => wert = value; }
        public double Anteil { get => anteil; set => anteil = value; }
    }
}
