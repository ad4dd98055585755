/*
 * Models one topic with a priority, sort keys, texts, a customer wish and two owned lists, one of
 * tasks and one of calculator entries, all marked for XML serialization and bindable through
 * change notifications from ViewModelBase. The constructor creates both lists, and the visibility
 * properties and Add methods then count and append to them without null checks. Topics order by
 * Prio and then SortID through IComparable, and Farbe maps Prio to a display color. AddAufgabe
 * takes the whole BeratungsmanagerEingaben so that a new task ID is unique across every topic, and
 * DeepCopy clones both lists element by element.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;
using System;


namespace Finanzplaner.Rechner
{
    public sealed class BeratungsmanagerThema : ViewModelBase, IComparable, IDeepCopy<BeratungsmanagerThema>
    {
        /// <summary>
        /// Secondary sort key after Prio in CompareTo; it is set without a change notification.
        /// </summary>
        private int _SortID = 0;
        [XMLParser(0, 1)]
        public int SortID
        {
            get
            {
                return _SortID;
            }
            set
            {
                _SortID = value;
            }
        }
        /// <summary>
        /// Writes the backing fields directly, so the new copy raises no PropertyChanged while it
        /// is filled. Both lists are then rebuilt with a DeepCopy of each element, so later edits
        /// to the clone's tasks or calculators never reach the original.
        /// </summary>
        public BeratungsmanagerThema DeepCopy()
        {
            BeratungsmanagerThema t = new BeratungsmanagerThema();
            t.ID = ID;
            t.SortID = SortID;
            t.Beschreibung = Beschreibung;
            t._Titel = _Titel;
            t._Beratungsanlass = _Beratungsanlass;
            t._sort = _sort;
            t._Prio = _Prio;
            t.Notizen = Notizen;
            t._Kategorie = _Kategorie;
            t._Kundenwunsch = _Kundenwunsch;
            t._KundenwunschAnmerkung = _KundenwunschAnmerkung;
            //Aufgaben kopieren..
            t.ThemaAufgaben = new FpList<BeratungsmanagerAufgabe>();
            for (int i = 0; i < ThemaAufgaben.Count; i++)
            {
                t.ThemaAufgaben.Add(ThemaAufgaben[i].DeepCopy());
            }
            //Rechner kopieren
            t.ThemaRechner = new FpList<BeratungsManagerRechner>();
            for (int i = 0; i < ThemaRechner.Count; i++)
            {
                t.ThemaRechner.Add(ThemaRechner[i].DeepCopy());
            }
            return t;
        }
        private eBeratung _Kundenwunsch;
        [XMLParser(0,1)]
        public eBeratung Kundenwunsch
        {
            get { return _Kundenwunsch; }
            set 
            {
                if (value != _Kundenwunsch)
                {
                    _Kundenwunsch = value;
                    OnPropertyChanged("Kundenwunsch");
                }
            }
        }
        private string _KundenwunschAnmerkung = string.Empty;
        [XMLParser(0,1)]
        public string KundenwunschAnmerkung
        {
            get { return _KundenwunschAnmerkung; }
            set
            {
                if (value != _KundenwunschAnmerkung)
                {
                    _KundenwunschAnmerkung = value;
                    OnPropertyChanged("KundenwunschAnmerkung");
                }
            }
        }
        private eBeratungsManagerKategorie _Kategorie;
        [XMLParser(0,1)]
        public eBeratungsManagerKategorie Kategorie
        {
            get
            {
                return _Kategorie;
            }
            set
            {
                if (value != _Kategorie)
                {
                    _Kategorie = value;
                    OnPropertyChanged("Kategorie");
                }
            }
        }
        private int _ID = 0;
        [XMLParser]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Beratungsanlass = string.Empty;
        [XMLParser]
        public string Beratungsanlass
        {
            get 
            {
                return _Beratungsanlass;
            }
            set
            {
                if (value != _Beratungsanlass)
                {
                    _Beratungsanlass = value;
                    OnPropertyChanged("Beratungsanlass");
                }
            }
        }
        private string _Titel = string.Empty;
        [XMLParser]
        public string Titel
        {
            get { return _Titel; }
            set
            {
                if (value != _Titel)
                {
                    _Titel = value;
                    OnPropertyChanged("Titel");
                }
            }
        }
        private string _Beschreibung = string.Empty;
        [XMLParser]
        public string Beschreibung
        {
            get { return _Beschreibung; }
            set
            {
                if (value != _Beschreibung)
                {
                    _Beschreibung = value;
                    OnPropertyChanged("Beschreibung");
                }
            }
        }
        /// <summary>
        /// Defaults to 1 and drives both Farbe and the first key of CompareTo; the setter announces
        /// only "Prio".
        /// </summary>
        private int _Prio = 1;
        [XMLParser]
        public int Prio
        {
            get { return _Prio; }
            set
            {
                if (value != _Prio)
                {
                    _Prio = value;
                    OnPropertyChanged("Prio");
                }
            }
        }
        /// <summary>
        /// Prio values 1 to 4 each map to a fixed color; any other value, such as 0, a negative
        /// number or 5 and above, falls through to the last color.
        /// </summary>
        public fpColor Farbe
        {
            get
            {
                if (Prio == 1)
                {
                    return new fpColor(137, 211, 95);
                }
                if (Prio == 2)
                {
                    return new fpColor(94, 182, 149);
                }
                if (Prio == 3)
                {
                    return new fpColor(92, 157, 35);
                }
                if (Prio == 4)
                {
                    return new fpColor(245, 196, 92);
                }
                return new fpColor(245, 92, 92);
            }
        }
        /// <summary>
        /// Owned task list; DeepCopy clones each element rather than sharing it.
        /// </summary>
        [XMLParser]
        public FpList<BeratungsmanagerAufgabe> ThemaAufgaben { get; set; }
        /// <summary>
        /// Orders ascending by Prio, then by SortID: Prio 1 comes before Prio 2, and between two
        /// topics with Prio 2, SortID 3 comes before SortID 7. It returns 0 only when both keys
        /// match. An argument of another type throws InvalidCastException at the cast, and a null
        /// argument throws NullReferenceException at the first Prio read.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            BeratungsmanagerThema anderes = (BeratungsmanagerThema)obj;
            if (anderes.Prio < Prio)
            {
                return 1;
            }
            if (anderes.Prio > Prio)
            {
                return -1;
            }
            if (anderes.SortID < SortID)
            {
                return 1;
            }
            if (anderes.SortID > SortID)
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Separate from SortID and not used by CompareTo.
        /// </summary>
        private int _sort = 1;
        [XMLParser]
        public int Sort
        {
            get { return _sort; }
            set
            {
                if (value != _sort)
                {
                    _sort = value;
                    OnPropertyChanged("Sort");
                }
            }
        }
        private string _notizen = string.Empty;
        [XMLParser]
        public string Notizen
        {
            get { return _notizen; }
            set
            {
                if (value != _notizen)
                {
                    _notizen = value;
                    OnPropertyChanged("Notizen");
                }
            }
        }
        public BeratungsmanagerThema()
        {
            ThemaAufgaben = new FpList<BeratungsmanagerAufgabe>();
            ThemaRechner = new FpList<BeratungsManagerRechner>();
        }
        public eVisibility ZeigeRechner
        {
            get
            {
                if (ThemaRechner.Count == 0)
                {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;
            }
        }
        /// <summary>
        /// Scans every task of every topic in eingaben, not just this topic's tasks, for the
        /// highest ID and uses one more. With no tasks anywhere, MaxID stays -1 and the first ID is
        /// 0; with existing IDs 0, 4 and 2, the new ID is 5. IDs in gaps below the maximum are
        /// never reused. The result is unique only if this topic's own tasks are also in
        /// eingaben.Themen.
        /// </summary>
        public void AddAufgabe(string Beschreibung, BeratungsmanagerEingaben eingaben)
        {
            int MaxID = -1;
            for (int i = 0; i < eingaben.Themen.Count; i++)
            {
                for (int ii = 0; ii < eingaben.Themen[i].ThemaAufgaben.Count; ii++)
                {
                    if (eingaben.Themen[i].ThemaAufgaben[ii].ID > MaxID)
                    {
                        MaxID = eingaben.Themen[i].ThemaAufgaben[ii].ID;
                    }
                }
            }
            MaxID++;
            // Inside the initializer the left Beschreibung is the new task's property and the
            // right one is the method parameter, which hides this topic's own Beschreibung.
            ThemaAufgaben.Add(new BeratungsmanagerAufgabe()
            {
                ID = MaxID,
                Beschreibung = Beschreibung
            });
        }
        /// <summary>
        /// Entries added here are always marked as the user's own calculator and get an empty link;
        /// the given text goes into Rechner.
        /// </summary>
        public void AddRechner(string rechner)
        {
            ThemaRechner.Add(new BeratungsManagerRechner()
            {
                EigenerRechner = true,
                Rechner = rechner,
                Link = string.Empty
            });
        }
        [XMLParser]
        public FpList<BeratungsManagerRechner> ThemaRechner { get; set; }
        public eVisibility ZeigeAufgaben
        {
            get
            {
                if (ThemaAufgaben.Count == 0)
                {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;
            }
        }
    }
}
