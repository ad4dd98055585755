using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Vervielfältiger des Bundesministeriums der Finanzen für den Kapitalwert einer lebenslänglichen
    /// Nutzung oder Leistung (§ 14 Abs. 1 BewG), wie der Erbschaftsrechner sie als Tabelle zeigt. Gelesen
    /// aus der eingebetteten Datei Daten/LebenslangeLeistungen/LebenslangeLeistungen.csv: Kopfzeile, dann je
    /// Zeile "Alter;Lebenserwartung Männer;Kapitalwert Männer;Lebenserwartung Frauen;Kapitalwert Frauen"
    /// (Dezimalkomma oder -punkt), nach Alter sortiert.
    /// </summary>
    public static class LebenslangeLeistungen
    {
        private const string Ressource = "Finanzplaner.Daten.LebenslangeLeistungen.LebenslangeLeistungen.csv";

        /// <summary>
        /// Die Tabelle aus der eingebetteten Datei, bei jedem Aufruf als neue Liste.
        /// </summary>
        public static List<LebenslangeLeistungenEintrag> GetTabelle()
        {
            string csv = ResourceHelper.GetStringFromResource(Assembly.GetExecutingAssembly(), Ressource, Encoding.UTF8);
            if (csv == null)
                throw new InvalidOperationException("Die Tabelle der lebenslänglichen Leistungen (" + Ressource + ") fehlt.");
            return GetTabelle(csv);
        }

        /// <summary>
        /// Liest die Tabelle aus dem Text einer solchen CSV-Datei; leere Zeilen werden übersprungen, eine
        /// Zeile mit weniger als fünf Zahlen wirft eine FormatException.
        /// </summary>
        public static List<LebenslangeLeistungenEintrag> GetTabelle(string csv)
        {
            List<LebenslangeLeistungenEintrag> tabelle = new List<LebenslangeLeistungenEintrag>();
            string[] zeilen = csv.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            // Zeile 0 ist die Kopfzeile.
            for (int i = 1; i < zeilen.Length; i++)
            {
                if (zeilen[i].Trim().Length == 0)
                    continue;

                string[] spalten = zeilen[i].Split(';');
                double[] werte = new double[5];
                for (int s = 0; s < werte.Length; s++)
                {
                    if (spalten.Length <= s || !double.TryParse(spalten[s].Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out werte[s]))
                        throw new FormatException("Zeile " + (i + 1) + " der lebenslänglichen Leistungen ist ungültig: " + zeilen[i]);
                }

                LebenslangeLeistungenEintrag eintrag = new LebenslangeLeistungenEintrag();
                eintrag.Alter = (int)werte[0];
                eintrag.Maenner.DurchschnittlicheLebenserwartung = werte[1];
                eintrag.Maenner.Kapitalwert = werte[2];
                eintrag.Frauen.DurchschnittlicheLebenserwartung = werte[3];
                eintrag.Frauen.Kapitalwert = werte[4];
                tabelle.Add(eintrag);
            }
            tabelle.Sort((x, y) => x.Alter.CompareTo(y.Alter));
            return tabelle;
        }
    }
}
