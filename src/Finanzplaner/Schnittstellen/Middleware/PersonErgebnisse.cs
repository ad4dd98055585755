/*
 * Keeps a copy of a person's age result, full name and name with role, taken from either adult or
 * child results so both can be handled as one type.
 */
using System.ComponentModel;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Data;
using System.Windows.Markup;

namespace Finanzplaner.Schnittstellen.Middleware
{    
    public class PersonErgebnisse : INotifyPropertyChanged
    {
        #region EigeneVariablen
        AlterErgebnis _alter;
        string _vollerName, _vollerNameMitRolle;
        #endregion EigeneVariablen

        #region Konstruktion
        /// <summary>
        /// Values are read once here. The two constructors differ only in their source type, and a
        /// null argument throws on the first member access.
        /// </summary>
        public PersonErgebnisse(ErwachsenerErgebnisse ergebnisse)
        {
            _alter = ergebnisse.Alter;
            _vollerName = ergebnisse.VollerName;
            _vollerNameMitRolle = ergebnisse.VollerNameMitRolle; 
        }

        public PersonErgebnisse(KindErgebnisse ergebnisse)
        {
            _alter = ergebnisse.Alter;
            _vollerName = ergebnisse.VollerName;
            _vollerNameMitRolle = ergebnisse.VollerNameMitRolle;
        }
        #endregion Konstruktion

        #region Eigenschaften
        public AlterErgebnis Alter
        {
            get { return _alter; }
            set { _alter = value; }
        }

        public string VollerName
        {
            get { return _vollerName; }
            set { _vollerName = value; }
        }

        public string VollerNameMitRolle
        {
            get { return _vollerNameMitRolle; }
            set { _vollerNameMitRolle = value; }
        }
        #endregion Eigenschaften

        #region internal Unterprogramme
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// MemberwiseClone copies each field as is, so a reference-type field in the copy points to
        /// the same object as in the original.
        /// </summary>
        public PersonErgebnisse DeepCopy()
        {
            return this.MemberwiseClone() as PersonErgebnisse;
        }
        #endregion interal Unterprogramme
    }
}
