/*
 * Holds the answers to five eJaNeinUnbekannt questions for a view and reports whether they are
 * complete and whether any answer is Ja. Each answer lives in a private field that starts at
 * keineAngabe. It is exposed through a property whose setter raises OnPropertyChanged only when
 * the value actually changes. isAusgefuellt and isDetailJa read through the properties, while
 * DeepCopy and SetzeNein write the fields directly and so raise no change notifications.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// Fragen zum Haftungsrisiko aus Tätigkeit und Ehrenamt
    /// </summary>
    public class HaftungsrisikoAusTaetigkeitUndEhrenamt : ViewModelBase
    {



        /// <summary>
        /// With keineAngabe as the start value, a new instance counts as not filled in until all
        /// five questions are answered.
        /// </summary>
        private eJaNeinUnbekannt _fragePunkt1ISBU = eJaNeinUnbekannt.keineAngabe;
        private eJaNeinUnbekannt _fragePunkt2Organ = eJaNeinUnbekannt.keineAngabe;
        private eJaNeinUnbekannt _fragePunkt3DBeamter = eJaNeinUnbekannt.keineAngabe;
        private eJaNeinUnbekannt _fragePunkt4Syndigus = eJaNeinUnbekannt.keineAngabe;
        private eJaNeinUnbekannt _fragePunkt5Ehrenamt = eJaNeinUnbekannt.keineAngabe;


    

        #region Aktionen

        public HaftungsrisikoAusTaetigkeitUndEhrenamt()
        {
        }



   

        public HaftungsrisikoAusTaetigkeitUndEhrenamt DeepCopy()
        {


             // The object initializer may set private fields because it runs inside the same
             // class, and doing so skips the setters, so the copy raises no PropertyChanged.
             // SyndikusanwaltAngestellterArzt returns _fragePunkt4Syndigus, so all five fields are
             // copied one to one, and the enum values need no deeper copy.
             HaftungsrisikoAusTaetigkeitUndEhrenamt neu = new HaftungsrisikoAusTaetigkeitUndEhrenamt()
             {
                 _fragePunkt1ISBU = this._fragePunkt1ISBU,
                 _fragePunkt2Organ = _fragePunkt2Organ,
                 _fragePunkt3DBeamter = _fragePunkt3DBeamter,
                 _fragePunkt4Syndigus = SyndikusanwaltAngestellterArzt,
                 _fragePunkt5Ehrenamt = _fragePunkt5Ehrenamt

             };


            return neu;
        }

        
        /// <summary>
        /// Sind alle Punkte erfasst?
        /// </summary>
        /// <returns></returns>
        public bool isAusgefuellt()
        {
            // Stops at the first question still at keineAngabe; any other answer counts as given.
            // Example: four answers set to Nein and Ehrenamt still at keineAngabe returns false.
            if (this.AngestellterMitBesonderenAufgaben == eJaNeinUnbekannt.keineAngabe)
                return false;
            if (this.OrganEinerJuristichenPerson == eJaNeinUnbekannt.keineAngabe)
                return false;
            if (this.OeffentlicherDienstBeamter == eJaNeinUnbekannt.keineAngabe)
                return false;
            if (this.SyndikusanwaltAngestellterArzt == eJaNeinUnbekannt.keineAngabe)
                return false;
            if (this.Ehrenamt == eJaNeinUnbekannt.keineAngabe)
                return false;

            return true;
        }



        public bool isDetailJa()
        {
            // Returns true as soon as one answer is Ja. keineAngabe counts the same as Nein here,
            // so an unanswered object returns false.
            if (this.AngestellterMitBesonderenAufgaben == eJaNeinUnbekannt.Ja)
                return true;
            if (this.OrganEinerJuristichenPerson == eJaNeinUnbekannt.Ja)
                return true;
            if (this.OeffentlicherDienstBeamter == eJaNeinUnbekannt.Ja)
                return true;
            if (this.SyndikusanwaltAngestellterArzt == eJaNeinUnbekannt.Ja)
                return true;
            if (this.Ehrenamt == eJaNeinUnbekannt.Ja)
                return true;

            return false;
        }


        public void SetzeNein()
        {
            // Writes the fields rather than the properties, so no OnPropertyChanged fires. A bound
            // view does not learn of the new answers from this call.
            this._fragePunkt1ISBU = eJaNeinUnbekannt.Nein;
            this._fragePunkt2Organ = eJaNeinUnbekannt.Nein;
            this._fragePunkt3DBeamter = eJaNeinUnbekannt.Nein;
            this._fragePunkt4Syndigus = eJaNeinUnbekannt.Nein;
            this._fragePunkt5Ehrenamt = eJaNeinUnbekannt.Nein;
        }
        #endregion





        #region Properties

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt AngestellterMitBesonderenAufgaben
        {
            get { return _fragePunkt1ISBU; }
            set
            {
                // The equality check keeps an unchanged value from raising a notification. The
                // name passed to OnPropertyChanged has to match the property name for bindings to
                // pick up the change.
                if (value != this._fragePunkt1ISBU)
                {
                    _fragePunkt1ISBU = value;
                    OnPropertyChanged("AngestellterMitBesonderenAufgaben");
                }
            }

        }

        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt OrganEinerJuristichenPerson
        {
            get { return _fragePunkt2Organ; }
            set
            {
                if (value != this._fragePunkt2Organ)
                {
                    _fragePunkt2Organ = value;
                    OnPropertyChanged("OrganEinerJuristichenPerson");
                }
            }

        }


        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt OeffentlicherDienstBeamter
        {
            get { return _fragePunkt3DBeamter; }
            set
            {
                if (value != this._fragePunkt3DBeamter)
                {
                    _fragePunkt3DBeamter = value;
                    OnPropertyChanged("OeffentlicherDienstBeamter");
                }
            }

        }


        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt SyndikusanwaltAngestellterArzt
        {
            get { return _fragePunkt4Syndigus; }
            set
            {
                if (value != this._fragePunkt4Syndigus)
                {
                    _fragePunkt4Syndigus = value;
                    OnPropertyChanged("SyndikusanwaltAngestellterArzt");
                }
            }

        }


        [XMLParser(0, 1, "")]
        public eJaNeinUnbekannt Ehrenamt
        {
            get { return _fragePunkt5Ehrenamt; }
            set
            {
                if (value != this._fragePunkt5Ehrenamt)
                {
                    _fragePunkt5Ehrenamt = value;
                    OnPropertyChanged("Ehrenamt");
                }
            }

        }

        #endregion

    }
}
