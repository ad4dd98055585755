using System.Collections.Generic;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Tooltip lines for the income and contract lists of the result details: one line per entry,
    /// net monthly amount with the gross amount it comes from, in the form the result classes
    /// write for their own lists.
    /// </summary>
    public static class GuenstigerpruefungDetailsTTTHelper
    {
        /// <summary>
        /// The entries' lines, preceded by an empty line; empty text for an empty list. Callers
        /// append it directly after their amount.
        /// </summary>
        public static string GetToolTipText(List<GuenstigerpruefungZDetail> liste)
        {
            if (liste == null || liste.Count == 0)
            {
                return "";
            }
            string s = "\r\n";
            foreach (GuenstigerpruefungZDetail detail in liste)
            {
                s += "\r\n -" + detail.Beschreibung + " " + detail.MonatswertNetto.toEuroString() + " (aus " + detail.Monatswert.toEuroString() + " Brutto)";
            }
            return s;
        }

        /// <summary>
        /// All existing income (statutory, private contracts, other income, in that order): the
        /// net total from the entries, then one line per entry. Null when the total is zero.
        /// </summary>
        public static string GetToolTipTextEinnahmen(List<GuenstigerpruefungZDetail> gesetzlich, List<GuenstigerpruefungZDetail> privat, List<GuenstigerpruefungZDetail> weitere)
        {
            var einnahmen = new List<GuenstigerpruefungZDetail>();
            foreach (var liste in new[] { gesetzlich, privat, weitere })
            {
                if (liste != null)
                {
                    einnahmen.AddRange(liste);
                }
            }
            double summeNetto = 0;
            foreach (GuenstigerpruefungZDetail detail in einnahmen)
            {
                summeNetto += detail.MonatswertNetto;
            }
            if (summeNetto == 0)
            {
                return null;
            }
            return "Vorhandene Einnahmen: " + summeNetto.toEuroString() + GetToolTipText(einnahmen);
        }
    }
}
