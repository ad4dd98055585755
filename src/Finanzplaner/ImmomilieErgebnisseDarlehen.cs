/*
 * Defines two data types. The first is a loan row for a property's results, which can be zeroed
 * and summed into a total. The second is an apartment (Wohnung) inside a property, which stores
 * area, contents value and contents-insurance answer. Setting an apartment's area recomputes a
 * recommended contents value of 650 per square metre into its Ergebnisse. Each Wohnung receives a
 * GUID-based FP24ID at construction, and Immobilien.UpdateImmobilieHausrat matches that ID against
 * insured-risk entries.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// A plain data row with no change notification. Through Clear and Add, one instance can also
    /// serve as a running total of other rows.
    /// </summary>
    public sealed class ImmomilieErgebnisseDarlehen : Finanzplaner.Common.Interfaces.IListElement
    {
        #region im Interface/Basisklasse enthalten   
        /// <summary>
        /// ID von Immomilie.
        /// </summary>
        private int mID;
        public int ID
        {
            get
            {
                return mID;
            }
            set
            {
                mID = value;
            }
        }

        private string mFP24ID;
        /// <summary>
        /// Eindeutige ID zur Identifikation interner Paket-Objekte (bleibt immer gleich).
        /// </summary>
        public string FP24ID
        {
            get
            {
                return mFP24ID;
            }
            set
            {
                mFP24ID = value;
            }
        }

        private string mExternalID;
        /// <summary>
        /// ID des Darlehens.
        /// </summary>
        public string ExternalID
        {
            get
            {
                return mExternalID;
            }
            set
            {
                mExternalID = value;
            }
        }

        private double mRestschuld;
        /// <summary>
        /// Restschuld am Ende der Immomilienbewertung.
        /// </summary>
        public double Restschuld
        {
            get
            {
                return mRestschuld;
            }
            set
            {
                mRestschuld = value;
            }
        }

        private double mRate;
        /// <summary>
        /// Rate der Finanzierung.
        /// </summary>
        public double Rate
        {
            get
            {
                return mRate;
            }
            set
            {
                mRate = value;
            }
        }

        private Allgemein.Date mBis;
        /// <summary>
        /// Zeitpunkt an dem die Finanzierung endet. Wird der Wert von einem anderen Darlehen überschrieben, wenn der Wert dieses Darlehen größer ist
        /// </summary>
        public Allgemein.Date Bis
        {
            get { return mBis; }
            set { mBis = value; }
        }
        #endregion

        public ImmomilieErgebnisseDarlehen()
        {
            // Starts with the same Bis value that Clear restores, so a fresh row and a cleared row
            // behave the same in Add.
            Bis = new Allgemein.Date(1, 1, 1);
        }


       
        public void Clear()
        {
            Restschuld = 0;
            Rate = 0;
            Bis = new Allgemein.Date(1, 1, 1);
        }

        /// <summary>
        /// Sums the debt and the rate and keeps the later end date. For example, a cleared total
        /// plus a row with debt 100000 and rate 500 gives 100000 and 500. Adding a second row with
        /// 50000 and 300 then gives 150000 and 800, and if the second row ends earlier, Bis keeps
        /// the first row's date.
        /// </summary>
        public void Add(ImmomilieErgebnisseDarlehen source)
         {
            Restschuld += source.Restschuld;
            Rate += source.Rate;
            // This is a strict comparison, so an equal date keeps the current object. A later date
            // is stored as source.Bis.DeepCopy() rather than as the source's own reference.
            if (source.Bis > Bis)
                Bis = source.Bis.DeepCopy();
        }
    }

    public sealed class Wohnung : ViewModelBaseAskDelete, IDeepCopy<Wohnung>
    {
        private WohnungErgebnisse mErgebnisse;
        private string mFP24ID;
        private string mExternalID;
        private int mID;
        private double mWohnflaeche;
        private double mNeuwert_des_Hausrats;
        private bool mHausratGeschaetzt;
        /// <summary>
        /// The defaults are contents measured by area and an insurance answer of keineAngabe.
        /// UpdateImmobilieHausrat treats keineAngabe the same as Nein.
        /// </summary>
        private eHausrat mHausratDefinition = eHausrat.Wohnflaeche;
        private eJaNeinUnbekannt mAbsichgerungHausrat = eJaNeinUnbekannt.keineAngabe;

        #region Ergebnisse
        public WohnungErgebnisse Ergebnisse
        {
            get => mErgebnisse;
            set => mErgebnisse = value;
        }
        #endregion
        /// <summary>
        /// Die Kennung, unter der ältere Falldateien Verweise auf dieses Objekt speichern; beim
        /// Laden werden solche Verweise über sie auf die FP24ID umgestellt.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string StringId { get; set; }

        public Wohnung()
        {
            // Each new apartment gets its own GUID string and an empty results object. DeepCopy
            // then overwrites the ID.
            FP24ID = System.Guid.NewGuid().ToString();
            Ergebnisse = new WohnungErgebnisse();
        }

        public override string ToString()
        {
            // The area is formatted with no decimals, so 85.6 shows as "86 qm, ". This is followed
            // by the contents value formatted with toEuroString and the words "Neuwert Hausrat".
            return Wohnflaeche.ToString("0") + " qm, " + Neuwert_des_Hausrats.toEuroString() + " Neuwert Hausrat";
        }

        /// <summary>
        /// Berechnet die Empfehlung für den Neuwert des Hausrats abhänig von der Fläche.
        /// Der Standartfaktor liegt hier bei 650.
        /// </summary>
        private void CalculateEmpfehlungHausratFromArea()
        {

            // A zero area gives a zero recommendation and a text without an amount.
            if (Wohnflaeche == 0)
            {
                Ergebnisse.Empfehlung = 0d;
                Ergebnisse.EmpfehlungText = "(Empfehlung min. 650 €/qm)";
                return;
            }

            // For example, 80 square metres give 80 × 650 = 52000, and that amount is shown in the
            // text in euros without cents.
            Ergebnisse.Empfehlung = mWohnflaeche * 650d;
            Ergebnisse.EmpfehlungText = "(Empfehlung min. 650 €/qm = " + Ergebnisse.Empfehlung.toEuroStringOhneCents() + ")";
        }

        #region FP24 Properties
        /// <summary>
        /// Eindeutige ID zur Identifikation interner Paket-Objekte (bleibt immer gleich)
        /// </summary>
        [XMLParser(0, 1)]
        public string FP24ID
        {
            get
            {
                return mFP24ID;
            }
            set
            {
                mFP24ID = value;
            }
        }

        /// <summary>
        /// ExternalID: Eindeutige ID zur Identifikation von Drittprodukten der Wohnung (kann sich wieder ändern), 
        /// bietet somit einen Schnittstellenabgriff im XMLParser
        /// </summary>
        [XMLParser(0, 1)]
        public string ExternalID
        {
            get
            {
                return mExternalID;
            }
            set
            {
                mExternalID = value;
            }
        } 

       public Wohnung DeepCopy()
        {
            // Members are copied by writing fields directly, so the copy raises no notifications,
            // runs no CheckMinMax and does not recompute its recommendation. Its Ergebnisse is the
            // fresh one from the constructor, and StringId is not carried over.
            Wohnung copy = new Wohnung();
            // Replaces the constructor's new GUID, so the copy keeps the original's FP24ID and
            // still matches the same insured-risk entries.
            copy.mFP24ID = mFP24ID;
            copy.mExternalID = mExternalID;
            copy.mHausratDefinition = mHausratDefinition;
            copy.mID = mID;
            copy.mWohnflaeche = mWohnflaeche;
            copy.mNeuwert_des_Hausrats = mNeuwert_des_Hausrats;
            copy.mHausratGeschaetzt = mHausratGeschaetzt;
            copy.mAbsichgerungHausrat = mAbsichgerungHausrat;

            return copy;
        }
        #endregion
     

        /// <summary>
        /// Die ID der Wohnung.
        /// </summary>
        [XMLParser(0, 1)]
        public int ID
        {
            get { return mID; }
            set
            {
                if (value != mID)
                {
                    mID = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        [XMLParser(0, 1)]
        public double Wohnflaeche
        {
            get
            {
                return mWohnflaeche;
            }
            set
            {
                // CheckMinMax adjusts the incoming value by reference against 2000 before the
                // comparison. The stored value is whatever comes out of that adjustment.
                MinMaxHelper.CheckMinMax(ref value, 2000);
                if (value != mWohnflaeche)
                {
                    mWohnflaeche = value;
                    OnPropertyChanged("Wohnflaeche");
                }
                // Runs on every assignment, even when the value did not change, so Ergebnisse
                // matches the current area after any set.
                CalculateEmpfehlungHausratFromArea();
            }
        }

        /// <summary>
        /// Der Neuwert des Hausrats in €.
        /// </summary>
        [XMLParser(0, 1)]
        public double Neuwert_des_Hausrats
        {
            get
            {
                return mNeuwert_des_Hausrats;
            }
            set
            {
                // The contents value is adjusted against 10000000 in the same way as the area. It
                // does not feed into the area-based recommendation.
                MinMaxHelper.CheckMinMax(ref value, 10000000);
                if (value != mNeuwert_des_Hausrats)
                {
                    mNeuwert_des_Hausrats = value;
                    OnPropertyChanged("Neuwert_des_Hausrats");
                }
            }
        }

        /// <summary>
        /// Gibt an ob der Hausraat des Privaten Wohnbereich geschätzt wurde.
        /// </summary>
        [XMLParser(0, 1)]
        public bool HausratGeschaetzt
        {
            get
            {
                return mHausratGeschaetzt;
            }
            set
            {
                if (value != mHausratGeschaetzt)
                {
                    mHausratGeschaetzt = value;
                    OnPropertyChanged("HausratGeschaetzt");
                }
            }
        }

        [XMLParser(0, 1)]
        public eHausrat HausratDefinition
        {
            get => mHausratDefinition;
            set
            {
                if(value != mHausratDefinition)
                {
                    mHausratDefinition = value;
                    OnPropertyChanged("HausratDefinition");
                }
            }
        }

        /// <summary>
        /// UpdateImmobilieHausrat reads this answer. Ja switches the matching insured-risk entries
        /// on, while Nein or keineAngabe switches them off.
        /// </summary>
        [XMLParser(0, 1)]
        public eJaNeinUnbekannt AbsichgerungHausrat
        {
            get => mAbsichgerungHausrat;
            set
            {
                if(value != mAbsichgerungHausrat)
                {
                    mAbsichgerungHausrat = value;
                    OnPropertyChanged("AbsichgerungHausrat");
                }
            }
        }
    }
}
