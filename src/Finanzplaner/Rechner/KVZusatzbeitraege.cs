using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Zusatzbeitragssätze der gesetzlichen Krankenkassen für die Auswahl im Kunden- und
    /// Gehaltsrechner. Gelesen aus der eingebetteten Liste Daten/KVZusatzbeitraege/KVZusatzbeitraege.csv
    /// (Kopfzeile, dann je Zeile "Krankenkasse;Zusatzbeitrag in Prozent", Dezimalkomma oder -punkt),
    /// nach Namen sortiert.
    /// </summary>
    public sealed class KVZusatzbeitraege
    {
        /// <summary>
        /// Unsichtbares Zeichen (Breite null), das Beschriftungen aus erfassten Daten tragen können;
        /// Ausdrucke entfernen es vor der Ausgabe.
        /// </summary>
        public const string INVISIBLE_CHARACTER = "\u200B";

        private const string Ressource = "Finanzplaner.Daten.KVZusatzbeitraege.KVZusatzbeitraege.csv";

        public KVZusatzbeitraege()
            : this(ResourceHelper.GetStringFromResource(Assembly.GetExecutingAssembly(), Ressource, Encoding.UTF8))
        {
        }

        /// <summary>
        /// Liest die Liste aus dem Text einer solchen CSV-Datei; leere Zeilen werden übersprungen, eine Zeile
        /// ohne Namen oder mit unlesbarem Satz wirft eine FormatException.
        /// </summary>
        public KVZusatzbeitraege(string csv)
        {
            Zusatzbeitraege = new List<KVZusatzbeitrag>();
            if (csv == null)
                throw new InvalidOperationException("Die Liste der Zusatzbeiträge (" + Ressource + ") fehlt.");

            string[] zeilen = csv.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            // Zeile 0 ist die Kopfzeile.
            for (int i = 1; i < zeilen.Length; i++)
            {
                if (zeilen[i].Trim().Length == 0)
                    continue;

                string[] spalten = zeilen[i].Split(';');
                double satz;
                if (spalten.Length < 2 || spalten[0].Trim().Length == 0 ||
                    !double.TryParse(spalten[1].Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out satz))
                    throw new FormatException("Zeile " + (i + 1) + " der Zusatzbeiträge ist ungültig: " + zeilen[i]);

                Zusatzbeitraege.Add(new KVZusatzbeitrag(spalten[0].Trim(), satz));
            }
            Zusatzbeitraege.Sort((x, y) => string.Compare(x.Krankenkasse, y.Krankenkasse, StringComparison.CurrentCultureIgnoreCase));
        }

        public List<KVZusatzbeitrag> Zusatzbeitraege { get; private set; }
    }
}
