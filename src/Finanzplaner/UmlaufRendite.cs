using System;
using System.Collections.Generic;
using Finanzplaner.Rechner;

namespace Finanzplaner
{
    /// <summary>
    /// Die Umlaufrendite inländischer Inhaberschuldverschreibungen als Monatsreihe (Monat;Rendite in
    /// Prozent, eine Kopfzeile), gelesen aus der eingebetteten Ressource <see cref="Ressource"/>;
    /// fehlt sie, ist die Reihe leer. Zu jedem Monat gibt Step1 den Höchstrechnungszins der
    /// Lebensversicherung, der in diesem Monat galt.
    /// </summary>
    public class UmlaufRendite
    {
        /// <summary>
        /// Name der eingebetteten Ressource mit den Monatswerten der Umlaufrendite.
        /// </summary>
        public const string Ressource = "Finanzplaner.Daten.Datenreihen.Umlaufrendite.csv";

        /// <summary>
        /// Höchstrechnungszins (§ 2 DeckRV und Vorgänger) in Prozent ab dem ersten Jahr seiner
        /// Geltung. Quellen: heldt-zuelch.de, Lexikon "Höchstrechnungszins für Lebensversicherungen"
        /// (Sätze je Jahr 1988 bis 2022); versicherungen.org, "Höchstrechnungszins / Entwicklung"
        /// (1923 bis 1941 4 %, 1942 bis 1986 3 %, ab 1986 3,5 %).
        /// </summary>
        private static readonly int[] HoechstrechnungszinsAbJahr = { 1923, 1942, 1986, 1994, 2000, 2004, 2007, 2012, 2015, 2017, 2022 };
        private static readonly double[] HoechstrechnungszinsSatz = { 4.0, 3.0, 3.5, 4.0, 3.25, 2.75, 2.25, 1.75, 1.25, 0.9, 0.25 };

        private readonly List<DatenPunktCompact> _renditen;

        /// <summary>
        /// Liest die Renditereihe aus der Ressource.
        /// </summary>
        public UmlaufRendite()
        {
            DatenreihenHelper helper = new DatenreihenHelper();
            helper.ReadResource(Ressource);
            _renditen = helper.Rohdaten();
        }

        /// <summary>
        /// Initialisiert die Reihe mit gegebenen Renditen (ein Wert je Monat, nach Datum sortiert).
        /// </summary>
        public UmlaufRendite(List<DatenPunktCompact> renditen)
        {
            _renditen = renditen;
        }

        /// <summary>
        /// Die Renditen nach Datum, jede mit dem Höchstrechnungszins ihres Monats in Step1.
        /// </summary>
        public List<DatenPunkt> GetWerte()
        {
            List<DatenPunkt> result = new List<DatenPunkt>();
            foreach (DatenPunktCompact punkt in _renditen)
            {
                result.Add(new DatenPunkt(punkt.Date, punkt.Wert) { Step1 = Hoechstrechnungszins(punkt.Date) });
            }
            return result;
        }

        /// <summary>
        /// Der Höchstrechnungszins in Prozent, der im Jahr von <paramref name="datum"/> galt; 0 vor 1923.
        /// </summary>
        public static double Hoechstrechnungszins(DateTime datum)
        {
            double satz = 0;
            for (int i = 0; i < HoechstrechnungszinsAbJahr.Length; i++)
            {
                if (datum.Year >= HoechstrechnungszinsAbJahr[i])
                {
                    satz = HoechstrechnungszinsSatz[i];
                }
            }
            return satz;
        }
    }
}
