/*
 * Models one topic of an advice process: an ID, a numeric Status, title, description and notes,
 * start and end dates, an eBeratung value with a remark, and an eBeratungsManagerKategorie. Each
 * setter writes its field and raises PropertyChanged only when the value differs, and DeepCopy
 * duplicates every field without going through the setters. Beratungsprozess.Status reads Status,
 * counting 1 as a quarter done and 2 as fully done.
 */
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    public sealed class BeratungsprozessAufgabe : ViewModelBase
    {
        #region Felder
        /// <summary>
        /// New tasks start with ID 1 unless the creator sets one; the templates in
        /// Beratungsprozesse assign IDs counting up from 1.
        /// </summary>
        private int m_ID = 1;
        /// <summary>
        /// Defaults to 0, which adds nothing in Beratungsprozess.Status.
        /// </summary>
        private int m_Status;
        private string m_Titel = "";
        private string m_Beschreibung = "";
        private string m_Notizen = "";

        /// <summary>
        /// DateTime.MinValue is the starting value for both dates; nothing here checks that the end
        /// date follows the start date.
        /// </summary>
        private System.DateTime _startDatum = System.DateTime.MinValue;
        private System.DateTime _endDatum = System.DateTime.MinValue;

        private eBeratung _Kundenwunsch;
        private string _KundenwunschAnmerkung = "";

        private eBeratungsManagerKategorie _Kategorie;
        #endregion Felder

        #region Konstruktor
        public BeratungsprozessAufgabe()
        {

        }
        #endregion Konstruktor

        #region Methoden
        /// <summary>
        /// Assigns every backing field directly, so the copy starts equal to the source without
        /// raising PropertyChanged; later writes through either object's setters replace only that
        /// object's field.
        /// </summary>
        public BeratungsprozessAufgabe DeepCopy()
        {
            BeratungsprozessAufgabe a = new BeratungsprozessAufgabe();
            a.m_ID = this.m_ID;
            a.m_Status = this.m_Status;
            a.m_Titel = this.m_Titel;
            a.m_Beschreibung = this.m_Beschreibung;
            a._startDatum = this._startDatum;
            a._endDatum = this._endDatum;
            a._Kundenwunsch = this._Kundenwunsch;
            a._KundenwunschAnmerkung = this._KundenwunschAnmerkung;
            a._Kategorie = this._Kategorie;
            a.m_Notizen = this.m_Notizen;
            return a;
        }
        #endregion Methoden

        #region Public Properties
        /// <summary>
        /// Nothing here enforces that IDs are unique within a process.
        /// </summary>
        [Allgemein.XMLParser(0, 1)]
        public int ID
        {
            get { return this.m_ID; }
            set
            {
                if(value != this.m_ID)
                {
                    this.m_ID = value;
                    this.OnPropertyChanged("ID");
                }
            }
        }

        [Allgemein.XMLParser(0, 1)]
        public int Status
        {
            get { return this.m_Status; }
            // Any int is accepted; only 1 and 2 count towards Beratungsprozess.Status, every other
            // number adds nothing there.
            set
            {
                if (value != this.m_Status)
                {
                    this.m_Status = value;
                    this.OnPropertyChanged("Status");
                }
            }
        }

        [Allgemein.XMLParser(0, 1)]
        public string Titel
        {
            get { return this.m_Titel; }
            set
            {
                if (value != this.m_Titel)
                {
                    this.m_Titel = value;
                    this.OnPropertyChanged("Titel");
                }
            }
        }

        [Allgemein.XMLParser(0, 1)]
        public string Beschreibung
        {
            get { return this.m_Beschreibung; }
            set
            {
                if (value != this.m_Beschreibung)
                {
                    this.m_Beschreibung = value;
                    this.OnPropertyChanged("Beschreibung");
                }
            }
        }

        [Allgemein.XMLParser(0, 1)]
        public string Notizen
        {
            get { return this.m_Notizen; }
            set
            {
                if (value != this.m_Notizen)
                {
                    this.m_Notizen = value;
                    this.OnPropertyChanged("Notizen");
                }
            }
        }

        [Allgemein.XMLParser(0, 1)]
        public System.DateTime StartDatum
        {
            get { return this._startDatum; }
            set
            {
                if (value != this._startDatum)
                {
                    this._startDatum = value;
                    this.OnPropertyChanged("StartDatum");
                }
            }
        }

        [Allgemein.XMLParser(0, 1)]
        public System.DateTime EndDatum
        {
            get { return this._endDatum; }
            set
            {
                if (value != this._endDatum)
                {
                    this._endDatum = value;
                    this.OnPropertyChanged("EndDatum");
                }
            }
        }

        /// <summary>
        /// Left at its default by the templates in Beratungsprozesse, which set only ID, Titel,
        /// Beschreibung and Kategorie.
        /// </summary>
        [Allgemein.XMLParser(0, 1)]
        public eBeratung Kundenwunsch
        {
            get { return this._Kundenwunsch; }
            set
            {
                if (value != this._Kundenwunsch)
                {
                    this._Kundenwunsch = value;
                    this.OnPropertyChanged("Kundenwunsch");
                }
            }
        }

        /// <summary>
        /// Starts as an empty string and is copied by DeepCopy like the other texts.
        /// </summary>
        [Allgemein.XMLParser(0, 1)]
        public string KundenwunschAnmerkung
        {
            get { return this._KundenwunschAnmerkung; }
            set
            {
                if (value != this._KundenwunschAnmerkung)
                {
                    this._KundenwunschAnmerkung = value;
                    this.OnPropertyChanged("KundenwunschAnmerkung");
                }
            }
        }

        /// <summary>
        /// The templates in Beratungsprozesse use it to split topics into Risikoabsicherung and
        /// Vermoegensaufbau groups.
        /// </summary>
        [Allgemein.XMLParser(0, 1)]
        public eBeratungsManagerKategorie Kategorie
        {
            get { return this._Kategorie; }
            set
            {
                if (value != this._Kategorie)
                {
                    this._Kategorie = value;
                    this.OnPropertyChanged("Kategorie");
                }
            }
        }
        #endregion Public Properties
    }
}
