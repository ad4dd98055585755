/*
 * Represents one dated payment with an amount and a description. It can be sorted by date and
 * copied without sharing its Date. Sorting puts earlier dates first and, on the same date, larger
 * amounts first. Add and Clear act on the amount so entries can be accumulated.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    public sealed class LVCheckErgebnissZahlung : ViewModelBase, IComparable , IDeepCopy<LVCheckErgebnissZahlung>
    {
        private int m_Nummer;

        public int Nummer
        {
            get { return m_Nummer; }
            set { m_Nummer = value; }
        }

        Date m_Datum;

        public Date Datum
        {
            get
            {
                return m_Datum;
            }
            set
            {
                m_Datum = value;
            }
        }

        int _Jahr;

        public int Jahr
        {
            get { return _Jahr; }
            set { _Jahr = value; }
        }

        double _Betrag;

        public double Betrag
        {
            get
            {
                return _Betrag;
            }
            set
            {
                _Betrag = value;
            }
        }

        string _Beschreibung;

        public string Beschreibung
        {
            get
            {
                return _Beschreibung;
            }
            set
            {
                _Beschreibung = value;
            }
        }

        double m_Zinstage;

        public double Zinstage
        {
            get { return m_Zinstage; }
            set { m_Zinstage = value; }
        }

        public bool DynamikZahlung = false;

        public LVCheckErgebnissZahlung(Date datum, double betrag, string beschreibung)
        {
            Datum = datum;
            Betrag = betrag;
            Beschreibung = beschreibung;
        }

        /// <summary>
        /// MemberwiseClone copies every field, so Datum is replaced with its own DeepCopy to keep
        /// the clone's date separate from this one. ClearEventHandlers and RemoveEventHandlers are
        /// called on the clone before and after that step.
        /// </summary>
        public LVCheckErgebnissZahlung DeepCopy()
        {
            var ne = this.MemberwiseClone() as LVCheckErgebnissZahlung;
            ne.ClearEventHandlers();
            ne.Datum = this.Datum.DeepCopy();
            ne.RemoveEventHandlers();
            return ne;
        }

        /// <summary>
        /// Datum, Nummer, Jahr, Zinstage and DynamikZahlung are left unchanged.
        /// </summary>
        public void Clear()
        {
            Betrag = 0;
            Beschreibung = "";
        }

        /// <summary>
        /// Only the amount is accumulated; the other entry's date and description are ignored.
        /// </summary>
        public void Add(LVCheckErgebnissZahlung other)
        {
            Betrag += other.Betrag;
        }

        #region IComparable Members

        /// <summary>
        /// obj must be a non-null LVCheckErgebnissZahlung: the cast throws for any other type, and
        /// null makes ho.Datum throw. Example: two entries on the same date with 500 and 200
        /// compare so that the 500 entry sorts first.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            LVCheckErgebnissZahlung ho = (LVCheckErgebnissZahlung)obj;
            if (ho.Datum < this.Datum)
                return 1;
            else if (ho.Datum > this.Datum)
                return -1;
            else
            {
                if (ho.Betrag < this.Betrag)
                    return -1;
                else if (ho.Betrag > this.Betrag)
                    return 1;
                else
                    return 0;
            }
        }

        #endregion IComparable Members
    }

}
