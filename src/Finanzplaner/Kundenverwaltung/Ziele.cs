/*
 * Keeps a household's goals as one open list of Ziel entries plus a fixed set of ZielDetails
 * objects, each created up front with its own eZieleWuenscheTyp value. The list and each
 * ZielDetails sit behind a property whose setter stores a new reference only when object.Equals
 * reports a change, and then passes the property name to OnPropertyChanged. Kundenziele reads the
 * backing fields straight into a fresh array on every call, so it always reflects the current
 * assignments. AddItem appends to whatever list is current. DeepCopy starts from MemberwiseClone
 * and then replaces the list and every ZielDetails field, so the copy holds its own list and calls
 * DeepCopy on each goal rather than sharing references.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// The goals of a household: the 22 standard goals and wishes (each a ZielDetails) and the
    /// savings goals (Liste).
    /// </summary>
    public sealed class Ziele : ViewModelBase, IDeepCopy<Ziele>
    {
        /// <summary>
        /// The savings goals start empty and are changed in place by AddItem. The list must not be
        /// null when AddItem or DeepCopy runs, because both dereference it without a check.
        /// </summary>
        private FpList<Ziel> _liste = new FpList<Ziel>();
        /// <summary>
        /// Each standard goal is created here with its ZieleWuenscheTyp already set, so a new Ziele
        /// never has null entries in Kundenziele. The declaration order matches the order in
        /// Kundenziele and in DeepCopy. A new goal needs a field, a property, an array entry and a
        /// DeepCopy line; without the DeepCopy line, the copy would share that instance with the
        /// original through MemberwiseClone.
        /// </summary>
        private ZielDetails _lebensstandardRuhestand = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.LebensstandardRuhestand };
        private ZielDetails _einkommenssicherungKrankheitUnfall = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.EinkommenssicherungKrankheitUnfall };
        private ZielDetails _einkommenssicherungPflege = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.EinkommenssicherungPflege };
        private ZielDetails _vorzeitigerRentenbeginn = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.VorzeitigerRentenbeginn };
        private ZielDetails _ausnutzungSteuerlicherVorteile = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.AusnutzungSteuerlicherVorteile };
        private ZielDetails _absicherungFamilieImTodesfall = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.AbsicherungFamilieImTodesfall };
        private ZielDetails _vorausschauendePlanungErbfolge = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.VorausschauendePlanungErbfolge };
        private ZielDetails _vorsorgeKinderAusbildung = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.VorsorgeKinderAusbildung };
        private ZielDetails _kapitalanlage = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.Kapitalanlage };
        private ZielDetails _entschuldungEigengenutzeImmobilie = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.EntschuldungEigengenutzeImmobilie };
        private ZielDetails _absicherungSachVermoegenswerte = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.AbsicherungSachVermoegenswerte };
        private ZielDetails _wohnenimEigenheim = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.WohnenimEigenheim };
        private ZielDetails _staaatlicheFoerderungen = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.StaaatlicheFoerderungen };
        private ZielDetails _inflationsschutzKapital = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.InflationsschutzKapital };
        private ZielDetails _versorgungslueckeImAlterSchliessen = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.VersorgungslueckeImAlterSchliessen };
        private ZielDetails _immobilieAlsAltersvorsorge = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.ImmobilieAlsAltersvorsorge };
        private ZielDetails _betrieblicheAltersvorsorge = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.BetrieblicheAltersvorsorge };
        private ZielDetails _vermoegenAufbauen = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.VermoegenAufbauen };
        private ZielDetails _vermoegenStrukturieren = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.VermoegenStrukturieren };
        private ZielDetails _finanzielleUnabhaengigkeit = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.FinanzielleUnabhaengigkeit };
        private ZielDetails _sonstigesZiel = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.SonstigesZiel };
        private ZielDetails _einkommenssicherungBUEM = new ZielDetails { ZieleWuenscheTyp = eZieleWuenscheTyp.EinkommenssicherungBUEM };

        /// <summary>
        /// The body is empty because the field initializers above already supply the empty list and
        /// all standard goals. C# runs those initializers before this constructor body, so every
        /// new instance starts fully populated.
        /// </summary>
        public Ziele()
        {
        }

        /// <summary>
        /// Replacing the whole list goes through this setter and raises a notification for Liste.
        /// AddItem, in contrast, changes the existing list without touching this property.
        /// </summary>
        [XMLParser(0, 1, "")]
        public FpList<Ziel> Liste
        {
            // Returns the live list, so callers that add or remove items through it change this
            // Ziele directly.
            get => this._liste;
            set
            {
                // object.Equals is true for the same reference or for two nulls, and otherwise
                // defers to the type's own Equals. Reassigning the current list is therefore a
                // no-op and raises nothing.
                if (Equals(value, this._liste))
                    return;
                // The field is written before the notification, so handlers that read Liste see
                // the new list. Null is accepted and stored.
                this._liste = value;
                OnPropertyChanged(nameof(Liste));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails LebensstandardRuhestand
        {
            // The getter hands out the live instance. Editing its members bypasses this setter, so
            // such edits raise no notification for LebensstandardRuhestand.
            get => this._lebensstandardRuhestand;
            set
            {
                if (Equals(value, this._lebensstandardRuhestand))
                    return;
                // The assigned object is stored as given, with its ZieleWuenscheTyp neither set
                // nor checked, so Kundenziele reports whatever type the caller put on it.
                this._lebensstandardRuhestand = value;
                OnPropertyChanged(nameof(LebensstandardRuhestand));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails EinkommenssicherungKrankheitUnfall
        {
            get => this._einkommenssicherungKrankheitUnfall;
            set
            {
                // Like every goal setter here, this one accepts null. Kundenziele then yields null
                // at this position, and DeepCopy keeps it null in the copy.
                if (Equals(value, this._einkommenssicherungKrankheitUnfall))
                    return;
                this._einkommenssicherungKrankheitUnfall = value;
                OnPropertyChanged(nameof(EinkommenssicherungKrankheitUnfall));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails EinkommenssicherungPflege
        {
            get => this._einkommenssicherungPflege;
            set
            {
                if (Equals(value, this._einkommenssicherungPflege))
                    return;
                this._einkommenssicherungPflege = value;
                OnPropertyChanged(nameof(EinkommenssicherungPflege));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails VorzeitigerRentenbeginn
        {
            get => this._vorzeitigerRentenbeginn;
            set
            {
                if (Equals(value, this._vorzeitigerRentenbeginn))
                    return;
                this._vorzeitigerRentenbeginn = value;
                OnPropertyChanged(nameof(VorzeitigerRentenbeginn));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails AusnutzungSteuerlicherVorteile
        {
            get => this._ausnutzungSteuerlicherVorteile;
            set
            {
                if (Equals(value, this._ausnutzungSteuerlicherVorteile))
                    return;
                this._ausnutzungSteuerlicherVorteile = value;
                OnPropertyChanged(nameof(AusnutzungSteuerlicherVorteile));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails AbsicherungFamilieImTodesfall
        {
            get => this._absicherungFamilieImTodesfall;
            set
            {
                if (Equals(value, this._absicherungFamilieImTodesfall))
                    return;
                this._absicherungFamilieImTodesfall = value;
                OnPropertyChanged(nameof(AbsicherungFamilieImTodesfall));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails VorausschauendePlanungErbfolge
        {
            get => this._vorausschauendePlanungErbfolge;
            set
            {
                if (Equals(value, this._vorausschauendePlanungErbfolge))
                    return;
                this._vorausschauendePlanungErbfolge = value;
                OnPropertyChanged(nameof(VorausschauendePlanungErbfolge));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails VorsorgeKinderAusbildung
        {
            get => this._vorsorgeKinderAusbildung;
            set
            {
                if (Equals(value, this._vorsorgeKinderAusbildung))
                    return;
                this._vorsorgeKinderAusbildung = value;
                OnPropertyChanged(nameof(VorsorgeKinderAusbildung));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails Kapitalanlage
        {
            get => this._kapitalanlage;
            set
            {
                if (Equals(value, this._kapitalanlage))
                    return;
                this._kapitalanlage = value;
                OnPropertyChanged(nameof(Kapitalanlage));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails EntschuldungEigengenutzeImmobilie
        {
            get => this._entschuldungEigengenutzeImmobilie;
            set
            {
                if (Equals(value, this._entschuldungEigengenutzeImmobilie))
                    return;
                this._entschuldungEigengenutzeImmobilie = value;
                OnPropertyChanged(nameof(EntschuldungEigengenutzeImmobilie));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails AbsicherungSachVermoegenswerte
        {
            get => this._absicherungSachVermoegenswerte;
            set
            {
                if (Equals(value, this._absicherungSachVermoegenswerte))
                    return;
                this._absicherungSachVermoegenswerte = value;
                OnPropertyChanged(nameof(AbsicherungSachVermoegenswerte));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails WohnenimEigenheim
        {
            get => this._wohnenimEigenheim;
            set
            {
                if (Equals(value, this._wohnenimEigenheim))
                    return;
                this._wohnenimEigenheim = value;
                OnPropertyChanged(nameof(WohnenimEigenheim));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails StaaatlicheFoerderungen
        {
            get => this._staaatlicheFoerderungen;
            set
            {
                if (Equals(value, this._staaatlicheFoerderungen))
                    return;
                this._staaatlicheFoerderungen = value;
                // Because nameof ties the notified string to the property name, renaming the
                // property also renames the notification.
                OnPropertyChanged(nameof(StaaatlicheFoerderungen));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails InflationsschutzKapital
        {
            get => this._inflationsschutzKapital;
            set
            {
                if (Equals(value, this._inflationsschutzKapital))
                    return;
                this._inflationsschutzKapital = value;
                OnPropertyChanged(nameof(InflationsschutzKapital));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails VersorgungslueckeImAlterSchliessen
        {
            get => this._versorgungslueckeImAlterSchliessen;
            set
            {
                if (Equals(value, this._versorgungslueckeImAlterSchliessen))
                    return;
                this._versorgungslueckeImAlterSchliessen = value;
                OnPropertyChanged(nameof(VersorgungslueckeImAlterSchliessen));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails ImmobilieAlsAltersvorsorge
        {
            get => this._immobilieAlsAltersvorsorge;
            set
            {
                if (Equals(value, this._immobilieAlsAltersvorsorge))
                    return;
                this._immobilieAlsAltersvorsorge = value;
                OnPropertyChanged(nameof(ImmobilieAlsAltersvorsorge));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails BetrieblicheAltersvorsorge
        {
            get => this._betrieblicheAltersvorsorge;
            set
            {
                if (Equals(value, this._betrieblicheAltersvorsorge))
                    return;
                this._betrieblicheAltersvorsorge = value;
                OnPropertyChanged(nameof(BetrieblicheAltersvorsorge));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails VermoegenAufbauen
        {
            get => this._vermoegenAufbauen;
            set
            {
                if (Equals(value, this._vermoegenAufbauen))
                    return;
                this._vermoegenAufbauen = value;
                OnPropertyChanged(nameof(VermoegenAufbauen));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails VermoegenStrukturieren
        {
            get => this._vermoegenStrukturieren;
            set
            {
                if (Equals(value, this._vermoegenStrukturieren))
                    return;
                this._vermoegenStrukturieren = value;
                OnPropertyChanged(nameof(VermoegenStrukturieren));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails FinanzielleUnabhaengigkeit
        {
            get => this._finanzielleUnabhaengigkeit;
            set
            {
                if (Equals(value, this._finanzielleUnabhaengigkeit))
                    return;
                this._finanzielleUnabhaengigkeit = value;
                OnPropertyChanged(nameof(FinanzielleUnabhaengigkeit));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails SonstigesZiel
        {
            get => this._sonstigesZiel;
            set
            {
                if (Equals(value, this._sonstigesZiel))
                    return;
                this._sonstigesZiel = value;
                OnPropertyChanged(nameof(SonstigesZiel));
            }
        }

        [XMLParser(0, 1, "")]
        public ZielDetails EinkommenssicherungBUEM
        {
            get => this._einkommenssicherungBUEM;
            set
            {
                if (Equals(value, this._einkommenssicherungBUEM))
                    return;
                this._einkommenssicherungBUEM = value;
                OnPropertyChanged(nameof(EinkommenssicherungBUEM));
            }
        }

        /// <summary>
        /// The 22 standard goals in the order of eZieleWuenscheTyp.
        /// </summary>
        public IEnumerable<ZielDetails> Kundenziele => new[]
        {
            this._lebensstandardRuhestand,
            this._einkommenssicherungKrankheitUnfall,
            this._einkommenssicherungPflege,
            this._vorzeitigerRentenbeginn,
            this._ausnutzungSteuerlicherVorteile,
            this._absicherungFamilieImTodesfall,
            this._vorausschauendePlanungErbfolge,
            this._vorsorgeKinderAusbildung,
            this._kapitalanlage,
            this._entschuldungEigengenutzeImmobilie,
            this._absicherungSachVermoegenswerte,
            this._wohnenimEigenheim,
            this._staaatlicheFoerderungen,
            this._inflationsschutzKapital,
            this._versorgungslueckeImAlterSchliessen,
            this._immobilieAlsAltersvorsorge,
            this._betrieblicheAltersvorsorge,
            this._vermoegenAufbauen,
            this._vermoegenStrukturieren,
            this._finanzielleUnabhaengigkeit,
            this._sonstigesZiel,
            this._einkommenssicherungBUEM
        };

        /// <summary>
        /// Appends directly to the backing list, not through the Liste setter, so no notification
        /// for Liste is raised. When item is null, a fresh Ziel is created; otherwise the caller's
        /// own instance is added, not a copy. Returning the entry lets the caller fill in a newly
        /// created goal after it is already in the list.
        /// </summary>
        public Ziel AddItem(Ziel item = null)
        {
            Ziel z = item ?? new Ziel();
            // Throws NullReferenceException if Liste was previously set to null.
            this._liste.Add(z);
            return z;
        }

        /// <summary>
        /// Every field declared in this class is reassigned below, so only base-class state keeps
        /// what MemberwiseClone produced.
        /// </summary>
        public Ziele DeepCopy()
        {
            // MemberwiseClone shares every reference; each sub-object is copied on its own.
            Ziele output = (Ziele)this.MemberwiseClone();
            // A new list is built instead of reusing the cloned reference, so adding or removing
            // goals on the copy leaves the original's list unchanged. A null element would throw
            // at z.DeepCopy(), which has no null check.
            output._liste = new FpList<Ziel>();
            foreach (Ziel z in this._liste)
                output._liste.Add(z.DeepCopy());
            // The null-conditional keeps a goal that was set to null as null in the copy instead
            // of throwing. The fields are written directly rather than through the setters, so
            // building the copy raises no property notifications.
            output._lebensstandardRuhestand = this._lebensstandardRuhestand?.DeepCopy();
            output._einkommenssicherungKrankheitUnfall = this._einkommenssicherungKrankheitUnfall?.DeepCopy();
            output._einkommenssicherungPflege = this._einkommenssicherungPflege?.DeepCopy();
            output._vorzeitigerRentenbeginn = this._vorzeitigerRentenbeginn?.DeepCopy();
            output._ausnutzungSteuerlicherVorteile = this._ausnutzungSteuerlicherVorteile?.DeepCopy();
            output._absicherungFamilieImTodesfall = this._absicherungFamilieImTodesfall?.DeepCopy();
            output._vorausschauendePlanungErbfolge = this._vorausschauendePlanungErbfolge?.DeepCopy();
            output._vorsorgeKinderAusbildung = this._vorsorgeKinderAusbildung?.DeepCopy();
            output._kapitalanlage = this._kapitalanlage?.DeepCopy();
            output._entschuldungEigengenutzeImmobilie = this._entschuldungEigengenutzeImmobilie?.DeepCopy();
            output._absicherungSachVermoegenswerte = this._absicherungSachVermoegenswerte?.DeepCopy();
            output._wohnenimEigenheim = this._wohnenimEigenheim?.DeepCopy();
            output._staaatlicheFoerderungen = this._staaatlicheFoerderungen?.DeepCopy();
            output._inflationsschutzKapital = this._inflationsschutzKapital?.DeepCopy();
            output._versorgungslueckeImAlterSchliessen = this._versorgungslueckeImAlterSchliessen?.DeepCopy();
            output._immobilieAlsAltersvorsorge = this._immobilieAlsAltersvorsorge?.DeepCopy();
            output._betrieblicheAltersvorsorge = this._betrieblicheAltersvorsorge?.DeepCopy();
            output._vermoegenAufbauen = this._vermoegenAufbauen?.DeepCopy();
            output._vermoegenStrukturieren = this._vermoegenStrukturieren?.DeepCopy();
            output._finanzielleUnabhaengigkeit = this._finanzielleUnabhaengigkeit?.DeepCopy();
            output._sonstigesZiel = this._sonstigesZiel?.DeepCopy();
            output._einkommenssicherungBUEM = this._einkommenssicherungBUEM?.DeepCopy();
            // The copy's Kundenziele now yields the copied ZielDetails objects in the same order
            // as the original's.
            return output;
        }
    }
}
