/*
 * Describes one relationship between the persons identified by ID1 and ID2, with its kind in
 * Beziehungverhaeltnis, plus Gueterstand, BerlinerTestament, an Aktiv flag and the display names
 * Name1 and Name2. Each property marked XMLParser, and Ergebnis as well, raises PropertyChanged
 * only when the new value differs. The Ergebnis object carries per-relationship results, and its
 * Erbfolgerelevant flag is the only key CompareTo sorts by.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Ressourcen;
using Finanzplaner.ViewModel;
using System;

namespace Finanzplaner.Rechner
{
    public class StammbaumPersonBeziehung : ViewModelBase, IComparable
    {
        bool _BerlinerTestament = false;
        eGueterstand _Gueterstand = eGueterstand.Zugewinngemeinschaft;
        bool _Aktiv = true;
        int _ID1 = 0;
        int _ID2 = 0;
        string _Name1 = "";
        string _Name2 = "";

        StammbaumPersonBeziehungErgebnis _Ergebnis;
        eStammbaumHelper _Beziehungverhaeltnis;

        public StammbaumPersonBeziehung()
        {
            this._Ergebnis = new StammbaumPersonBeziehungErgebnis();
        }

        /// <summary>
        /// ID1, ID2 and Beziehungverhaeltnis go through their setters, so non-default values raise
        /// notifications during construction. Creating Ergebnis afterwards works because none of
        /// those setters reads it.
        /// </summary>
        public StammbaumPersonBeziehung(int id1, int id2, eStammbaumHelper beziehungverhaeltnis)
        {
            ID1 = id1;
            ID2 = id2;
            Beziehungverhaeltnis = beziehungverhaeltnis;
            this._Ergebnis = new StammbaumPersonBeziehungErgebnis();
        }

        /// <summary>
        /// A non-relevant instance compares as less than a relevant one, so an ascending sort of
        /// [relevant, not relevant] yields [not relevant, relevant]. Equal flags return 0, and an
        /// unstable sort such as List.Sort may reorder such entries. obj is cast directly, so
        /// another type throws InvalidCastException and null throws NullReferenceException at
        /// other.Ergebnis.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            var other = (StammbaumPersonBeziehung)obj;

            if (other.Ergebnis.Erbfolgerelevant == true)
            {
                if (this.Ergebnis.Erbfolgerelevant == false)
                    return -1;
            }
            // Also reached when other is relevant and this one is relevant too; both checks then
            // fail and the result is 0.
            if (other.Ergebnis.Erbfolgerelevant == false)
            {
                if (this.Ergebnis.Erbfolgerelevant == true)
                    return 1;
            }

            return 0;
        }

        [XMLParser()]
        public eGueterstand Gueterstand
        {
            get { return _Gueterstand; }
            set
            {
                if (value != _Gueterstand)
                {
                    _Gueterstand = value;
                    OnPropertyChanged(nameof(Gueterstand));
                }
            }
        }

        [XMLParser()]
        public bool BerlinerTestament
        {
            get { return _BerlinerTestament; }
            set
            {
                if (value != _BerlinerTestament)
                {
                    _BerlinerTestament = value;
                    OnPropertyChanged(nameof(BerlinerTestament));
                }
            }
        }

        /// <summary>
        /// Derived only from Beziehungverhaeltnis and true just for eStammbaumHelper.Ehepartner.
        /// </summary>
        public bool GueterstandEnabled
        {
            get { return Beziehungverhaeltnis == eStammbaumHelper.Ehepartner; }
        }

        [XMLParser()]
        public bool Aktiv
        {
            get { return _Aktiv; }
            set
            {
                if (value != _Aktiv)
                {
                    _Aktiv = value;
                    OnPropertyChanged(nameof(Aktiv));
                }
            }
        }

        [XMLParser()]
        public int ID1
        {
            get => _ID1;
            set
            {
                if (value != _ID1)
                {
                    _ID1 = value;
                    OnPropertyChanged(nameof(ID1));
                }
            }
        }

        [XMLParser()]
        public int ID2
        {
            get => _ID2;
            set
            {
                if (value != _ID2)
                {
                    _ID2 = value;
                    OnPropertyChanged(nameof(ID2));
                }
            }
        }

        [XMLParser()]
        public string Name1
        {
            get => _Name1;
            set
            {
                if (value != _Name1)
                {
                    _Name1 = value;
                    OnPropertyChanged(nameof(Name1));
                }
            }
        }

        [XMLParser()]
        public string Name2
        {
            get => _Name2;
            set
            {
                if (value != _Name2)
                {
                    _Name2 = value;
                    OnPropertyChanged(nameof(Name2));
                }
            }
        }

        public StammbaumPersonBeziehungErgebnis Ergebnis
        {
            get { return _Ergebnis; }
            set
            {
                if (value != _Ergebnis)
                {
                    _Ergebnis = value;
                    OnPropertyChanged(nameof(Ergebnis));
                }
            }
        }

        [XMLParser()]
        public eStammbaumHelper Beziehungverhaeltnis
        {
            get { return _Beziehungverhaeltnis; }
            set
            {
                if (value != _Beziehungverhaeltnis)
                {
                    _Beziehungverhaeltnis = value;
                    OnPropertyChanged(nameof(Beziehungverhaeltnis));
                    // GueterstandEnabled has no setter of its own, so bindings to it are refreshed
                    // here whenever the relationship kind changes.
                    OnPropertyChanged(nameof(GueterstandEnabled));
                }
            }
        }
    }
}
