/*
 * Holds the parts of a postal address and keeps display texts in an AnschriftErgebnisse object in
 * step with them. Each setter of an address part or of Anonymous ignores an unchanged value;
 * otherwise it stores the value, calls UpdateErgebnisse and only then raises PropertyChanged, so
 * listeners already see the rebuilt texts. UpdateErgebnisse writes into the existing Ergebnisse
 * object rather than replacing it, and does nothing while Ergebnisse is null. Anonymous changes
 * only those texts, while Anonymisieren overwrites the stored street, house number and town.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// A postal address (person or company). Every change rebuilds the texts in Ergebnisse.
    /// </summary>
    public sealed class Anschrift : ViewModelBase, IDeepCopy<Anschrift>
    {
        private string _strasse = string.Empty;
        private string _hausnummer = string.Empty;
        private string _pLZ = string.Empty;
        private string _ort = string.Empty;
        private string _land = string.Empty;
        private eBundesland _bundesland;
        private bool _anonymous;
        /// <summary>
        /// Starts as a fresh object so updates have a target. An object assigned through the
        /// Ergebnisse setter is not filled until the next change of an address part or of
        /// Anonymous.
        /// </summary>
        private AnschriftErgebnisse _ergebnisse = new AnschriftErgebnisse();

        /// <summary>
        /// UpdateErgebnisse is not called here, so the texts keep AnschriftErgebnisse's initial
        /// values until the first change.
        /// </summary>
        public Anschrift()
        {
        }

        [XMLParser(0, 1, "")]
        public string Strasse
        {
            get => this._strasse;
            set
            {
                // The comparison is ordinary string equality. Assigning null stores null, and the
                // text builders treat it as empty through ?? string.Empty.
                if (value == this._strasse)
                    return;
                this._strasse = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Strasse));
            }
        }

        [XMLParser(0, 1, "")]
        public string Hausnummer
        {
            get => this._hausnummer;
            set
            {
                if (value == this._hausnummer)
                    return;
                this._hausnummer = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Hausnummer));
            }
        }

        [XMLParser(0, 1, "")]
        public string PLZ
        {
            get => this._pLZ;
            set
            {
                if (value == this._pLZ)
                    return;
                this._pLZ = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(PLZ));
            }
        }

        [XMLParser(0, 1, "")]
        public string Ort
        {
            get => this._ort;
            set
            {
                if (value == this._ort)
                    return;
                this._ort = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Ort));
            }
        }

        [XMLParser(0, 1, "")]
        public string Land
        {
            get => this._land;
            set
            {
                if (value == this._land)
                    return;
                this._land = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Land));
            }
        }

        [XMLParser(0, 1, "")]
        public eBundesland Bundesland
        {
            get => this._bundesland;
            set
            {
                if (value == this._bundesland)
                    return;
                this._bundesland = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Bundesland));
            }
        }

        /// <summary>
        /// While set, the texts in Ergebnisse show street, house number and town anonymised; the parts stay.
        /// </summary>
        public bool Anonymous
        {
            get => this._anonymous;
            set
            {
                if (value == this._anonymous)
                    return;
                this._anonymous = value;
                UpdateErgebnisse();
                OnPropertyChanged(nameof(Anonymous));
            }
        }

        public AnschriftErgebnisse Ergebnisse
        {
            get => this._ergebnisse;
            set
            {
                if (Equals(value, this._ergebnisse))
                    return;
                this._ergebnisse = value;
                OnPropertyChanged(nameof(Ergebnisse));
            }
        }

        /// <summary>
        /// No street, house number, postcode or town entered; country and federal state alone
        /// do not count.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(this._strasse) && string.IsNullOrWhiteSpace(this._hausnummer)
                && string.IsNullOrWhiteSpace(this._pLZ) && string.IsNullOrWhiteSpace(this._ort);
        }

        /// <summary>
        /// Replaces street, house number and town with their anonymised form; postcode, country
        /// and federal state stay, since calculations may need the region.
        /// </summary>
        public void Anonymisieren()
        {
            // Each assignment goes through its setter, so UpdateErgebnisse runs and
            // PropertyChanged fires once for every part that actually changes.
            Strasse = StringHelper.GetAnonymousString(this._strasse);
            Hausnummer = StringHelper.GetAnonymousString(this._hausnummer);
            Ort = StringHelper.GetAnonymousString(this._ort);
        }

        /// <summary>
        /// "Musterweg 1"; without a street only the house number.
        /// </summary>
        public string GET_Strasse_Hausnummer()
        {
            // Example: "Musterweg" and "" give "Musterweg"; "" and "1" give "1"; two nulls give
            // "".
            return ((this._strasse ?? string.Empty) + " " + (this._hausnummer ?? string.Empty)).Trim();
        }

        private void UpdateErgebnisse()
        {
            if (this._ergebnisse == null)
                return;
            // The combined "street number" text is anonymised as one string, not part by part, and
            // the postcode is never anonymised.
            string strasse = this._anonymous ? StringHelper.GetAnonymousString(GET_Strasse_Hausnummer()) : GET_Strasse_Hausnummer();
            string ort = this._anonymous ? StringHelper.GetAnonymousString(this._ort) : (this._ort ?? string.Empty);
            string plzOrt = ((this._pLZ ?? string.Empty) + " " + ort).Trim();
            this._ergebnisse.StrasseMitHausnummer = strasse;
            this._ergebnisse.PLZOrt = plzOrt;
            // Example: "Musterweg 1" and "12345 Musterstadt" give "Musterweg 1, 12345
            // Musterstadt", and the same two parts on separate lines. If either part is empty, the
            // other stands alone with no separator, and two empty parts give "".
            if (strasse.Length > 0 && plzOrt.Length > 0)
            {
                this._ergebnisse.Adresse = strasse + ", " + plzOrt;
                this._ergebnisse.AdresseMitUmbruch = strasse + Environment.NewLine + plzOrt;
            }
            else
            {
                this._ergebnisse.Adresse = strasse + plzOrt;
                this._ergebnisse.AdresseMitUmbruch = strasse + plzOrt;
            }
        }

        /// <summary>
        /// Opens the address in the map search of the web browser (street, postcode, place and
        /// country as the search text). An empty address opens nothing.
        /// </summary>
        public void ShowInGoogleMaps()
        {
            // Anonymous is not applied here, so the stored parts are searched as they are.
            // Uri.EscapeDataString percent-encodes the text, so spaces and commas stay inside the
            // single query value.
            string adresse = (GET_Strasse_Hausnummer() + " " + ((this._pLZ ?? string.Empty) + " " + (this._ort ?? string.Empty)).Trim() + " " + (this._land ?? string.Empty)).Trim();
            if (adresse.Length == 0)
                return;
            MiddlewareModel.Allgemein.ProcessHelper.OpenFile("https://www.google.com/maps/search/?api=1&query=" + Uri.EscapeDataString(adresse));
        }

        public Anschrift DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Anschrift output = (Anschrift)this.MemberwiseClone();
            // Without this copy, original and clone would share one Ergebnisse, and a change to
            // either address would rewrite the other's texts.
            output._ergebnisse = this._ergebnisse?.DeepCopy();
            return output;
        }
    }
}
