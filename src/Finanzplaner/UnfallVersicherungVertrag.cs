/*
 * Holds the agreed benefits of one accident insurance contract as bindable properties, together
 * with its calculated result, its pension scale and its tariff inputs. Every property setter
 * returns early when the value is unchanged; otherwise it stores the value and raises
 * PropertyChanged with the property name, so bound views refresh only on real changes. The inputs
 * carry XMLParser attributes and Ergebnis does not. DeepCopy clones the contract and then replaces
 * the result and the pension scale with their own copies.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// Benefits of an accident insurance contract. Sums not agreed stay empty (null).
    /// </summary>
    public sealed class UnfallVersicherungVertrag : ViewModelBase, IDeepCopy<UnfallVersicherungVertrag>
    {
        private eUnfallAbdeckung _abdeckung;
        /// <summary>
        /// Nullable sums: null means not agreed, which is different from an agreed 0. UnfallRente,
        /// Krankengeld and Kurkosten are plain doubles and start at 0.
        /// </summary>
        private double? _invaliditaetsgrundsumme;
        private double _unfallRente;
        private double? _todesfallleistung;
        private double? _sofortleistung;
        private double? _uebergangsleistung;
        private double? _genesungsgeld;
        private double? _krankenhaustagegeld;
        private double _krankengeld;
        private int _krankengeldAbTag;
        private double? _bergungskosten;
        private double? _kosmetischeOperationen;
        private double _kurkosten;
        /// <summary>
        /// Starts empty rather than null, so readers of Beschreibung need no null check on a new
        /// contract.
        /// </summary>
        private string _beschreibung = string.Empty;
        /// <summary>
        /// Created with the contract, so Ergebnis is not null on a fresh object and DeepCopy has a
        /// result to copy.
        /// </summary>
        private UnfallVersicherungVertragErgebnis _ergebnis = new UnfallVersicherungVertragErgebnis();

        /// <summary>
        /// Leaves every sum at its default: nullable ones null, plain ones 0, and Abdeckung at the
        /// enum's zero value.
        /// </summary>
        public UnfallVersicherungVertrag()
        {
        }

        [XMLParser(0, 1, "")]
        public eUnfallAbdeckung Abdeckung
        {
            get => this._abdeckung;
            set
            {
                // Enum comparison; assigning the current value raises no PropertyChanged.
                if (value == this._abdeckung)
                    return;
                this._abdeckung = value;
                OnPropertyChanged(nameof(Abdeckung));
            }
        }

        [XMLParser(0, 1, "")]
        public double? Invaliditaetsgrundsumme
        {
            get => this._invaliditaetsgrundsumme;
            set
            {
                // The static object.Equals boxes both nullable doubles. Two nulls count as equal
                // and a null and 0 do not, so changing between empty and 0 is reported.
                if (Equals(value, this._invaliditaetsgrundsumme))
                    return;
                this._invaliditaetsgrundsumme = value;
                OnPropertyChanged(nameof(Invaliditaetsgrundsumme));
            }
        }

        [XMLParser(0, 1, "")]
        public double UnfallRente
        {
            get => this._unfallRente;
            set
            {
                // A plain double still goes through object.Equals, which boxes both values. The
                // result matches ==, except that NaN counts as equal to NaN.
                if (Equals(value, this._unfallRente))
                    return;
                this._unfallRente = value;
                OnPropertyChanged(nameof(UnfallRente));
            }
        }

        [XMLParser(0, 1, "")]
        public double? Todesfallleistung
        {
            get => this._todesfallleistung;
            set
            {
                if (Equals(value, this._todesfallleistung))
                    return;
                this._todesfallleistung = value;
                OnPropertyChanged(nameof(Todesfallleistung));
            }
        }

        [XMLParser(0, 1, "")]
        public double? Sofortleistung
        {
            get => this._sofortleistung;
            set
            {
                if (Equals(value, this._sofortleistung))
                    return;
                this._sofortleistung = value;
                OnPropertyChanged(nameof(Sofortleistung));
            }
        }

        [XMLParser(0, 1, "")]
        public double? Uebergangsleistung
        {
            get => this._uebergangsleistung;
            set
            {
                if (Equals(value, this._uebergangsleistung))
                    return;
                this._uebergangsleistung = value;
                OnPropertyChanged(nameof(Uebergangsleistung));
            }
        }

        [XMLParser(0, 1, "")]
        public double? Genesungsgeld
        {
            get => this._genesungsgeld;
            set
            {
                if (Equals(value, this._genesungsgeld))
                    return;
                this._genesungsgeld = value;
                OnPropertyChanged(nameof(Genesungsgeld));
            }
        }

        [XMLParser(0, 1, "")]
        public double? Krankenhaustagegeld
        {
            get => this._krankenhaustagegeld;
            set
            {
                if (Equals(value, this._krankenhaustagegeld))
                    return;
                this._krankenhaustagegeld = value;
                OnPropertyChanged(nameof(Krankenhaustagegeld));
            }
        }

        [XMLParser(0, 1, "")]
        public double Krankengeld
        {
            get => this._krankengeld;
            set
            {
                if (Equals(value, this._krankengeld))
                    return;
                this._krankengeld = value;
                OnPropertyChanged(nameof(Krankengeld));
            }
        }

        [XMLParser(0, 1, "")]
        public int KrankengeldAbTag
        {
            get => this._krankengeldAbTag;
            set
            {
                if (value == this._krankengeldAbTag)
                    return;
                this._krankengeldAbTag = value;
                OnPropertyChanged(nameof(KrankengeldAbTag));
            }
        }

        [XMLParser(0, 1, "")]
        public double? Bergungskosten
        {
            get => this._bergungskosten;
            set
            {
                if (Equals(value, this._bergungskosten))
                    return;
                this._bergungskosten = value;
                OnPropertyChanged(nameof(Bergungskosten));
            }
        }

        [XMLParser(0, 1, "")]
        public double? KosmetischeOperationen
        {
            get => this._kosmetischeOperationen;
            set
            {
                if (Equals(value, this._kosmetischeOperationen))
                    return;
                this._kosmetischeOperationen = value;
                OnPropertyChanged(nameof(KosmetischeOperationen));
            }
        }

        [XMLParser(0, 1, "")]
        public double Kurkosten
        {
            get => this._kurkosten;
            set
            {
                if (Equals(value, this._kurkosten))
                    return;
                this._kurkosten = value;
                OnPropertyChanged(nameof(Kurkosten));
            }
        }

        [XMLParser(0, 1, "")]
        public string Beschreibung
        {
            get => this._beschreibung;
            set
            {
                // String equality by value. Null and empty count as different, so clearing to null
                // after empty still notifies.
                if (value == this._beschreibung)
                    return;
                this._beschreibung = value;
                OnPropertyChanged(nameof(Beschreibung));
            }
        }

        public UnfallVersicherungVertragErgebnis Ergebnis
        {
            get => this._ergebnis;
            set
            {
                // Comparing with the current result first means that reassigning the same result
                // object raises nothing.
                if (Equals(value, this._ergebnis))
                    return;
                this._ergebnis = value;
                OnPropertyChanged(nameof(Ergebnis));
            }
        }

        /// <summary>
        /// Returns a contract whose value fields, strings and enum start equal to the source's.
        /// Later edits to the copy's Ergebnis or UnfallRenteStaffel objects do not reach the
        /// source.
        /// </summary>
        public UnfallVersicherungVertrag DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            UnfallVersicherungVertrag output = (UnfallVersicherungVertrag)this.MemberwiseClone();
            // The null-conditional leaves the copy's result null when the source has none, instead
            // of throwing.
            output._ergebnis = this._ergebnis?.DeepCopy();
            // Set through the auto-property; a source without a scale gives a copy without one.
            output.UnfallRenteStaffel = this.UnfallRenteStaffel?.DeepCopy();
            return output;
        }

        /// <summary>
        /// Rentenstaffel of the accident pension: share of UnfallRente paid by degree of
        /// invalidity.
        /// </summary>
        [XMLParser(0, 1, "")]
        public RentenStaffel UnfallRenteStaffel { get; set; } = new RentenStaffel();

        /// <summary>
        /// Created with the contract, like the result. The property below guards and notifies the
        /// same way as the scalar inputs.
        /// </summary>
        private UnfallTarifEingaben _unfallTarifEingaben = new UnfallTarifEingaben();

        /// <summary>
        /// Progressionstarif des Vertrags (vorgegebene Progression oder eigener Tarif).
        /// </summary>
        [XMLParser(0, 1, "")]
        public UnfallTarifEingaben UnfallTarifEingaben
        {
            get => this._unfallTarifEingaben;
            set
            {
                if (Equals(value, this._unfallTarifEingaben))
                    return;
                this._unfallTarifEingaben = value;
                OnPropertyChanged(nameof(UnfallTarifEingaben));
            }
        }
    }
}
