/*
 * Comparers that order GuenstigerpruefungZDetail rows by one column each. Three of them compare
 * text: Beschreibung directly, and Zuordnung and Schicht after converting them to display strings;
 * these sort ascending when the flag is false. The other three compare numbers with an inverted
 * base result, so the largest comes first when the flag is false. In every comparer, a true flag
 * negates the result.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Finanzplaner
{
    /// <summary>
    /// Sortiert die Details der Günstigerprüfung nach der Beschreibung.
    /// </summary>
    internal sealed class SortBeschreibungZDetail : IComparer<Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail>
    {
        /// <summary>
        /// Fixed at construction, so reversing the direction needs a new instance.
        /// </summary>
        private bool Sort;

        public SortBeschreibungZDetail(bool sort)
        {
            Sort = sort;
        }

        public int Compare(Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail x, Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail y)
        {
            int ergebnis;
            // Current-culture string sort, in which a null Beschreibung orders first.
            CultureInfo kultur = CultureInfo.CurrentCulture;
            CompareOptions optionen = CompareOptions.StringSort;
            ergebnis = string.Compare(x.Beschreibung, y.Beschreibung, kultur, optionen);
            if (Sort)
            {
                ergebnis *= -1;
            }
            return ergebnis;
        }
    }

    /// <summary>
    /// Sortiert die Details der Günstigerprüfung nach der Zuordnung.
    /// </summary>
    internal sealed class SortZuordnungZDetail : IComparer<Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail>
    {
        private bool Sort;

        public SortZuordnungZDetail(bool sort)
        {
            Sort = sort;
        }

        public int Compare(Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail x, Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail y)
        {
            int ergebnis;
            CultureInfo kultur = CultureInfo.CurrentCulture;
            CompareOptions optionen = CompareOptions.StringSort;
            // Both values go through ZuordnungsConverter first, so rows are ordered by the
            // converted text, not by the underlying Zuordnung values. Two values that convert to
            // the same text compare as equal.
            ergebnis = string.Compare(ZuordnungsConverter.Convert(x.Zuordnung), ZuordnungsConverter.Convert(y.Zuordnung), kultur, optionen);
            if (Sort)
            {
                ergebnis *= -1;
            }
            return ergebnis;
        }
    }

    /// <summary>
    /// Sortiert die Details der Günstigerprüfung nach der Schicht.
    /// </summary>
    public sealed class SortSchichtZDetail : IComparer<Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail>
    {
        private bool Sort;

        public SortSchichtZDetail(bool sort)
        {
            Sort = sort;
        }

        public int Compare(Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail x, Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail y)
        {
            int ergebnis;
            CultureInfo kultur = CultureInfo.CurrentCulture;
            CompareOptions optionen = CompareOptions.StringSort;
            // Uses the short label from SchichtConverterShort, so the order is alphabetical by
            // that label, not by the Schicht value itself.
            ergebnis = string.Compare(SchichtConverterShort.Convert(x.Schicht), SchichtConverterShort.Convert(y.Schicht), kultur, optionen);
            if (Sort)
            {
                ergebnis *= -1;
            }
            return ergebnis;
        }
    }

    /// <summary>
    /// Sortiert die Details der Günstigerprüfung nach dem steuerpflichtigen Anteil.
    /// </summary>
    public sealed class SortBesteuerungsanteilZDetail : IComparer<Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail>
    {
        private bool Sort;

        public SortBesteuerungsanteilZDetail(bool sort)
        {
            Sort = sort;
        }

        public int Compare(Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail x, Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail y)
        {
            int ergebnis;
            // Inverted scheme: an x with a smaller Steuerpflichtig than y gives 1, so the larger
            // share comes first unless the flag is true.
            if (x.Steuerpflichtig < y.Steuerpflichtig)
            {
                ergebnis = 1;
            }
            else if (x.Steuerpflichtig > y.Steuerpflichtig)
            {
                ergebnis = -1;
            }
            else
            {
                ergebnis = 0;
            }
            // Negation leaves 0 at 0, so rows with equal shares stay equal in both directions.
            if (Sort)
            {
                ergebnis *= -1;
            }
            return ergebnis;
        }
    }

    /// <summary>
    /// Sortiert die Details der Günstigerprüfung nach dem Monatswert.
    /// </summary>
    public sealed class SortMonatZDetail : IComparer<Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail>
    {
        private bool Sort;

        public SortMonatZDetail(bool sort)
        {
            Sort = sort;
        }

        public int Compare(Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail x, Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail y)
        {
            int ergebnis;
            // The largest Monatswert comes first by default.
            if (x.Monatswert < y.Monatswert)
            {
                ergebnis = 1;
            }
            else if (x.Monatswert > y.Monatswert)
            {
                ergebnis = -1;
            }
            else
            {
                ergebnis = 0;
            }
            if (Sort)
            {
                ergebnis *= -1;
            }
            return ergebnis;
        }
    }

    /// <summary>
    /// Sortiert die Details der Günstigerprüfung nach dem Jahreswert.
    /// </summary>
    public sealed class SortJahrZDetail : IComparer<Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail>
    {
        private bool Sort;

        public SortJahrZDetail(bool sort)
        {
            Sort = sort;
        }

        public int Compare(Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail x, Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail y)
        {
            int ergebnis;
            // The largest Jahreswert comes first by default, and a true flag puts the smallest
            // first.
            if (x.Jahreswert < y.Jahreswert)
            {
                ergebnis = 1;
            }
            else if (x.Jahreswert > y.Jahreswert)
            {
                ergebnis = -1;
            }
            else
            {
                ergebnis = 0;
            }
            if (Sort)
            {
                ergebnis *= -1;
            }
            return ergebnis;
        }
    }
}
