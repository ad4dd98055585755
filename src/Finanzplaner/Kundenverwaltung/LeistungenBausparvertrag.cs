/*
 * Holds the benefit data of a building-savings contract: the contract sum, its purpose, whether
 * the loan is drawn, the minimum savings balance, the initial interest-and-repayment percentage,
 * and a link to a loan by number and by string id. Most setters first adjust the incoming value
 * where needed; for example, a negative sum becomes 0 and the percentage goes through
 * MinMaxHelper. They then store it and raise PropertyChanged only if it differs from the stored
 * value. Clear and DeepCopy work on the fields directly and raise no events. IsEmpty checks
 * whether the tested fields are back at their defaults.
 */
namespace Finanzplaner.Kundenverwaltung
{
    using Finanzplaner.Allgemein;
    using Finanzplaner.ViewModel;

    /// <summary>
    /// Klasse für die Leistung des Bausparvertrags.
    /// </summary>
    public sealed class LeistungenBausparvertrag : ViewModelbaseObserveCollection, IDeepCopy<LeistungenBausparvertrag>
    {
        #region Private Attribute

        /// <summary>
        /// Höhe der Bausparsumme.
        /// </summary>
        private double mBausparsumme = 0;

        /// <summary>
        /// Verwendungszweck des Bausparvertrags.
        /// </summary>
        private eBausparerVerwendungszweck mVerwendungszweck = eBausparerVerwendungszweck.undefiniert;

        /// <summary>
        /// Darlehensabruf als Band.
        /// </summary>
        private bool mDarlehenAbrufen = false;

        /// <summary>
        /// Sparguthaben des Bausparvertrags.
        /// </summary>
        private double mMindestsparguthaben = 0;

        /// <summary>
        /// Höhe des anfänglichen Zins- und Tilgungsbeitrags in Prozent.
        /// </summary>
        private double mZinsUndTilgungsbeitrag = 0;

        /// <summary>
        /// -1 is the value for no linked loan; Clear sets it back to -1 and IsEmpty treats -1 as
        /// empty.
        /// </summary>
        private int mDarlehenID = -1;
        private string mDarlehenFP24ID = "";

        #endregion Private Attribute

        #region Konstruktor

        /// <summary>
        /// Konstruktor für Leistungen des Bausparvertrags.
        /// </summary>
        public LeistungenBausparvertrag()
        {
        }

        #endregion Konstruktor

        #region Properties

        /// <summary>
        /// Setzt bzw. gibt die Höhe der Bausparsumme zurück.
        /// </summary>
        [XMLParser()]
        public double Bausparsumme
        {
            get => this.mBausparsumme;
            set
            {
                // A negative sum is stored as 0 before the comparison. For example, setting -500
                // when the sum is already 0 changes nothing and raises no event.
                if (value < 0)
                {
                    value = 0;
                }
                if (value != this.mBausparsumme)
                {
                    this.mBausparsumme = value;
                    this.OnPropertyChanged(nameof(Bausparsumme));
                }
            }
        }

        /// <summary>
        /// Setzt bzw. gibt den Verwendungszweck des Bausparvertrags zurück.
        /// </summary>
        [XMLParser()]
        public eBausparerVerwendungszweck Verwendungszweck
        {
            get => this.mVerwendungszweck;
            set
            {
                if (value != this.mVerwendungszweck)
                {
                    this.mVerwendungszweck = value;
                    this.OnPropertyChanged(nameof(Verwendungszweck));
                }
            }
        }

        /// <summary>
        /// Setzt bzw. gibt den Darlehensabruf als Band zurück.
        /// </summary>
        [XMLParser()]
        public bool DarlehenAbrufen
        {
            get => this.mDarlehenAbrufen;
            set
            {
                if (value != this.mDarlehenAbrufen)
                {
                    this.mDarlehenAbrufen = value;
                    this.OnPropertyChanged(nameof(DarlehenAbrufen));
                }
            }
        }

        /// <summary>
        /// The numeric link to a loan, where -1 means no loan; a change is announced like the other
        /// properties.
        /// </summary>
        [XMLParser()]
        public int DarlehenID
        {
            get => this.mDarlehenID;
            set
            {
                if (value != this.mDarlehenID)
                {
                    this.mDarlehenID = value;
                    this.OnPropertyChanged(nameof(DarlehenID));
                }
            }
        }

        /// <summary>
        /// The string id of the linked loan. This class only stores it and copies it in DeepCopy.
        /// </summary>
        [XMLParser()]
        public string DarlehenFP24ID
        {
            get => this.mDarlehenFP24ID;
            set
            {
                if (value != this.mDarlehenFP24ID)
                {
                    this.mDarlehenFP24ID = value;
                    this.OnPropertyChanged(nameof(DarlehenID));
                }
            }
        }

        /// <summary>
        /// Setzt bzw. gibt das Sparguthaben des Bausparvertrags zurück.
        /// </summary>
        [XMLParser()]
        public double Mindestsparguthaben
        {
            get => this.mMindestsparguthaben;
            set
            {
                if (value != this.mMindestsparguthaben)
                {
                    this.mMindestsparguthaben = value;
                    this.OnPropertyChanged(nameof(Mindestsparguthaben));
                }
            }
        }

        /// <summary>
        /// Setzt bzw. gibt zurück die Höhe des anfänglichen Zins- und Tilgungsbeitrags .
        /// </summary>
        [XMLParser()]
        public double ZinsUndTilgungsbeitrag
        {
            get => this.mZinsUndTilgungsbeitrag;
            set
            {
                // The value is passed by reference with the limit 100, so the comparison and the
                // stored value both use the value after CheckMinMax has adjusted it.
                MinMaxHelper.CheckMinMax(ref value, 100);
                if (value != this.mZinsUndTilgungsbeitrag)
                {
                    this.mZinsUndTilgungsbeitrag = value;
                    this.OnPropertyChanged(nameof(ZinsUndTilgungsbeitrag));
                }
            }
        }

        /// <summary>
        /// Writes the fields directly, so no PropertyChanged is raised and bound views are not told
        /// about the reset. Afterwards IsEmpty returns true, because every field it tests is back
        /// at its default.
        /// </summary>
        public void Clear()
        {
            this.mBausparsumme = 0;
            this.mVerwendungszweck = eBausparerVerwendungszweck.undefiniert;
            this.mDarlehenAbrufen = false;
            this.mDarlehenID = -1;
            this.mMindestsparguthaben = 0;

            this.mZinsUndTilgungsbeitrag = 0;
        }

        /// <summary>
        /// Überprüft, ob die Leistungen leer sind.
        /// </summary>
        /// <returns>Gibt true, wenn die Leistungen leer sind.</returns>
        public override bool IsEmpty()
        {
            // Returns false at the first field that is not at its default. For example, if only
            // DarlehenID is 7, the first three checks pass and the DarlehenID check returns false.
            if (this.Bausparsumme != 0)
            {
                return false;
            }

            if (this.mVerwendungszweck != eBausparerVerwendungszweck.undefiniert)
            {
                return false;
            }

            if (this.mDarlehenAbrufen)
            {
                return false;
            }
            if (this.DarlehenID != -1)
            {
                return false;
            }

            if (this.mZinsUndTilgungsbeitrag != 0)
            {
                return false;
            }

            return true;
        }

        #endregion Properties

        #region DeepCopy

        /// <summary>
        /// DeepCopy.
        /// </summary>
        /// <returns>Objektkopie.</returns>
        public LeistungenBausparvertrag DeepCopy()
        {
            // The fields are copied directly, so the copy raises no events and no setter adjusts
            // the values again; values set through the setters have already been adjusted when
            // stored.
            LeistungenBausparvertrag retval = new LeistungenBausparvertrag();
            retval.mBausparsumme = this.mBausparsumme;
            retval.mVerwendungszweck = this.mVerwendungszweck;
            retval.mDarlehenAbrufen = this.mDarlehenAbrufen;
            retval.mDarlehenID = this.mDarlehenID;
            retval.mDarlehenFP24ID = this.mDarlehenFP24ID;
            retval.mMindestsparguthaben = this.mMindestsparguthaben;

            retval.mZinsUndTilgungsbeitrag = this.mZinsUndTilgungsbeitrag;

            return retval;
        }

        #endregion DeepCopy
    }
}
