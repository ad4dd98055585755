/*
 * Holds the user's inputs for LVRechner2017 and notifies bound views when a value changes. The
 * properties marked with XMLParser carry the persisted values. Each of their setters stores the
 * value and raises its change event only when the new value differs. Beitrag also raises
 * ZeigeDynamik, because that property is derived from it.
 */
using System;
using Finanzplaner.ViewModel;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner
{
    public sealed class LVRechner2017Eingaben : ViewModelBase
    {
        #region Storage

        private String notizen = String.Empty;
        private double rendite = 4;
        private double einmalanlage;
        private double dynamik;
        private double beitrag = 100;
        private Alter laufzeit;
        private eZuordnung auswertungFuer;

        #endregion

        #region Constructor

        /// <summary>
        /// Every new input object starts with a fresh Alter(12) as its term.
        /// </summary>
        public LVRechner2017Eingaben()
        {
            Laufzeit = new Alter(12);
        }

        #endregion

        #region Copy

        /// <summary>
        /// MemberwiseClone makes a shallow copy of all fields, including any delegate fields held
        /// by the base class. The two calls therefore run on the clone before it is returned,
        /// detaching it from the original's listeners; the original keeps its handlers.
        /// </summary>
        public LVRechner2017Eingaben DeepCopy()
        {
            LVRechner2017Eingaben tmp = (LVRechner2017Eingaben)this.MemberwiseClone();
            tmp.ClearEventHandlers();
            tmp.RemoveEventHandlers();
            return tmp;
        }

        #endregion

        #region public Properties

        /// <summary>
        /// Unlike the properties below, this one has no XMLParser mark and raises no change event.
        /// </summary>
        public eZuordnung AuswertungFuer
        {
            get { return auswertungFuer; }
            set { auswertungFuer = value; }
        }

        #endregion

        #region persisted Properties

        [XMLParser()]
        public String Notizen
        {
            get { return notizen; }
            // The comparison is exact, so any different string, even one differing only in case,
            // counts as a change.
            set { if (value != notizen) { notizen = value; OnPropertyChanged("Notizen"); } }
        }
        [XMLParser()]
        public double Rendite
        {
            get { return rendite; }
            set { if (value != rendite) { rendite = value; OnPropertyChanged("Rendite"); } }
        }

        [XMLParser()]
        public double Einmalanlage
        {
            get { return einmalanlage; }
            set { if (value != einmalanlage) { einmalanlage = value; OnPropertyChanged("Einmalanlage"); } }
        }

        [XMLParser()]
        public double Dynamik
        {
            get { return dynamik; }
            set { if (value != dynamik) { dynamik = value; OnPropertyChanged("Dynamik"); } }
        }

        [XMLParser()]
        public double Beitrag
        {
            get { return beitrag; }
            set
            {
                if (value != beitrag)
                {
                    beitrag = value;
                    OnPropertyChanged("Beitrag");
                    OnPropertyChanged("ZeigeDynamik");
                }
            }
        }

        [XMLParser()]
        public Alter Laufzeit
        {
            get { return laufzeit; }
            set { if (value != laufzeit) { laufzeit = value; OnPropertyChanged("Laufzeit"); } }
        }

        #endregion


        #region UI Properties

        /// <summary>
        /// Collapsed only when Beitrag is exactly 0. A negative Beitrag still shows the Dynamik
        /// field.
        /// </summary>
        public eVisibility ZeigeDynamik
        {
            get
            {
                if (Beitrag == 0) return eVisibility.Collapsed;
                return eVisibility.Visible;
            }
        }

        #endregion
    }
}
