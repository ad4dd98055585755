/*
 * Holds the answers to nine profile questions, the switches for which product columns appear, and
 * free notes, raising PropertyChanged only when a stored value really changes. Each question is
 * its own AnforderungsprofilFrage object. Clear and SetzeBeispiel work on these objects through
 * the private Fragen list and the Setze helper, not through the property setters, so changes
 * inside a question are reported by the question itself. DeepCopy gives every question a copy of
 * its own, so a copied profile can be edited without touching this one.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The retirement-product requirement profile of a person: nine questions and which product
    /// columns the comparison shows.
    /// </summary>
    public sealed class Anforderungsprofil : ViewModelBase, IDeepCopy<Anforderungsprofil>
    {
        /// <summary>
        /// Every question starts as an empty object of its own, so the properties are never null on
        /// a new profile and Clear can run straight away.
        /// </summary>
        private AnforderungsprofilFrage _beruflicherStatus = new AnforderungsprofilFrage();
        private AnforderungsprofilFrage _auszahlungszeitpunkt = new AnforderungsprofilFrage();
        private AnforderungsprofilFrage _kapital_oder_Rente = new AnforderungsprofilFrage();
        private AnforderungsprofilFrage _verfuegbarkeit = new AnforderungsprofilFrage();
        private AnforderungsprofilFrage _hartz_IV_Schutz = new AnforderungsprofilFrage();
        private AnforderungsprofilFrage _subventionen = new AnforderungsprofilFrage();
        private AnforderungsprofilFrage _steuerliche_Behandlung = new AnforderungsprofilFrage();
        private AnforderungsprofilFrage _hinterbliebenenregelung = new AnforderungsprofilFrage();
        private AnforderungsprofilFrage _rente_im_Ausland = new AnforderungsprofilFrage();
        /// <summary>
        /// On a new profile all six product columns and the unfulfilled columns are shown; only
        /// changing the column width starts switched off.
        /// </summary>
        private bool _zeigeBasisRente = true;
        private bool _zeigeDirektversicherung = true;
        private bool _zeigeUKasse = true;
        private bool _zeigeRiester = true;
        private bool _zeigeLeibrente = true;
        private bool _zeigeInvestmentanlage = true;
        private bool _unerfuellteSpaltenAnzeigen = true;
        private bool _spaltenbreiteAendern;
        /// <summary>
        /// Notes start empty rather than null.
        /// </summary>
        private string _notizen = string.Empty;

        public Anforderungsprofil()
        {
        }

        [XMLParser(0, 1, "")]
        public AnforderungsprofilFrage BeruflicherStatus
        {
            get => this._beruflicherStatus;
            set
            {
                // A value that Equals the stored object is ignored, so assigning the same question
                // again raises no PropertyChanged; the other eight question properties follow the
                // same pattern.
                if (Equals(value, this._beruflicherStatus))
                    return;
                // The new object replaces the old one; Fragen, Clear and DeepCopy read the fields,
                // so from now on they work on this object.
                this._beruflicherStatus = value;
                OnPropertyChanged(nameof(BeruflicherStatus));
            }
        }

        [XMLParser(0, 1, "")]
        public AnforderungsprofilFrage Auszahlungszeitpunkt
        {
            get => this._auszahlungszeitpunkt;
            set
            {
                if (Equals(value, this._auszahlungszeitpunkt))
                    return;
                this._auszahlungszeitpunkt = value;
                OnPropertyChanged(nameof(Auszahlungszeitpunkt));
            }
        }

        [XMLParser(0, 1, "")]
        public AnforderungsprofilFrage Kapital_oder_Rente
        {
            get => this._kapital_oder_Rente;
            set
            {
                if (Equals(value, this._kapital_oder_Rente))
                    return;
                this._kapital_oder_Rente = value;
                OnPropertyChanged(nameof(Kapital_oder_Rente));
            }
        }

        [XMLParser(0, 1, "")]
        public AnforderungsprofilFrage Verfuegbarkeit
        {
            get => this._verfuegbarkeit;
            set
            {
                if (Equals(value, this._verfuegbarkeit))
                    return;
                this._verfuegbarkeit = value;
                OnPropertyChanged(nameof(Verfuegbarkeit));
            }
        }

        [XMLParser(0, 1, "")]
        public AnforderungsprofilFrage Hartz_IV_Schutz
        {
            get => this._hartz_IV_Schutz;
            set
            {
                if (Equals(value, this._hartz_IV_Schutz))
                    return;
                this._hartz_IV_Schutz = value;
                OnPropertyChanged(nameof(Hartz_IV_Schutz));
            }
        }

        [XMLParser(0, 1, "")]
        public AnforderungsprofilFrage Subventionen
        {
            get => this._subventionen;
            set
            {
                if (Equals(value, this._subventionen))
                    return;
                this._subventionen = value;
                OnPropertyChanged(nameof(Subventionen));
            }
        }

        [XMLParser(0, 1, "")]
        public AnforderungsprofilFrage Steuerliche_Behandlung
        {
            get => this._steuerliche_Behandlung;
            set
            {
                if (Equals(value, this._steuerliche_Behandlung))
                    return;
                this._steuerliche_Behandlung = value;
                OnPropertyChanged(nameof(Steuerliche_Behandlung));
            }
        }

        [XMLParser(0, 1, "")]
        public AnforderungsprofilFrage Hinterbliebenenregelung
        {
            get => this._hinterbliebenenregelung;
            set
            {
                if (Equals(value, this._hinterbliebenenregelung))
                    return;
                this._hinterbliebenenregelung = value;
                OnPropertyChanged(nameof(Hinterbliebenenregelung));
            }
        }

        [XMLParser(0, 1, "")]
        public AnforderungsprofilFrage Rente_im_Ausland
        {
            get => this._rente_im_Ausland;
            set
            {
                if (Equals(value, this._rente_im_Ausland))
                    return;
                this._rente_im_Ausland = value;
                OnPropertyChanged(nameof(Rente_im_Ausland));
            }
        }

        [XMLParser(0, 1, "")]
        public bool ZeigeBasisRente
        {
            get => this._zeigeBasisRente;
            set
            {
                // Only a real change of the flag is stored and reported; the other column switches
                // below follow the same pattern.
                if (value == this._zeigeBasisRente)
                    return;
                this._zeigeBasisRente = value;
                OnPropertyChanged(nameof(ZeigeBasisRente));
            }
        }

        [XMLParser(0, 1, "")]
        public bool ZeigeDirektversicherung
        {
            get => this._zeigeDirektversicherung;
            set
            {
                if (value == this._zeigeDirektversicherung)
                    return;
                this._zeigeDirektversicherung = value;
                OnPropertyChanged(nameof(ZeigeDirektversicherung));
            }
        }

        [XMLParser(0, 1, "")]
        public bool ZeigeUKasse
        {
            get => this._zeigeUKasse;
            set
            {
                if (value == this._zeigeUKasse)
                    return;
                this._zeigeUKasse = value;
                OnPropertyChanged(nameof(ZeigeUKasse));
            }
        }

        [XMLParser(0, 1, "")]
        public bool ZeigeRiester
        {
            get => this._zeigeRiester;
            set
            {
                if (value == this._zeigeRiester)
                    return;
                this._zeigeRiester = value;
                OnPropertyChanged(nameof(ZeigeRiester));
            }
        }

        [XMLParser(0, 1, "")]
        public bool ZeigeLeibrente
        {
            get => this._zeigeLeibrente;
            set
            {
                if (value == this._zeigeLeibrente)
                    return;
                this._zeigeLeibrente = value;
                OnPropertyChanged(nameof(ZeigeLeibrente));
            }
        }

        [XMLParser(0, 1, "")]
        public bool ZeigeInvestmentanlage
        {
            get => this._zeigeInvestmentanlage;
            set
            {
                if (value == this._zeigeInvestmentanlage)
                    return;
                this._zeigeInvestmentanlage = value;
                OnPropertyChanged(nameof(ZeigeInvestmentanlage));
            }
        }

        [XMLParser(0, 1, "")]
        public bool UnerfuellteSpaltenAnzeigen
        {
            get => this._unerfuellteSpaltenAnzeigen;
            set
            {
                if (value == this._unerfuellteSpaltenAnzeigen)
                    return;
                this._unerfuellteSpaltenAnzeigen = value;
                OnPropertyChanged(nameof(UnerfuellteSpaltenAnzeigen));
            }
        }

        [XMLParser(0, 1, "")]
        public bool SpaltenbreiteAendern
        {
            get => this._spaltenbreiteAendern;
            set
            {
                if (value == this._spaltenbreiteAendern)
                    return;
                this._spaltenbreiteAendern = value;
                OnPropertyChanged(nameof(SpaltenbreiteAendern));
            }
        }

        [XMLParser(0, 1, "")]
        public string Notizen
        {
            get => this._notizen;
            set
            {
                // Null passes this check and is stored as it is; only Clear resets the notes to an
                // empty string.
                if (value == this._notizen)
                    return;
                this._notizen = value;
                OnPropertyChanged(nameof(Notizen));
            }
        }

        /// <summary>
        /// Builds a new array from the current fields on every read, in the order of the
        /// properties, so a question replaced through its setter is included. Clear calls each
        /// entry without a null check, so every question must be set when Clear runs.
        /// </summary>
        private IEnumerable<AnforderungsprofilFrage> Fragen => new[]
        {
            this._beruflicherStatus, this._auszahlungszeitpunkt, this._kapital_oder_Rente, this._verfuegbarkeit,
            this._hartz_IV_Schutz, this._subventionen, this._steuerliche_Behandlung, this._hinterbliebenenregelung,
            this._rente_im_Ausland
        };

        /// <summary>
        /// Clears every answer and the notes; the column choice stays.
        /// </summary>
        public void Clear()
        {
            // Each question clears itself; the fields are not reassigned, so no PropertyChanged is
            // raised here for the question properties.
            foreach (AnforderungsprofilFrage frage in Fragen)
                frage.Clear();
            // Goes through the setter, so views bound to Notizen are told about the emptied notes.
            Notizen = string.Empty;
        }

        /// <summary>
        /// The sample case: an employee who wants a pension from 62 on, with state subsidies and
        /// survivors' cover; early access to the money is not needed.
        /// </summary>
        public void SetzeBeispiel()
        {
            // Clearing first also empties the notes, so the sample never keeps notes from the
            // earlier profile.
            Clear();
            // The occupational status and the survivors' rule are the only two answers marked as
            // knock-out; the other seven are not.
            Setze(this._beruflicherStatus, eAntwortAnforderungsprofil.Arbeitnehmer, true);
            Setze(this._auszahlungszeitpunkt, eAntwortAnforderungsprofil.NeinAbAlter62, false);
            Setze(this._kapital_oder_Rente, eAntwortAnforderungsprofil.NeinUnwichtig, false);
            Setze(this._verfuegbarkeit, eAntwortAnforderungsprofil.NeinUnwichtig, false);
            Setze(this._hartz_IV_Schutz, eAntwortAnforderungsprofil.JaSehrWichtig, false);
            Setze(this._subventionen, eAntwortAnforderungsprofil.JaSehrWichtig, false);
            Setze(this._steuerliche_Behandlung, eAntwortAnforderungsprofil.JaSehrWichtig, false);
            Setze(this._hinterbliebenenregelung, eAntwortAnforderungsprofil.Ja, true);
            Setze(this._rente_im_Ausland, eAntwortAnforderungsprofil.Nein, false);
        }

        /// <summary>
        /// Writes one answer into a question in every form it is kept in: the enum member, the same
        /// member as a number, the selected mark and the knock-out flag.
        /// </summary>
        private static void Setze(AnforderungsprofilFrage frage, eAntwortAnforderungsprofil antwort, bool ko)
        {
            frage.Antwort2 = antwort;
            // Antwort holds the numeric value of the same enum member, so both fields stay in step
            // and code that reads only one of them sees the same answer.
            frage.Antwort = (int)antwort;
            // Marks the question as selected, which SetzeBeispiel does for all nine.
            frage.Ausgewaehlt = true;
            frage.Ist_KO = ko;
        }

        /// <summary>
        /// Returns a profile that shares no question object with this one, so editing the copy's
        /// answers leaves this profile unchanged.
        /// </summary>
        public Anforderungsprofil DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Anforderungsprofil output = (Anforderungsprofil)this.MemberwiseClone();
            // The ?. keeps a null question null in the copy instead of throwing; every other
            // question gets a copy of its own.
            output._beruflicherStatus = this._beruflicherStatus?.DeepCopy();
            output._auszahlungszeitpunkt = this._auszahlungszeitpunkt?.DeepCopy();
            output._kapital_oder_Rente = this._kapital_oder_Rente?.DeepCopy();
            output._verfuegbarkeit = this._verfuegbarkeit?.DeepCopy();
            output._hartz_IV_Schutz = this._hartz_IV_Schutz?.DeepCopy();
            output._subventionen = this._subventionen?.DeepCopy();
            output._steuerliche_Behandlung = this._steuerliche_Behandlung?.DeepCopy();
            output._hinterbliebenenregelung = this._hinterbliebenenregelung?.DeepCopy();
            output._rente_im_Ausland = this._rente_im_Ausland?.DeepCopy();
            // The column switches and the notes need no extra step: bools are copied by
            // MemberwiseClone, and strings cannot be changed in place.
            return output;
        }
    }
}
