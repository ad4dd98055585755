/*
 * Builds a German IBAN from a prefix, a bank code and an account number, and keeps an observable
 * IBANHelperErgebnisse in step with the formatted IBAN, the bank's BIC and short name, and a
 * validity flag. The constructor, FROMIBAN and each input setter given a changed value end in
 * Berechnen. Berechnen rebuilds all results from the three backing fields, using a linear search
 * of BLZListe.Liste.
 */
using System;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Allgemein
{
    public sealed class IBANHelper : ViewModelBase
    {
        #region Felder
        /// <summary>
        /// FROMIBAN stores the first four characters here, so this field can hold the country code
        /// together with the check digits.
        /// </summary>
        private string _StartPZ = "DE";
        private string _BLZ = "";
        private string _Kontonummer = "";
        #endregion

        #region Konstruktor
        public IBANHelper()
        {
            // Created before Berechnen runs, because Berechnen writes all its results into it.
            Ergebnisse = new IBANHelperErgebnisse();

            Berechnen();
        }

        #region Ergebnisse
        public IBANHelperErgebnisse Ergebnisse { get; set; }
        #endregion
        #endregion

        public void Clear()
        {
            // Each assignment goes through its setter, so each field that actually changes
            // triggers its own recalculation and change notification.
            StartPZ = "DE";
            BLZ = "";
            Kontonummer = "";
        }

        /// <summary>
        /// Writes the backing fields directly, so no change notifications fire and the account
        /// number is not zero-padded. Example: "DE00123456780012345678" gives prefix "DE00", bank
        /// code "12345678" and account "0012345678". With 4 to 13 characters only the prefix is
        /// replaced, and with 3 or fewer nothing is replaced before Berechnen runs.
        /// </summary>
        public void FROMIBAN(string iban)
        {
            int l = iban.Length;
            if (l > 3)
            {
                _StartPZ = iban.Substring(0, 4);
                if (l > 13)
                {
                    _BLZ = iban.Substring(4, 8);
                    _Kontonummer = iban.Substring(12);
                }
            }
            Berechnen();
        }

        #region Eingabe Properties
        [XMLParser()]
        public string StartPZ
        {
            get { return _StartPZ; }
            set
            {
                if (_StartPZ != value)
                {
                    if (value != _StartPZ)
                    {
                        _StartPZ = value;
                        Berechnen();

                        OnPropertyChanged("StartPZ");
                    }
                }
            }
        }

        [XMLParser()]
        public string BLZ
        {
            get { return _BLZ; }
            set
            {
                if (_BLZ != value)
                {
                    if (value != _BLZ)
                    {
                        _BLZ = value;
                        Berechnen();

                        OnPropertyChanged("BLZ");
                    }
                }
            }
        }

        [XMLParser()]
        public string Kontonummer
        {
            get { return _Kontonummer; }
            set
            {
                if (_Kontonummer != value)
                {
                    if (value != _Kontonummer)
                    {
                        // Inputs of 1 to 9 characters are left-padded with zeros to 10, so "123"
                        // becomes "0000000123". Empty input and inputs of 10 or more characters
                        // are stored as given.
                        if (value.Length < 10)
                        {
                            if (value.Length > 0)
                            {
                                int fehlende = 10 - value.Length;
                                for (int i = 0; i < fehlende; i++)
                                {
                                    value = "0" + value;
                                }
                            }
                        }
                        _Kontonummer = value;
                        Berechnen();

                        OnPropertyChanged("Kontonummer");
                    }
                }
            }
        }
        #endregion


        public void Berechnen()
        {

            // Prefix, bank code and account are concatenated and grouped into blocks of four, and
            // ValidateIBAN later checks this grouped string.
            Ergebnisse.IBAN = IBAN.FormatViererBlock(_StartPZ + _BLZ + _Kontonummer);

            bool bankGefunden = false;
            // A complete 8-character code must match an entry exactly, and the first match wins.
            if (_BLZ.Length == 8)
            {
                for (int i = 0; i < BLZListe.Liste.Count; i++)
                {
                    if (BLZListe.Liste[i].Bankleitzahl == _BLZ)
                    {
                        Ergebnisse.BIC = BLZListe.Liste[i].BIC;
                        Ergebnisse.Institutname = BLZListe.Liste[i].Kurzbezeichnung; ;
                        bankGefunden = true;
                        break;
                    }
                }
            }
            else if (_BLZ.Length > 3)
            {
                // Only codes of 4 to 7 characters reach this prefix search. A prefix such as
                // "1234" is accepted only if exactly one list entry starts with it.
                if (_BLZ.Length < 9)
                {
                    int count = 0;
                    int found = -1;
                    for (int i = 0; i < BLZListe.Liste.Count; i++)
                    {
                        if (BLZListe.Liste[i].Bankleitzahl.StartsWith(_BLZ))
                        {
                            found = i;
                            count++;
                        }
                    }

                    if (count == 1)
                    {
                        bankGefunden = true;
                        // Setting the property completes the code. The setter stores the
                        // 8-character code, reruns Berechnen through the exact-match branch and
                        // raises the change, and then this call continues.
                        BLZ = BLZListe.Liste[found].Bankleitzahl;
                        Ergebnisse.BIC = BLZListe.Liste[found].BIC;
                        Ergebnisse.Institutname = BLZListe.Liste[found].Kurzbezeichnung;
                    }
                }
            }

            // Codes of 0 to 3 characters, unmatched codes and ambiguous prefixes all end here.
            if (!bankGefunden)
            {
                Ergebnisse.BIC = "BIC nicht gefunden!";
                Ergebnisse.Institutname = string.Empty;
            }

            Ergebnisse.gueltig = IBAN.ValidateIBAN(Ergebnisse.IBAN);
        }
    }
}
