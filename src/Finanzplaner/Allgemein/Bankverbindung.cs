/*
 * Stores one bank account for data binding: holder, institute, BLZ, account number, BIC and IBAN.
 * Each setter first passes the new value through StringHelper.CheckStringLenght with a per-field
 * maximum. It then stores the value if it differs and raises a change event. BLZ and account
 * number changes fill in IBAN, BIC and institute from lookups while those are still blank, and
 * every IBAN change updates the validity flag in Ergebnisse. While Anonymous is set, getters
 * return StringHelper.GetAnonymousString of the stored text and setters discard writes, whereas
 * Anonymisieren overwrites the stored values themselves.
 */
namespace Finanzplaner.Allgemein
{
    using Finanzplaner.ViewModel;
    using System;

    public class Bankverbindung : ViewModelBase
    {
        public Bankverbindung()
        {
            // The IBAN setter writes its validity result into this object, so it is created here
            // before any value can be assigned.
            this.Ergebnisse = new BankverbindungErgebnisse();
        }

        private BankverbindungErgebnisse ergebnisse;
        /// <summary>
        /// Replacing the results object through this property raises no change event.
        /// </summary>
        public BankverbindungErgebnisse Ergebnisse
        {
            get { return this.ergebnisse; }
            set { this.ergebnisse = value; }
        }

        /// <summary>
        /// Replaces the six stored strings with their anonymised form directly in the backing
        /// fields. The change is therefore permanent, skips the length check and IBAN validation,
        /// and raises no change events. Compare the Anonymous flag, which only masks values when
        /// they are read.
        /// </summary>
        public void Anonymisieren()
        {
            this.institut = StringHelper.GetAnonymousString(this.institut);
            this.iban = StringHelper.GetAnonymousString(this.iban);
            this.bic = StringHelper.GetAnonymousString(this.bic);
            this.blz = StringHelper.GetAnonymousString(this.blz);
            this.kontonummer = StringHelper.GetAnonymousString(this.kontonummer);
            this.inhaber = StringHelper.GetAnonymousString(this.inhaber);
        }

        /// <summary>
        /// Passed as the third argument to every CheckStringLenght call, so it can alter how that
        /// helper treats the incoming text. Changing it raises no event.
        /// </summary>
        private bool pseudonymisiert;
        [XMLParser()]
        public bool Pseudonymisiert
        {
            get { return this.pseudonymisiert; }
            set
            {
                if (value != this.pseudonymisiert)
                {
                    this.pseudonymisiert = value;
                }
            }
        }

        /// <summary>
        /// When true, every string getter returns an anonymised form and every string setter
        /// returns before touching its field, so the real data stays intact underneath. Flipping
        /// the flag raises no change event.
        /// </summary>
        private bool anonymous;
        public bool Anonymous
        {
            get
            {
                return this.anonymous;
            }
            set
            {
                if (this.anonymous != value)
                {
                    this.anonymous = value;
                }
            }
        }

        private bool ibanGenerieren = false;
        [XMLParser()]
        public bool IBAN_generieren
        {
            get { return this.ibanGenerieren; }
            set
            {
                if (value != this.ibanGenerieren)
                {
                    this.ibanGenerieren = value;
                    OnPropertyChanged("IBAN_generieren");
                }
            }
        }

        private string iban = string.Empty;
        [XMLParser()]
        public string IBAN
        {
            get
            {
                if (anonymous)
                { return StringHelper.GetAnonymousString(this.iban); }
                else
                { return this.iban; }
            }
            set
            {
                // Writes are dropped while anonymous. The value is passed by ref, so
                // CheckStringLenght with limit 34, the maximum IBAN length, may modify it before
                // the comparison and storage.
                if (anonymous) return;
                StringHelper.CheckStringLenght(ref value, 34, pseudonymisiert);
                if (value != this.iban)
                {
                    this.iban = value;
                    // An empty IBAN counts as valid, so clearing the field also clears the invalid
                    // flag. Any other text is checked with IBAN.ValidateIBAN and the flag is set
                    // to the negated result.
                    if (!String.IsNullOrEmpty(this.iban))
                    {
                        this.Ergebnisse.IBANUngueltig = !Finanzplaner.Allgemein.IBAN.ValidateIBAN(this.iban);
                    }
                    else
                    {
                        this.Ergebnisse.IBANUngueltig = false;
                    }
                    OnPropertyChanged("IBAN");
                }
            }
        }

        private string bic = string.Empty;
        [XMLParser()]
        public string BIC
        {
            get
            {
                if (anonymous)
                { return StringHelper.GetAnonymousString(this.bic); }
                else
                { return this.bic; }
            }
            set
            {
                if (anonymous) return;
                StringHelper.CheckStringLenght(ref value, 30, pseudonymisiert);
                if (value != this.bic)
                {
                    this.bic = value;
                    OnPropertyChanged("BIC");
                }
            }
        }

        private string kontonummer = string.Empty;
        [XMLParser()]
        public string Kontonummer
        {
            get
            {
                if (anonymous)
                { return StringHelper.GetAnonymousString(this.kontonummer); }
                else
                { return this.kontonummer; }
            }
            set
            {
                if (anonymous) return;
                StringHelper.CheckStringLenght(ref value, 30, pseudonymisiert);
                if (value != this.kontonummer)
                {
                    this.kontonummer = value;
                    // The account number is stored first because IBANErrechnen reads the backing
                    // fields. If the BLZ is already set and the IBAN is still blank, an IBAN is
                    // computed and assigned through the IBAN property, whose change event fires
                    // before the one for Kontonummer.
                    this.IBANErrechnen();
                    OnPropertyChanged("Kontonummer");
                }
            }
        }

        private string blz = string.Empty;
        [XMLParser()]
        public string BLZ
        {
            get
            {
                if (anonymous)
                { return StringHelper.GetAnonymousString(this.blz); }
                else
                { return this.blz; }
            }
            set
            {
                if (anonymous) return;
                StringHelper.CheckStringLenght(ref value, 12, pseudonymisiert);
                if (value != this.blz)
                {
                    this.blz = value;
                    // The three lookups run after the new BLZ is stored, and each fills its target
                    // only while that target is blank. A BLZ change therefore never overwrites an
                    // IBAN, BIC or institute already present. Their change events fire before the
                    // BLZ event.
                    IBANErrechnen();
                    BICErmitteln();
                    InstitutErmitteln();
                    OnPropertyChanged("BLZ");
                }
            }
        }

        /// <summary>
        /// Computes the IBAN only when account number and BLZ are both non-blank and the IBAN is
        /// blank. Example: setting the BLZ while the account number is empty does nothing; setting
        /// the account number afterwards produces the IBAN; changing either one later leaves that
        /// IBAN unchanged.
        /// </summary>
        private void IBANErrechnen()
        {
            if (this.kontonummer == null || this.bic == null) return;
            if (this.kontonummer.Trim() != "" && this.blz.Trim() != "")
            {
                if (this.iban.Trim() == "")
                {
                    this.IBAN = Finanzplaner.Allgemein.IBAN.IBANFromKTO(this.blz, this.kontonummer);
                }
            }
        }

        /// <summary>
        /// Fills the BIC from BLZListe only while it is blank. Assigning through the BIC property
        /// applies the length check and raises BIC's change event.
        /// </summary>
        private void BICErmitteln()
        {
            if (this.bic == null) return;
            if (this.blz.Trim() != "")
            {
                if (this.bic.Trim() == "")
                {
                    this.BIC = BLZListe.GetBICFromBLZ(this.blz);
                }
            }
        }

        /// <summary>
        /// Same rule for the institute name, taken from BLZListe and assigned through the Institut
        /// property.
        /// </summary>
        private void InstitutErmitteln()
        {
            if (this.blz == null || this.institut == null) return;
            if (this.blz.Trim() != "")
            {
                if (this.institut.Trim() == "")
                {
                    this.Institut = BLZListe.GetInstitutFromBLZ(this.blz);
                }
            }
        }

        private string institut = string.Empty;
        [XMLParser()]
        public string Institut
        {
            get
            {
                if (anonymous)
                { return StringHelper.GetAnonymousString(this.institut); }
                else
                { return this.institut; }
            }
            set
            {
                if (anonymous) return;
                StringHelper.CheckStringLenght(ref value, 100, pseudonymisiert);
                if (value != this.institut)
                {
                    this.institut = value;
                    OnPropertyChanged("Institut");
                }
            }
        }

        private string inhaber = string.Empty;
        [XMLParser()]
        public string Inhaber
        {
            get
            {
                if (anonymous)
                { return StringHelper.GetAnonymousString(this.inhaber); }
                else
                { return this.inhaber; }
            }
            set
            {
                if (anonymous) return;
                StringHelper.CheckStringLenght(ref value, 100, pseudonymisiert);
                if (value != this.inhaber)
                {
                    this.inhaber = value;
                    OnPropertyChanged("Inhaber");
                }
            }
        }

        /// <summary>
        /// True when holder, BLZ, BIC, account number and IBAN are all null or empty. The institute
        /// is not part of this test.
        /// </summary>
        public override bool IsEmpty()
        {
            return (String.IsNullOrEmpty(this.inhaber) && String.IsNullOrEmpty(this.blz) && String.IsNullOrEmpty(this.bic) && String.IsNullOrEmpty(this.kontonummer) && String.IsNullOrEmpty(this.iban));
        }

        /// <summary>
        /// Resets the same five fields that IsEmpty checks, writing the backing fields directly, so
        /// no change events fire and the IBAN validity flag is left as it was.
        /// </summary>
        public void Clear()
        {
            this.inhaber = "";
            this.blz = "";
            this.bic = "";
            this.kontonummer = "";
            this.iban = "";
        }

        /// <summary>
        /// Builds a fresh instance and writes the values below straight into its backing fields,
        /// bypassing the setters. As a result no lookups, length checks or validation run, and the
        /// copy's Ergebnisse is the one its own constructor created.
        /// </summary>
        public Bankverbindung DeepCopy()
        {
            Bankverbindung retVal = new Bankverbindung();
            retVal.anonymous = this.anonymous;
            retVal.ibanGenerieren = this.ibanGenerieren;
            retVal.inhaber = this.inhaber;
            retVal.blz = this.blz;
            retVal.bic = this.bic;
            retVal.kontonummer = this.kontonummer;
            retVal.iban = this.iban;
            return retVal;
        }
    }
}
