using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Results of the social-insurance figures: the two compared years with difference and yearly
    /// increase, the comparison tables, the histories of the ceilings, reference value, average
    /// income and basic allowance, and the development of the highest health and care contributions.
    /// </summary>
    public sealed class SVrechengroessenErgebnisse
    {
        public SVrechengroessenErgebnisse()
        {
            RG = new SVRechengroessenDetail();
            RG2 = new SVRechengroessenDetail();
            RGDifferenz = new SVRechengroessenDetail();
            RGDifferenzProzent = new SVRechengroessenDetail();
            ListeBeitrassaetze = new List<SVRechengroeßenZeile>();
            ListeBBGs = new List<SVRechengroeßenZeile>();
            ListebAV = new List<SVRechengroeßenZeile>();
            ListeVersicherungspflichtgrenze = new List<SVRechengroeßenZeile>();
            BBG_SV = new SVRechengroessenErgebnisVerlauf();
            BBG_KV = new SVRechengroessenErgebnisVerlauf();
            BBG_Knappschaft = new SVRechengroessenErgebnisVerlauf();
            Bezugsgroesse = new SVRechengroessenErgebnisVerlauf();
            Durchschnittseinkommen = new SVRechengroessenErgebnisVerlauf();
            Grundfreibetrag = new SVRechengroessenErgebnisVerlauf();
            GKVJahre = new List<SVRechengroessenGKVJahr>();
            GKVChart = new BarChartDescription();
            EinkommensverteilungChart = new BarChartDescription();
        }

        /// <summary>
        /// Figures of the first year (Eingaben.Jahr).
        /// </summary>
        public SVRechengroessenDetail RG { get; set; }

        /// <summary>
        /// Figures of the comparison year (Eingaben.Vergleichsjahr).
        /// </summary>
        public SVRechengroessenDetail RG2 { get; set; }
        public SVRechengroessenDetail RGDifferenz { get; set; }
        public SVRechengroessenDetail RGDifferenzProzent { get; set; }

        public List<SVRechengroeßenZeile> ListeBeitrassaetze { get; set; }
        public List<SVRechengroeßenZeile> ListeBBGs { get; set; }
        public List<SVRechengroeßenZeile> ListebAV { get; set; }
        public List<SVRechengroeßenZeile> ListeVersicherungspflichtgrenze { get; set; }

        public SVRechengroessenErgebnisVerlauf BBG_SV { get; set; }
        public SVRechengroessenErgebnisVerlauf BBG_KV { get; set; }
        public SVRechengroessenErgebnisVerlauf BBG_Knappschaft { get; set; }
        public SVRechengroessenErgebnisVerlauf Bezugsgroesse { get; set; }
        public SVRechengroessenErgebnisVerlauf Durchschnittseinkommen { get; set; }
        public SVRechengroessenErgebnisVerlauf Grundfreibetrag { get; set; }

        public List<SVRechengroessenGKVJahr> GKVJahre { get; set; }
        public BarChartDescription GKVChart { get; set; }
        public string GKVHinweis { get; set; }

        /// <summary>
        /// Average yearly increase of the highest health and care contribution in percent, over all
        /// years shown and over the last 5, 10 and 20 years; the AN values for the employee's part.
        /// </summary>
        public double GKVDurchschnittlicheSteigerung { get; set; }
        public double GKVDurchschnittlicheSteigerung5 { get; set; }
        public double GKVDurchschnittlicheSteigerung10 { get; set; }
        public double GKVDurchschnittlicheSteigerung20 { get; set; }
        public double GKVANDurchschnittlicheSteigerung { get; set; }
        public double GKVANDurchschnittlicheSteigerung5 { get; set; }
        public double GKVANDurchschnittlicheSteigerung10 { get; set; }
        public double GKVANDurchschnittlicheSteigerung20 { get; set; }

        /// <summary>
        /// Distribution of the gross monthly earnings of the employees: the share in percent per
        /// earnings class, as the data series of the calculator gives it.
        /// </summary>
        public BarChartDescription EinkommensverteilungChart { get; set; }
    }
}
