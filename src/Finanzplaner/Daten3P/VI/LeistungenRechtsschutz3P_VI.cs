/*
 * Holds legal-expenses coverage in the 3P exchange form and copies it to and from the kern record
 * LeistungenRechtsschutz. ConvertToKern writes this object's values into a kern record, and
 * ConvertFromKern reads a kern record into this object and returns it. Both take the same
 * Fall_3PHelper, stop on a null argument before any value moves, and handle the values in one
 * fixed order: sum insured, eight yes/no values, deductible, then the kind of sum insured. Every
 * value except the kind goes through a SetGet call; the kind goes through
 * DeckungssummeArt3pConverter instead.
 */
namespace Finanzplaner.Daten3P.VI
{ 
    using System;
    using Konverter;
    using Finanzplaner.Kundenverwaltung;
    using Enums;
    
    /// <summary>
    /// Exchange copy of legal-expenses coverage: the sum insured and its kind, an unlimited-cover
    /// flag, seven covered-area flags and the deductible. Every value is nullable, so "not stated"
    /// stays distinct from false or zero.
    /// </summary>
    public sealed class LeistungenRechtsschutz3P_VI :
        IConvertibleToKern<LeistungenRechtsschutz>,
        IConvertibleToKern<LeistungenRechtsschutz, Fall_3PHelper>,
        IConvertibleFromKern<LeistungenRechtsschutz, LeistungenRechtsschutz3P_VI>,
        IConvertibleFromKern<LeistungenRechtsschutz, LeistungenRechtsschutz3P_VI, Fall_3PHelper> 
    { 
        /// <summary>
        /// Backing field for the sum insured. The setter stores any value, negative ones included,
        /// and nothing in this class checks it against the attribute's MinValue of 0 or its
        /// MaxValue.
        /// </summary>
        private double? deckungssumme; 
        /// <summary>
        /// A null kind here is still handed to ToDeckungssummeArt together with the kern's current
        /// kind, so the converter alone decides what the kern receives when this side states no
        /// kind.
        /// </summary>
        private eDeckungssummeArt3P_VI? deckungssummeArt; 
        /// <summary>
        /// Backing fields for the unlimited-cover flag and the seven covered areas. This class
        /// never turns a null into false before handing the value to Fall_3PHelper.SetGet, so a
        /// flag that was never set travels as null.
        /// </summary>
        private bool? unbegrenzteDeckung; 
        private bool? privatRechtsschutz; 
        private bool? verkehrsRechtsschutz; 
        private bool? arbeitsRechtsschutz; 
        private bool? wohnungGrundstueckRechtsschutz; 
        private bool? mieterRechtsschutz; 
        private bool? vermieterRechtsschutz; 
        private bool? familienRechtsschutz; 
        /// <summary>
        /// Backing field for the deductible. Both conversion methods handle it after every coverage
        /// flag and before the kind of sum insured.
        /// </summary>
        private double? selbstbeteiligung; 
        
        /// <summary>
        /// Leaves every field null, so a new instance states nothing until its properties are set
        /// or ConvertFromKern fills it.
        /// </summary>
        public LeistungenRechtsschutz3P_VI() 
        { 
        }
        
        /// <summary>
        /// The MaxValue string uses dots as thousands separators, so it reads as 100 million, not
        /// 100.0.
        /// </summary>
        [Fall3PPropAttribute(UseForComparisonMIRINIA = true, Kommentar = "???", MinValue = "0", DatenTyp = "Double (nullbar)", MaxValue = "100.000.000", NameGUI = "Versicherungssumme", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public double? Deckungssumme
        { 
            // A plain get/set pair with no range check and no change notification. Every property
            // below has the same shape around its own backing field.
            get
            {
                return this.deckungssumme;
            }
            set
            {
                this.deckungssumme = value;
            }
        }

        /// <summary>
        /// This enum value is never passed through SetGet. Both conversion methods map it
        /// separately through DeckungssummeArt3pConverter, after all other values.
        /// </summary>
        [Fall3PPropAttribute(DatenTyp = "eDeckungssummeArt3P_VI (nullbar)", NameGUI = "Vorgabe Wert", Kommentar = "???", UseForComparisonMIRINIA = false, PfadGUI = "???")]
        public eDeckungssummeArt3P_VI? DeckungssummeArt
        { 
            get
            {
                return this.deckungssummeArt;
            }
            set
            {
                this.deckungssummeArt = value;
            }
        }

        [Fall3PPropAttribute(UseForComparisonMIRINIA = true, Kommentar = "Angabe, ob unbegrenzte Deckung besteht.", DatenTyp = "Boolean (nullbar)", NameGUI = "Unbegrenzte Deckung", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public bool? UnbegrenzteDeckung
        { 
            get
            {
                return this.unbegrenzteDeckung;
            }
            set
            {
                this.unbegrenzteDeckung = value;
            }
        }

        /// <summary>
        /// Each coverage flag carries the same attribute pattern: the comparison flag set to true,
        /// the nullable Boolean type text, and a GUI name and path. The accessors themselves never
        /// read the attribute.
        /// </summary>
        [Fall3PPropAttribute(UseForComparisonMIRINIA = true, Kommentar = "Gibt an, ob die Versicherung Privat-Rechtsschutz beinhaltet.", DatenTyp = "Boolean (nullbar)", NameGUI = "Privat-Rechtsschutz", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public bool? PrivatRechtsschutz
        { 
            get
            {
                return this.privatRechtsschutz;
            }
            set
            {
                this.privatRechtsschutz = value;
            }
        }

        [Fall3PPropAttribute(UseForComparisonMIRINIA = true, Kommentar = "Gibt an, ob die Versicherung Verkehrs-Rechtsschutz beinhaltet.", DatenTyp = "Boolean (nullbar)", NameGUI = "Verkehrs-Rechtsschutz", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public bool? VerkehrsRechtsschutz
        { 
            get
            {
                return this.verkehrsRechtsschutz;
            }
            set
            {
                this.verkehrsRechtsschutz = value;
            }
        }

        [Fall3PPropAttribute(UseForComparisonMIRINIA = true, Kommentar = "Gibt an, ob die Versicherung Berufs-/Arbeits-Rechtsschutz beinhaltet.", DatenTyp = "Boolean (nullbar)", NameGUI = "Berufs-/Arbeits-Rechtsschutz", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public bool? ArbeitsRechtsschutz
        { 
            get
            {
                return this.arbeitsRechtsschutz;
            }
            set
            {
                this.arbeitsRechtsschutz = value;
            }
        }

        [Fall3PPropAttribute(UseForComparisonMIRINIA = true, Kommentar = "Gibt an, ob die Versicherung Wohnungs-/Grund\u00ADstücks-Rechtsschutz beinhaltet.", DatenTyp = "Boolean (nullbar)", NameGUI = "Wohnungs-/Grund\u00ADstücks-Rechtsschutz", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public bool? WohnungGrundstueckRechtsschutz
        { 
            get
            {
                return this.wohnungGrundstueckRechtsschutz;
            }
            set
            {
                this.wohnungGrundstueckRechtsschutz = value;
            }
        }

        [Fall3PPropAttribute(UseForComparisonMIRINIA = true, Kommentar = "Gibt an, ob die Versicherung Mieter/Eigentums-Rechtsschutz beinhaltet.", DatenTyp = "Boolean (nullbar)", NameGUI = "Mieter/Eigentums-Rechtsschutz", PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)")]
        public bool? MieterRechtsschutz
        { 
            get
            {
                return this.mieterRechtsschutz;
            }
            set
            {
                this.mieterRechtsschutz = value;
            }
        }

        [Fall3PPropAttribute(UseForComparisonMIRINIA = true, Kommentar = "???", DatenTyp = "Boolean (nullbar)", NameGUI = "Vermieter Rechtsschutzversicherung", PfadGUI = "???")]
        public bool? VermieterRechtsschutz
        { 
            get
            {
                return this.vermieterRechtsschutz;
            }
            set
            {
                this.vermieterRechtsschutz = value;
            }
        }

        [Fall3PPropAttribute(UseForComparisonMIRINIA = true, Kommentar = "???", DatenTyp = "Boolean (nullbar)", NameGUI = "Familien Rechtsschutz", PfadGUI = "Familien Rechtsschutz")]
        public bool? FamilienRechtsschutz
        { 
            get
            {
                return this.familienRechtsschutz;
            }
            set
            {
                this.familienRechtsschutz = value;
            }
        }

        /// <summary>
        /// UseForComparisonMIRINIA is false only here and on DeckungssummeArt; the sum insured and
        /// every coverage flag are marked true.
        /// </summary>
        [Fall3PPropAttribute(UseForComparisonMIRINIA = false, Kommentar = "???", MinValue = "0", DatenTyp = "Double (nullbar)", NameGUI = "Selbstbeteiligung")]
        public double? Selbstbeteiligung
        { 
            get
            {
                return this.selbstbeteiligung;
            }
            set
            {
                this.selbstbeteiligung = value;
            }
        }

        /// <summary>
        /// Copies this object's values into the kern record. If either argument is null it returns
        /// without changing anything and without signalling it.
        /// </summary>
        public void ConvertToKern(LeistungenRechtsschutz leistungenRechtsschutz, Fall_3PHelper helper)
        { 
            // Both checks come before the first SetGet call. A null helper therefore also stops
            // the flag calls that use the static Fall_3PHelper.SetGet, even though those calls
            // never use the helper instance.
            if(leistungenRechtsschutz == null)
                return;
            if(helper == null)
                return;

            // Only the sum insured and the deductible go through the helper instance. The coverage
            // flags use the static Fall_3PHelper.SetGet, which is not given the helper passed in
            // here.
            helper.SetGet(
                Deckungssumme, 
                leistungenRechtsschutz.Deckungssumme, 
                x => Deckungssumme = x, 
                x => leistungenRechtsschutz.Deckungssumme = x,
                eDirection.toKern);

            // Each flag is passed as its current value on this side, its current value on the
            // kern, a setter lambda for each side, and the direction. A flag added to the class
            // needs a call like this here and a matching one in ConvertFromKern, or it will not be
            // copied.
            Fall_3PHelper.SetGet(
                UnbegrenzteDeckung, 
                leistungenRechtsschutz.UnbegrenzteDeckung, 
                x => UnbegrenzteDeckung = x, 
                x => leistungenRechtsschutz.UnbegrenzteDeckung = x,
                eDirection.toKern);

            Fall_3PHelper.SetGet(
                PrivatRechtsschutz, 
                leistungenRechtsschutz.PrivatRechtsschutz, 
                x => PrivatRechtsschutz = x, 
                x => leistungenRechtsschutz.PrivatRechtsschutz = x,
                eDirection.toKern);

            Fall_3PHelper.SetGet(
                VerkehrsRechtsschutz, 
                leistungenRechtsschutz.VerkehrsRechtsschutz, 
                x => VerkehrsRechtsschutz = x, 
                x => leistungenRechtsschutz.VerkehrsRechtsschutz = x,
                eDirection.toKern);

            Fall_3PHelper.SetGet(
                ArbeitsRechtsschutz, 
                leistungenRechtsschutz.ArbeitsRechtsschutz, 
                x => ArbeitsRechtsschutz = x, 
                x => leistungenRechtsschutz.ArbeitsRechtsschutz = x,
                eDirection.toKern);

            Fall_3PHelper.SetGet(
                WohnungGrundstueckRechtsschutz, 
                leistungenRechtsschutz.WohnungGrundstueckRechtsschutz, 
                x => WohnungGrundstueckRechtsschutz = x, 
                x => leistungenRechtsschutz.WohnungGrundstueckRechtsschutz = x,
                eDirection.toKern);

            Fall_3PHelper.SetGet(
                MieterRechtsschutz, 
                leistungenRechtsschutz.MieterRechtsschutz, 
                x => MieterRechtsschutz = x, 
                x => leistungenRechtsschutz.MieterRechtsschutz = x,
                eDirection.toKern);

            Fall_3PHelper.SetGet(
                VermieterRechtsschutz, 
                leistungenRechtsschutz.VermieterRechtsschutz, 
                x => VermieterRechtsschutz = x, 
                x => leistungenRechtsschutz.VermieterRechtsschutz = x,
                eDirection.toKern);

            Fall_3PHelper.SetGet(
                FamilienRechtsschutz, 
                leistungenRechtsschutz.FamilienRechtsschutz, 
                x => FamilienRechtsschutz = x, 
                x => leistungenRechtsschutz.FamilienRechtsschutz = x,
                eDirection.toKern);

            // The kern record calls the deductible Selbstbehalt, so the two names are mapped onto
            // each other in both directions. The cast to double throws if a null value reaches
            // this setter.
            helper.SetGet(
                Selbstbeteiligung, 
                leistungenRechtsschutz.Selbstbehalt, 
                x => Selbstbeteiligung = x, 
                x => leistungenRechtsschutz.Selbstbehalt = (double)x,
                eDirection.toKern);

            // The converter also receives the kern's current kind. Its result always replaces the
            // kern field, even when DeckungssummeArt is null on this side.
            leistungenRechtsschutz.DeckungssummeArt = DeckungssummeArt3pConverter.ToDeckungssummeArt(
                DeckungssummeArt, 
                leistungenRechtsschutz.DeckungssummeArt);
        }
        
        /// <summary>
        /// Fills this instance from the kern record and returns the receiver itself. If either
        /// argument is null it returns null and leaves this instance unchanged.
        /// </summary>
        public LeistungenRechtsschutz3P_VI ConvertFromKern(LeistungenRechtsschutz leistungenRechtsschutz, Fall_3PHelper helper)
        { 
            // On success the method returns this, so a null result is the only way a caller can
            // tell that nothing was copied; no exception is thrown.
            if(leistungenRechtsschutz == null)
                return null;
            if(helper == null)
                return null;

            // Same order and same split as in ConvertToKern: the helper instance handles the sum
            // insured and the deductible, and the static SetGet handles the flags. The eDirection
            // value fromKern is what separates these calls from their ConvertToKern counterparts.
            helper.SetGet(
                Deckungssumme, 
                leistungenRechtsschutz.Deckungssumme, 
                x => Deckungssumme = x, 
                x => leistungenRechtsschutz.Deckungssumme = (double)x,
                eDirection.fromKern);

            // Eight static calls follow, one for each flag, in the order in which the properties
            // are declared. Keeping that order in step with ConvertToKern makes it easy to see
            // that a flag is not missing on one side.
            Fall_3PHelper.SetGet(
                UnbegrenzteDeckung, 
                leistungenRechtsschutz.UnbegrenzteDeckung, 
                x => UnbegrenzteDeckung = x, 
                x => leistungenRechtsschutz.UnbegrenzteDeckung = x,
                eDirection.fromKern
            );

            Fall_3PHelper.SetGet(
                PrivatRechtsschutz, 
                leistungenRechtsschutz.PrivatRechtsschutz, 
                x => PrivatRechtsschutz = x, 
                x => leistungenRechtsschutz.PrivatRechtsschutz = x,
                eDirection.fromKern
            );

            Fall_3PHelper.SetGet(
                VerkehrsRechtsschutz, 
                leistungenRechtsschutz.VerkehrsRechtsschutz, 
                x => VerkehrsRechtsschutz = x, 
                x => leistungenRechtsschutz.VerkehrsRechtsschutz = x,
                eDirection.fromKern
            );

            Fall_3PHelper.SetGet(
                ArbeitsRechtsschutz, 
                leistungenRechtsschutz.ArbeitsRechtsschutz, 
                x => ArbeitsRechtsschutz = x, 
                x => leistungenRechtsschutz.ArbeitsRechtsschutz = x,
                eDirection.fromKern
            );

            Fall_3PHelper.SetGet(
                WohnungGrundstueckRechtsschutz, 
                leistungenRechtsschutz.WohnungGrundstueckRechtsschutz, 
                x => WohnungGrundstueckRechtsschutz = x, 
                x => leistungenRechtsschutz.WohnungGrundstueckRechtsschutz = x,
                eDirection.fromKern
            );

            Fall_3PHelper.SetGet(
                MieterRechtsschutz, 
                leistungenRechtsschutz.MieterRechtsschutz, 
                x => MieterRechtsschutz = x, 
                x => leistungenRechtsschutz.MieterRechtsschutz = x,
                eDirection.fromKern
            );

            Fall_3PHelper.SetGet(
                VermieterRechtsschutz, 
                leistungenRechtsschutz.VermieterRechtsschutz, 
                x => VermieterRechtsschutz = x, 
                x => leistungenRechtsschutz.VermieterRechtsschutz = x,
                eDirection.fromKern
            );

            Fall_3PHelper.SetGet(
                FamilienRechtsschutz, 
                leistungenRechtsschutz.FamilienRechtsschutz, 
                x => FamilienRechtsschutz = x, 
                x => leistungenRechtsschutz.FamilienRechtsschutz = x,
                eDirection.fromKern
            );

            // The kern's Selbstbehalt fills Selbstbeteiligung here, and the kern-side setter
            // lambda uses the same double cast as in ConvertToKern.
            helper.SetGet(
                Selbstbeteiligung, 
                leistungenRechtsschutz.Selbstbehalt, 
                x => Selbstbeteiligung = x, 
                x => leistungenRechtsschutz.Selbstbehalt = (double)x,
                eDirection.fromKern
            );

            // This assignment is unconditional, so whatever DeckungssummeArt this instance held
            // before is always overwritten by the converter's result.
            DeckungssummeArt = DeckungssummeArt3pConverter.FromDeckungssummeArt(leistungenRechtsschutz.DeckungssummeArt);

            // Returns the receiver, not a copy. For example, new
            // LeistungenRechtsschutz3P_VI().ConvertFromKern(kern, helper) yields that same new
            // instance, now filled, and can be used in one expression.
            return this;
        }
    }
}
