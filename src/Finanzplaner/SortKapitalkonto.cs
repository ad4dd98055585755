/*
 * Comparers that order KapitalKontoRechnerZahlungsposition rows by one column each, for any sort
 * that takes an IComparer. Each comparer holds a direction flag fixed at construction and applies
 * it by negating its base result. The description comparer sorts ascending when the flag is false.
 * The comparers built on < and > return 1 when x is smaller, so they sort descending when the flag
 * is false. The same flag value therefore gives opposite directions for the two kinds.
 */
using System.Collections.Generic;
using System.Globalization;

namespace Finanzplaner
{
    /// <summary>
    /// Sortiert die Zahlungspositionen des Kapitalkontos nach der Beschreibung.
    /// </summary>
    internal sealed class SortBeschreibungKapitalkonto : IComparer<KapitalKontoRechnerZahlungsposition>
    {
        /// <summary>
        /// Direction flag. When true, the comparison result is negated.
        /// </summary>
        private bool Sort;

        public SortBeschreibungKapitalkonto(bool sort)
        {
            Sort = sort;
        }

        public int Compare(KapitalKontoRechnerZahlungsposition x, KapitalKontoRechnerZahlungsposition y)
        {
            int ergebnis;
            // Culture-aware comparison in the current culture with StringSort, in which hyphens,
            // apostrophes and other non-alphanumeric symbols sort before letters and digits. A
            // null Beschreibung orders before any text.
            CultureInfo kultur = CultureInfo.CurrentCulture;
            CompareOptions optionen = CompareOptions.StringSort;
            ergebnis = string.Compare(x.Beschreibung, y.Beschreibung, kultur, optionen);
            // With the flag false the order is ascending, A to Z. With true it is Z to A.
            if (Sort)
            {
                ergebnis *= -1;
            }
            return ergebnis;
        }
    }

    /// <summary>
    /// Sortiert die Zahlungspositionen des Kapitalkontos nach dem Betrag.
    /// </summary>
    public sealed class SortZahlungshoeheKapitalkonto : IComparer<KapitalKontoRechnerZahlungsposition>
    {
        private bool Sort;

        public SortZahlungshoeheKapitalkonto(bool sort)
        {
            Sort = sort;
        }

        public int Compare(KapitalKontoRechnerZahlungsposition x, KapitalKontoRechnerZahlungsposition y)
        {
            int ergebnis;
            // The base result is inverted. Betrag 100 against 200 gives 1, which places 100 after
            // 200, so false sorts descending. True turns the result into -1 and sorts ascending.
            if (x.Betrag < y.Betrag)
            {
                ergebnis = 1;
            }
            else if (x.Betrag > y.Betrag)
            {
                ergebnis = -1;
            }
            else
            {
                // Equal amounts return 0, so their relative order depends on the sort algorithm
                // used. List.Sort, for example, is not stable.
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
    /// Sortiert die Zahlungspositionen des Kapitalkontos nach dem Zahlungstyp.
    /// </summary>
    public sealed class SortZahlungstypKapitalkonto : IComparer<KapitalKontoRechnerZahlungsposition>
    {
        private bool Sort;

        public SortZahlungstypKapitalkonto(bool sort)
        {
            Sort = sort;
        }

        public int Compare(KapitalKontoRechnerZahlungsposition x, KapitalKontoRechnerZahlungsposition y)
        {
            int ergebnis;
            // Compared with the < and > operators of the property type, so the order follows the
            // underlying Zahlungstyp values, not any display text.
            if (x.Zahlungstyp < y.Zahlungstyp)
            {
                ergebnis = 1;
            }
            else if (x.Zahlungstyp > y.Zahlungstyp)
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
    /// Sortiert die Zahlungspositionen des Kapitalkontos nach der Zahlungsweise.
    /// </summary>
    public sealed class SortZahlungsweiseKapitalkonto : IComparer<KapitalKontoRechnerZahlungsposition>
    {
        private bool Sort;

        public SortZahlungsweiseKapitalkonto(bool sort)
        {
            Sort = sort;
        }

        public int Compare(KapitalKontoRechnerZahlungsposition x, KapitalKontoRechnerZahlungsposition y)
        {
            int ergebnis;
            // Uses the same inverted scheme as the amount comparer: the larger Zahlungsweise comes
            // first unless the flag is set.
            if (x.Zahlungsweise < y.Zahlungsweise)
            {
                ergebnis = 1;
            }
            else if (x.Zahlungsweise > y.Zahlungsweise)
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
    /// Sortiert die Zahlungspositionen des Kapitalkontos nach dem Zahlungsbeginn.
    /// </summary>
    public sealed class SortVonKapitalkonto : IComparer<KapitalKontoRechnerZahlungsposition>
    {
        private bool Sort;

        public SortVonKapitalkonto(bool sort)
        {
            Sort = sort;
        }

        public int Compare(KapitalKontoRechnerZahlungsposition x, KapitalKontoRechnerZahlungsposition y)
        {
            int ergebnis;
            // The larger Zahlungsbeginn comes first by default. A true flag puts the smallest
            // first.
            if (x.Zahlungsbeginn < y.Zahlungsbeginn)
            {
                ergebnis = 1;
            }
            else if (x.Zahlungsbeginn > y.Zahlungsbeginn)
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
    /// Sortiert die Zahlungspositionen des Kapitalkontos nach dem Zahlungsende.
    /// </summary>
    public sealed class SortBisKapitalkonto : IComparer<KapitalKontoRechnerZahlungsposition>
    {
        private bool Sort;

        public SortBisKapitalkonto(bool sort)
        {
            Sort = sort;
        }

        public int Compare(KapitalKontoRechnerZahlungsposition x, KapitalKontoRechnerZahlungsposition y)
        {
            int ergebnis;
            // The larger Zahlungsende comes first by default, and the flag reverses this.
            if (x.Zahlungsende < y.Zahlungsende)
            {
                ergebnis = 1;
            }
            else if (x.Zahlungsende > y.Zahlungsende)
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
    /// Sortiert die Zahlungspositionen des Kapitalkontos nach der Anzahl der Raten.
    /// </summary>
    public sealed class SortRatenKapitalkonto : IComparer<KapitalKontoRechnerZahlungsposition>
    {
        private bool Sort;

        public SortRatenKapitalkonto(bool sort)
        {
            Sort = sort;
        }

        public int Compare(KapitalKontoRechnerZahlungsposition x, KapitalKontoRechnerZahlungsposition y)
        {
            int ergebnis;
            // Positions with more Raten come first unless the flag is true.
            if (x.Raten < y.Raten)
            {
                ergebnis = 1;
            }
            else if (x.Raten > y.Raten)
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
    /// Sortiert die Zahlungspositionen des Kapitalkontos nach der Dynamik.
    /// </summary>
    public sealed class SortDynamikKapitalkonto : IComparer<KapitalKontoRechnerZahlungsposition>
    {
        private bool Sort;

        public SortDynamikKapitalkonto(bool sort)
        {
            Sort = sort;
        }

        public int Compare(KapitalKontoRechnerZahlungsposition x, KapitalKontoRechnerZahlungsposition y)
        {
            int ergebnis;
            // The larger Dynamik comes first by default. Equal values give 0 in both directions.
            if (x.Dynamik < y.Dynamik)
            {
                ergebnis = 1;
            }
            else if (x.Dynamik > y.Dynamik)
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
    /// Sortiert die Zahlungspositionen des Kapitalkontos nach der Summe der Zahlungen.
    /// </summary>
    public sealed class SortZahlungGesamtKapitalkonto : IComparer<KapitalKontoRechnerZahlungsposition>
    {
        private bool Sort;

        public SortZahlungGesamtKapitalkonto(bool sort)
        {
            Sort = sort;
        }

        public int Compare(KapitalKontoRechnerZahlungsposition x, KapitalKontoRechnerZahlungsposition y)
        {
            int ergebnis;
            // The largest ZahlungenGesamt comes first by default, and a true flag puts the
            // smallest first.
            if (x.ZahlungenGesamt < y.ZahlungenGesamt)
            {
                ergebnis = 1;
            }
            else if (x.ZahlungenGesamt > y.ZahlungenGesamt)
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
