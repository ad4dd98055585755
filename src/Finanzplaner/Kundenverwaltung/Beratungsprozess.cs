/*
 * Represents one advice process: a title, description, start and end date, and a list of
 * BeratungsprozessAufgabe topics whose Status values feed a completion percentage. Setters raise
 * PropertyChanged only when the new value differs from the stored one.
 */
using Finanzplaner.ViewModel;
using System.Collections.Generic;

namespace Finanzplaner.Kundenverwaltung
{
    public sealed class Beratungsprozess: ViewModelBase
    {
        #region Felder
        private string m_Titel = "";
        private string m_Beschreibung = "";

        private System.DateTime _startDatum = System.DateTime.MinValue;
        private System.DateTime _endDatum = System.DateTime.MinValue;

        private List<BeratungsprozessAufgabe> m_Themen;
        #endregion Felder

        #region Konstruktor
        public Beratungsprozess()
        {
            // Created up front so Themen.Add and Status work on an empty list of a fresh instance.
            this.m_Themen = new List<BeratungsprozessAufgabe>();
        }
        #endregion Konstruktor

        #region Methoden
        /// <summary>
        /// Returns progress as a percentage: each topic adds 100 to the target, a topic with Status
        /// 1 adds 25 to the achieved sum and one with Status 2 adds 100, any other value adds
        /// nothing. Example: statuses 2, 1, 0, 0 give 125 / 400 * 100 = 31.25.
        /// </summary>
        public double Status()
        {
            double ist = 0;
            double soll = 0;

            for (int i = 0; i < this.m_Themen.Count; i++)
            {
                soll += 100;
                if (this.m_Themen[i].Status == 1) { ist += 25; }
                else if (this.m_Themen[i].Status == 2) { ist += 100; }
            }
            double status = 0;

            // With no topics soll stays 0, and the check returns 0 instead of computing 0 / 0,
            // which would give NaN.
            if (soll != 0) { status = ist / soll * 100.0; }

            return status;
        }
        #endregion Methoden

        #region Public Properties
        [Allgemein.XMLParser(0, 1)]
        public string Titel
        {
            get { return this.m_Titel; }
            set
            {
                if(value != this.m_Titel)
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

        [Allgemein.XMLParser(0, 1)]
        public List<BeratungsprozessAufgabe> Themen
        {
            get { return this.m_Themen; }
            set
            {
                // Compares references: assigning another list with equal contents still notifies,
                // while adding to the current list raises nothing.
                if (value != this.m_Themen)
                {
                    this.m_Themen = value;
                    this.OnPropertyChanged("Themen");
                }
            }
        }
        #endregion Public Properties
    }
}
