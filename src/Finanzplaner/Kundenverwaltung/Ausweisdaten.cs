/*
 * Holds one identity document record (document kind, number, place of issue and expiry date) as a
 * bindable view model. Two flags change its behaviour: while Anonymous is set, the number and
 * place getters return StringHelper.GetAnonymousString of the stored text and their setters drop
 * writes, whereas Pseudonymisiert is only handed to the length check in those setters.
 * Anonymisieren and Clear rewrite the stored fields directly, and DeepCopy copies the raw fields
 * together with both flags.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;

namespace Finanzplaner.Kundenverwaltung
{
    public sealed class Ausweisdaten: ViewModelBase
    {
        #region Private Felder
        /// <summary>
        /// Read only by the AusweisNr and AusgestelltIn accessors; Ausweisart and GueltigBis behave
        /// the same whatever its value.
        /// </summary>
        private bool anonymous;
        /// <summary>
        /// Passed as the third argument of both StringHelper.CheckStringLenght calls.
        /// </summary>
        private bool pseudonymisiert;
        private eAusweisart m_AUSWEISART = eAusweisart.Personalausweis;

        private string m_AUSWEISNR = string.Empty;
        private string m_AUSGESTELLTIN = string.Empty;

        private DateTime m_DATUM = DateTime.MinValue;
        #endregion Private Felder

        #region Konstruktor
        public Ausweisdaten()
        {

        }
        #endregion Konstruktor



        #region Public Methoden
        /// <summary>
        /// Replaces the stored number and place with their GetAnonymousString form and resets the
        /// date to DateTime.MinValue, writing fields directly so no PropertyChanged is raised;
        /// Ausweisart is left unchanged.
        /// </summary>
        public void Anonymisieren()
        {
            this.m_AUSWEISNR = StringHelper.GetAnonymousString(this.m_AUSWEISNR);
            this.m_AUSGESTELLTIN = StringHelper.GetAnonymousString(this.m_AUSGESTELLTIN);
            this.m_DATUM = DateTime.MinValue;
        }

        public bool Anonymous
        {
            get { return this.anonymous; }
            // Changing this flag raises no PropertyChanged, although it changes what the AusweisNr
            // and AusgestelltIn getters return.
            set
            {
                if(this.anonymous != value)
                {
                    this.anonymous = value;
                }
            }
        }

        /// <summary>
        /// Empties both strings and resets the expiry date to DateTime.MinValue without
        /// notifications; Ausweisart and both flags keep their values.
        /// </summary>
        public void Clear()
        {
            this.m_AUSWEISNR = "";
            this.m_AUSGESTELLTIN = "";
            this.m_DATUM = DateTime.MinValue;
        }
        #endregion Public Methoden

        #region Public Properties
        [XMLParser(0, 1)]
        public eAusweisart Ausweisart
        {
            get { return this.m_AUSWEISART; }
            set
            {
                if (value != this.m_AUSWEISART)
                {
                    this.m_AUSWEISART = value;
                    this.OnPropertyChanged("Ausweisart");
                }
            }
        }

        [XMLParser(0, 1)]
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

        [XMLParser(0, 1)]
        public string AusweisNr
        {
            get
            {
                if (this.anonymous) { return StringHelper.GetAnonymousString(m_AUSWEISNR); }

                return this.m_AUSWEISNR;
            }
            set
            {
                // While anonymous, the write is dropped before any length check, so the stored
                // value stays as it was.
                if (this.anonymous) { return; }
                // value is passed by ref with 100 as the length argument, so the comparison below
                // sees whatever CheckStringLenght leaves in it.
                StringHelper.CheckStringLenght(ref value, 100, this.pseudonymisiert);

                if (value != this.m_AUSWEISNR)
                {
                    this.m_AUSWEISNR = value;
                    this.OnPropertyChanged("AusweisNr");
                }
            }
        }

        [XMLParser(0, 1)]
        public string AusgestelltIn
        {
            get
            {
                if (this.anonymous) { return StringHelper.GetAnonymousString(m_AUSGESTELLTIN); }

                return this.m_AUSGESTELLTIN;
            }
            set
            {
                if (this.anonymous) { return; }
                StringHelper.CheckStringLenght(ref value, 100, this.pseudonymisiert);

                if (value != this.m_AUSGESTELLTIN)
                {
                    this.m_AUSGESTELLTIN = value;
                    this.OnPropertyChanged("AusgestelltIn");
                }
            }
        }

        [XMLParser(0, 1)]
        public DateTime GueltigBis
        {
            get { return this.m_DATUM; }
            set
            {
                if (value != this.m_DATUM)
                {
                    this.m_DATUM = value;
                    this.OnPropertyChanged("GueltigBis");
                }
            }
        }
        #endregion Public Properties

        /// <summary>
        /// Copies backing fields rather than getters, so the copy keeps the unmasked text and the
        /// Anonymous flag and masks exactly as the source does; no change events fire on the new
        /// object.
        /// </summary>
        public Ausweisdaten DeepCopy()
        {
            Ausweisdaten other = new Ausweisdaten();
            other.anonymous = this.anonymous;
            other.pseudonymisiert = this.pseudonymisiert;
            other.m_AUSGESTELLTIN = this.m_AUSGESTELLTIN;
            other.m_AUSWEISART = this.m_AUSWEISART;
            other.m_AUSWEISNR = this.m_AUSWEISNR;
            other.m_DATUM = this.m_DATUM;
            return other;
        }
    }
}
