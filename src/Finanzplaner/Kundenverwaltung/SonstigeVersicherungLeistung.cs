/*
 * Holds one object for each kind of benefit of a non-pension insurance contract, plus the insured
 * persons, the insured risk and a results object. Every slot is created by a field initialiser, so
 * none is null on a fresh instance. Each setter compares the new value with the stored one through
 * object.Equals, returns early when they match, and otherwise stores it and raises
 * OnPropertyChanged with the property's own name. DeepCopy clones the shell and then replaces
 * every slot with that slot's own DeepCopy, so changing a benefit object of the copy does not
 * touch this instance.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The benefits of a non-pension insurance contract, one slot per kind of benefit, and who is
    /// insured. Which slot counts follows from the line of the contract.
    /// </summary>
    public sealed class SonstigeVersicherungLeistung : ViewModelBase, IDeepCopy<SonstigeVersicherungLeistung>
    {
        /// <summary>
        /// All slots start as fresh objects, so callers can read any benefit kind without a null
        /// check unless a setter has since stored null.
        /// </summary>
        private VersichertePersonen _versichertePersonen = new VersichertePersonen();
        private VersichertesRisiko _versichertesRisiko = new VersichertesRisiko();
        private LeistungenHaftpflicht _haftpflicht = new LeistungenHaftpflicht();
        private LeistungenInvaliditaet _invaliditaet = new LeistungenInvaliditaet();
        private LeistungenDreadDisease _dreadDisease = new LeistungenDreadDisease();
        private LeistungenPflege _pflege = new LeistungenPflege();
        private LeistungenEUBU _eUBU = new LeistungenEUBU();
        private LeistungenKrankenversicherung _kV = new LeistungenKrankenversicherung();
        private LeistungenWohgebaeude _wohngebaeude = new LeistungenWohgebaeude();
        private LeistungenHausrat _hausrat = new LeistungenHausrat();
        private LeistungenGrundfaehigkeit _grundfaehigkeit = new LeistungenGrundfaehigkeit();
        private LeistungenRechtsschutz _rechtsschutz = new LeistungenRechtsschutz();
        private UnfallVersicherungVertrag _unfall = new UnfallVersicherungVertrag();
        private LeistungenTodesfall _todesfall = new LeistungenTodesfall();
        /// <summary>
        /// The results object is copied in DeepCopy like the benefit slots; it is never shared
        /// between the two instances.
        /// </summary>
        private SonstigeVersicherungLeistungErgebnisse _ergebnisse = new SonstigeVersicherungLeistungErgebnisse();

        /// <summary>
        /// Nothing to do here, because the field initialisers have already filled every slot before
        /// the body runs.
        /// </summary>
        public SonstigeVersicherungLeistung()
        {
        }

        [XMLParser(0, 1, "")]
        public VersichertePersonen VersichertePersonen
        {
            get => this._versichertePersonen;
            set
            {
                // object.Equals is true for the same reference or for two nulls, and otherwise
                // uses the type's own Equals, so assigning an object that compares equal raises no
                // change notification.
                if (Equals(value, this._versichertePersonen))
                    return;
                this._versichertePersonen = value;
                // The notification is raised only after the field is stored, so a handler that
                // reads VersichertePersonen already sees the new object.
                OnPropertyChanged(nameof(VersichertePersonen));
            }
        }

        [XMLParser(0, 1, "")]
        public VersichertesRisiko VersichertesRisiko
        {
            get => this._versichertesRisiko;
            set
            {
                if (Equals(value, this._versichertesRisiko))
                    return;
                this._versichertesRisiko = value;
                OnPropertyChanged(nameof(VersichertesRisiko));
            }
        }

        [XMLParser(0, 1, "")]
        public LeistungenHaftpflicht Haftpflicht
        {
            get => this._haftpflicht;
            set
            {
                // This uses the same early-return pattern as VersichertePersonen, and every
                // remaining benefit slot repeats it unchanged.
                if (Equals(value, this._haftpflicht))
                    return;
                this._haftpflicht = value;
                OnPropertyChanged(nameof(Haftpflicht));
            }
        }

        [XMLParser(0, 1, "")]
        public LeistungenInvaliditaet Invaliditaet
        {
            get => this._invaliditaet;
            set
            {
                if (Equals(value, this._invaliditaet))
                    return;
                this._invaliditaet = value;
                OnPropertyChanged(nameof(Invaliditaet));
            }
        }

        [XMLParser(0, 1, "")]
        public LeistungenDreadDisease DreadDisease
        {
            get => this._dreadDisease;
            set
            {
                if (Equals(value, this._dreadDisease))
                    return;
                this._dreadDisease = value;
                OnPropertyChanged(nameof(DreadDisease));
            }
        }

        [XMLParser(0, 1, "")]
        public LeistungenPflege Pflege
        {
            get => this._pflege;
            set
            {
                if (Equals(value, this._pflege))
                    return;
                this._pflege = value;
                OnPropertyChanged(nameof(Pflege));
            }
        }

        [XMLParser(0, 1, "")]
        public LeistungenEUBU EUBU
        {
            get => this._eUBU;
            set
            {
                if (Equals(value, this._eUBU))
                    return;
                this._eUBU = value;
                OnPropertyChanged(nameof(EUBU));
            }
        }

        [XMLParser(0, 1, "")]
        public LeistungenKrankenversicherung KV
        {
            get => this._kV;
            set
            {
                if (Equals(value, this._kV))
                    return;
                this._kV = value;
                OnPropertyChanged(nameof(KV));
            }
        }

        [XMLParser(0, 1, "")]
        public LeistungenWohgebaeude Wohngebaeude
        {
            get => this._wohngebaeude;
            set
            {
                if (Equals(value, this._wohngebaeude))
                    return;
                this._wohngebaeude = value;
                OnPropertyChanged(nameof(Wohngebaeude));
            }
        }

        [XMLParser(0, 1, "")]
        public LeistungenHausrat Hausrat
        {
            get => this._hausrat;
            set
            {
                if (Equals(value, this._hausrat))
                    return;
                this._hausrat = value;
                OnPropertyChanged(nameof(Hausrat));
            }
        }

        [XMLParser(0, 1, "")]
        public LeistungenGrundfaehigkeit Grundfaehigkeit
        {
            get => this._grundfaehigkeit;
            set
            {
                if (Equals(value, this._grundfaehigkeit))
                    return;
                this._grundfaehigkeit = value;
                OnPropertyChanged(nameof(Grundfaehigkeit));
            }
        }

        [XMLParser(0, 1, "")]
        public LeistungenRechtsschutz Rechtsschutz
        {
            get => this._rechtsschutz;
            set
            {
                if (Equals(value, this._rechtsschutz))
                    return;
                this._rechtsschutz = value;
                OnPropertyChanged(nameof(Rechtsschutz));
            }
        }

        [XMLParser(0, 1, "")]
        public UnfallVersicherungVertrag Unfall
        {
            get => this._unfall;
            set
            {
                if (Equals(value, this._unfall))
                    return;
                // Unlike the other slots, this one holds a whole UnfallVersicherungVertrag rather
                // than a Leistungen type, but it is stored, notified and deep-copied in the same
                // way.
                this._unfall = value;
                OnPropertyChanged(nameof(Unfall));
            }
        }

        [XMLParser(0, 1, "")]
        public LeistungenTodesfall Todesfall
        {
            get => this._todesfall;
            set
            {
                if (Equals(value, this._todesfall))
                    return;
                this._todesfall = value;
                OnPropertyChanged(nameof(Todesfall));
            }
        }

        /// <summary>
        /// Ergebnisse is the only property without the XMLParser attribute; its setter otherwise
        /// follows the same pattern.
        /// </summary>
        public SonstigeVersicherungLeistungErgebnisse Ergebnisse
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

        public SonstigeVersicherungLeistung DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            SonstigeVersicherungLeistung output = (SonstigeVersicherungLeistung)this.MemberwiseClone();
            // The null-conditional call keeps a slot that was set to null as null in the copy
            // instead of throwing.
            output._versichertePersonen = this._versichertePersonen?.DeepCopy();
            output._versichertesRisiko = this._versichertesRisiko?.DeepCopy();
            output._haftpflicht = this._haftpflicht?.DeepCopy();
            output._invaliditaet = this._invaliditaet?.DeepCopy();
            output._dreadDisease = this._dreadDisease?.DeepCopy();
            output._pflege = this._pflege?.DeepCopy();
            output._eUBU = this._eUBU?.DeepCopy();
            output._kV = this._kV?.DeepCopy();
            output._wohngebaeude = this._wohngebaeude?.DeepCopy();
            output._hausrat = this._hausrat?.DeepCopy();
            output._grundfaehigkeit = this._grundfaehigkeit?.DeepCopy();
            output._rechtsschutz = this._rechtsschutz?.DeepCopy();
            output._unfall = this._unfall?.DeepCopy();
            output._todesfall = this._todesfall?.DeepCopy();
            // The results are carried over through their own DeepCopy rather than reset to a new
            // object, unlike Ziel.DeepCopy, which starts the copy with empty results.
            output._ergebnisse = this._ergebnisse?.DeepCopy();
            // Every field of this class is a reference and each was replaced above, so no slot
            // object is shared between the source and the copy.
            return output;
        }
    }
}
