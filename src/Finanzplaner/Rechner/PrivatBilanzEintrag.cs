/*
 * Represents one row of a private balance sheet, either a section header or a single position,
 * with a euro amount, a percentage share and a label. The header flag set at construction drives
 * every display property: IsBold, the label width, padding visibility, WidthFix and whether the
 * percentage is shown. Entries sort by Sort ascending and then by euro value descending. Clear
 * zeros them while keeping the label, and DeepCopy duplicates them with the color object replaced.
 */
using System;
using Finanzplaner.Common.Interfaces;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    public sealed class PrivatBilanzEintrag : IComparable, IListElement
    {
        private int _ID = 0;
        /// <summary>
        /// Each instance gets a fresh GUID string at construction, including through the
        /// parameterless constructor; DeepCopy keeps the source's value, so a copy carries the same
        /// identifier.
        /// </summary>
        private string _FP24ID = System.Guid.NewGuid().ToString();
        private string _ExternalID;
        private bool _Ueberschrift;
        private eZuordnung _Zuordnung;
        private bool _Expanded;
        private string _Bezeichnung;
        private double _WertInEuro;
        private double _WertInProzent;
        /// <summary>
        /// Untyped reference to the object this row was built from; nothing in this class reads it.
        /// </summary>
        private object _item;
        private fpColor _Farbe;
        private eVermoegensbilanzListenEintrag _ListenEintrag;
        private int _ListenEintragIndex;
        private string _ListenEintragFP24ID;
        private int _Sort;

        #region Construktor
        public PrivatBilanzEintrag() { }

        /// <summary>
        /// Builds a plain position row linked to a source list and object; it is never a header,
        /// and WertInProzent and Farbe stay at their defaults.
        /// </summary>
        public PrivatBilanzEintrag(double wertInEuro, string bezeichung, eVermoegensbilanzListenEintrag list, object pointer)
        {
            this.Ueberschrift = false;
            this.WertInEuro = wertInEuro;
            this.Bezeichnung = bezeichung;
            this.ListenEintrag = list;
            this.item = pointer;
        }

        /// <summary>
        /// Only header rows receive the orange color here; a position built this way keeps the
        /// default Farbe and ListenEintrag.
        /// </summary>
        public PrivatBilanzEintrag(double wertInEuro, double inProzent, string bezeichung, bool ueberschrift)
        {
            this.Ueberschrift = ueberschrift;
            this.WertInEuro = wertInEuro;
            this.Bezeichnung = bezeichung;
            this.WertInProzent = inProzent;
            if (ueberschrift)
            {
                this.Farbe = fpColors.Orange;
            }
        }
        #endregion


        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string FP24ID
        {
            get { return _FP24ID; }
            set { _FP24ID = value; }
        }

        public string ExternalID
        {
            get { return _ExternalID; }
            set { _ExternalID = value; }
        }

        public bool Ueberschrift
        {
            get { return _Ueberschrift; }
            set { _Ueberschrift = value; }
        }

        public eZuordnung Zuordnung
        {
            get { return _Zuordnung; }
            set { _Zuordnung = value; }
        }

        public bool Expanded
        {
            get { return _Expanded; }
            set { _Expanded = value; }
        }

        public string Bezeichnung
        {
            get { return _Bezeichnung; }
            set { _Bezeichnung = value; }
        }

        /// <summary>
        /// Headers return 300 and positions 280; positions are also the only rows whose padding is
        /// visible.
        /// </summary>
        public double BezeichnungWidthWPF
        {
            get {
                if (IsBold)
                    return 300;
                else
                    return 280;
            }
        }

        public eVisibility BezeichnungShowPaddingWPF
        {
            get
            {
                if (IsBold)
                    return eVisibility.Collapsed;
                else
                    return eVisibility.Visible;
            }
        }

        public double WertInEuro
        {
            get { return _WertInEuro; }
            set { _WertInEuro = value; }
        }

        public double WertInProzent
        {
            get { return _WertInProzent; }
            set { _WertInProzent = value; }
        }

        public object item
        {
            get { return _item; }
            set { _item = value; }
        }

        public fpColor Farbe
        {
            get { return _Farbe; }
            set { _Farbe = value; }
        }

        public eVermoegensbilanzListenEintrag ListenEintrag
        {
            get { return _ListenEintrag; }
            set { _ListenEintrag = value; }
        }

        public int ListenEintragIndex
        {
            get { return _ListenEintragIndex; }
            set { _ListenEintragIndex = value; }
        }

        public string ListenEintragFP24ID
        {
            get { return _ListenEintragFP24ID; }
            set { _ListenEintragFP24ID = value; }
        }

        public int Sort
        {
            get { return _Sort; }
            set { _Sort = value; }
        }

        /// <summary>
        /// Zeros only the two amounts; label, color, header flag and identifiers remain, so a
        /// cleared row that still has a label does not count as isEmpty.
        /// </summary>
        public void Clear()
        {
            this.WertInEuro = 0;
            this.WertInProzent = 0;
        }

        public bool IsBold
        {
            get { return this.Ueberschrift; }
        }

        public double WidthFix
        {
            get
            {
                if (this.Ueberschrift)
                {
                    return 20;
                }
                else
                {
                    return 5;
                }
            }
        }

        /// <summary>
        /// Percentages appear only on header rows; positions collapse that column.
        /// </summary>
        public eVisibility ZeigeProzent
        {
            get
            {
                if (this.Ueberschrift)
                {
                    return eVisibility.Visible;
                }
                else
                {
                    return eVisibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Orders ascending by Sort, and within equal Sort descending by WertInEuro so the largest
        /// amount comes first. Example: this.Sort 1 against other.Sort 2 gives -1; with equal Sort,
        /// this 500 € against other 200 € gives -1, so the 500 € row sorts first. obj must be a
        /// PrivatBilanzEintrag: another type throws InvalidCastException, and null throws
        /// NullReferenceException at ie.Sort.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            PrivatBilanzEintrag ie = (PrivatBilanzEintrag)obj;

            if (ie.Sort > this.Sort)
                return -1;
            else if (ie.Sort < this.Sort)
                return 1;
            else
            {
                if (ie.WertInEuro > this.WertInEuro)
                    return 1;
                else if (ie.WertInEuro < this.WertInEuro)
                    return -1;
            }

            return 0;
        }

        /// <summary>
        /// Gibt zurück, ob ein Eintrag gefühlt leer ist
        /// </summary>
        public bool isEmpty()
        {
            // Both conditions must hold: a row with no label but 10 € is not empty, and neither is
            // a labelled row with 0 €.
            return string.IsNullOrEmpty(this.Bezeichnung) && this.WertInEuro == 0;
        }

        public PrivatBilanzEintrag DeepCopy()
        {
            // MemberwiseClone copies every field, so the copy keeps ID and FP24ID and points to
            // the same item object; only Farbe, when set, is replaced by the result of its own
            // DeepCopy.
            var copy = this.MemberwiseClone() as PrivatBilanzEintrag;

            if (Farbe != null)
                copy.Farbe = Farbe.DeepCopy();

            return copy;
        }
    }
}
