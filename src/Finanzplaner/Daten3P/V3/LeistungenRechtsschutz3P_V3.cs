/*
 * Carries a policy's legal-protection benefit data and copies it between this instance and a
 * Kundenverwaltung.LeistungenRechtsschutz object. The data consists of a coverage sum, a coverage
 * kind, a flag for unlimited coverage, one flag per covered area and a deductible. The nullable
 * Double values go through the instance method helper.SetGet, and the nullable Boolean flags go
 * through the static Fall_3PHelper.SetGet. Each call receives both current values, a setter lambda
 * per side and a direction flag. The enum DeckungssummeArt is handled last in each method by
 * DeckungssummeArt3pConverter rather than by SetGet. ConvertToKern works on the supplied object;
 * ConvertFromKern fills this instance and returns it.
 */
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.Daten3P.V3.Konverter;
using System;

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// Most properties share their name with the Kern property they map to. The exception is
    /// Selbstbeteiligung, which pairs with the Kern property Selbstbehalt.
    /// </summary>
    public sealed class LeistungenRechtsschutz3P_V3
        : IConvertibleToKern<Kundenverwaltung.LeistungenRechtsschutz>,
            IConvertibleToKern<Kundenverwaltung.LeistungenRechtsschutz, Fall_3PHelper>,
            IConvertibleFromKern<Kundenverwaltung.LeistungenRechtsschutz, LeistungenRechtsschutz3P_V3>,
            IConvertibleFromKern<
                Kundenverwaltung.LeistungenRechtsschutz,
                LeistungenRechtsschutz3P_V3,
                Fall_3PHelper
            >
    {
        #region Public Properties

        /// <summary>
        /// Fall3PProp stores display and range metadata as strings. MaxValue "100.000.000" groups
        /// its digits with dots, unlike the plain "5000" style, so it only reads as a number under
        /// a culture that uses the dot as a thousands separator. UseForComparisonMIRINIA is true
        /// here, while DeckungssummeArt and Selbstbeteiligung set it to false.
        /// </summary>
        [Fall3PProp(
            Kommentar = "???",
            UseForComparisonMIRINIA = true,
            MinValue = "0",
            NameGUI = "Versicherungssumme",
            MaxValue = "100.000.000",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            DatenTyp = "Double (nullbar)"
        )]
        public Double? Deckungssumme { get; set; }

        /// <summary>
        /// This value is never passed to SetGet. Each conversion method assigns it separately
        /// through DeckungssummeArt3pConverter after all other properties have been handled, and
        /// null stands for no coverage kind.
        /// </summary>
        [Fall3PProp(
            NameGUI = "Vorgabe Wert",
            PfadGUI = "???",
            Kommentar = "???",
            DatenTyp = "eDeckungssummeArt3P_V3 (nullbar)",
            UseForComparisonMIRINIA = false
        )]
        public eDeckungssummeArt3P_V3? DeckungssummeArt { get; set; }

        /// <summary>
        /// Like every flag in this class, this is a Boolean?, so it has three states: true, false,
        /// and null for no value. Null is carried through SetGet like any other value.
        /// </summary>
        [Fall3PProp(
            NameGUI = "Unbegrenzte Deckung",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Angabe, ob unbegrenzte Deckung besteht.",
            DatenTyp = "Boolean (nullbar)",
            UseForComparisonMIRINIA = true
        )]
        public Boolean? UnbegrenzteDeckung { get; set; }

        [Fall3PProp(
            NameGUI = "Privat-Rechtsschutz",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Gibt an, ob die Versicherung Privat-Rechtsschutz beinhaltet.",
            DatenTyp = "Boolean (nullbar)",
            UseForComparisonMIRINIA = true
        )]
        public Boolean? PrivatRechtsschutz { get; set; }

        [Fall3PProp(
            NameGUI = "Verkehrs-Rechtsschutz",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Gibt an, ob die Versicherung Verkehrs-Rechtsschutz beinhaltet.",
            DatenTyp = "Boolean (nullbar)",
            UseForComparisonMIRINIA = true
        )]
        public Boolean? VerkehrsRechtsschutz { get; set; }

        [Fall3PProp(
            NameGUI = "Berufs-/Arbeits-Rechtsschutz",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Gibt an, ob die Versicherung Berufs-/Arbeits-Rechtsschutz beinhaltet.",
            DatenTyp = "Boolean (nullbar)",
            UseForComparisonMIRINIA = true
        )]
        public Boolean? ArbeitsRechtsschutz { get; set; }

        [Fall3PProp(
            NameGUI = "Wohnungs-/Grund\u00ADstücks-Rechtsschutz",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Gibt an, ob die Versicherung Wohnungs-/Grund\u00ADstücks-Rechtsschutz beinhaltet.",
            DatenTyp = "Boolean (nullbar)",
            UseForComparisonMIRINIA = true
        )]
        public Boolean? WohnungGrundstueckRechtsschutz { get; set; }

        [Fall3PProp(
            NameGUI = "Mieter/Eigentums-Rechtsschutz",
            PfadGUI = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Gibt an, ob die Versicherung Mieter/Eigentums-Rechtsschutz beinhaltet.",
            DatenTyp = "Boolean (nullbar)",
            UseForComparisonMIRINIA = true
        )]
        public Boolean? MieterRechtsschutz { get; set; }

        [Fall3PProp(
            NameGUI = "Vermieter Rechtsschutzversicherung",
            PfadGUI = "???",
            Kommentar = "???",
            DatenTyp = "Boolean (nullbar)",
            UseForComparisonMIRINIA = true
        )]
        public Boolean? VermieterRechtsschutz { get; set; }

        [Fall3PProp(
            NameGUI = "Familien Rechtsschutz",
            PfadGUI = "Familien Rechtsschutz",
            Kommentar = "???",
            DatenTyp = "Boolean (nullbar)",
            UseForComparisonMIRINIA = true
        )]
        public Boolean? FamilienRechtsschutz { get; set; }

        /// <summary>
        /// Unlike the coverage sum, this value has a MinValue of "0" but no MaxValue and no
        /// PfadGUI.
        /// </summary>
        [Fall3PProp(
            NameGUI = "Selbstbeteiligung",
            Kommentar = "???",
            DatenTyp = "Double (nullbar)",
            MinValue = "0",
            UseForComparisonMIRINIA = false
        )]
        public Double? Selbstbeteiligung { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Processes the properties in this order: Deckungssumme, the eight flags,
        /// Selbstbeteiligung, and finally DeckungssummeArt. Each SetGet call passes
        /// eDirection.toKern.
        /// </summary>
        public void ConvertToKern(
            Kundenverwaltung.LeistungenRechtsschutz leistungenRechtsschutz,
            Fall_3PHelper helper
        )
        {
            // If the target or the helper is null, nothing is written, including DeckungssummeArt.
            // This check also covers the static flag calls, even though they never use the helper
            // instance.
            if (leistungenRechtsschutz == null || helper == null)
            {
                return;
            }

            // Only the Double-typed values use the helper instance's SetGet; the flags below call
            // the static overload instead.
            helper.SetGet(
                Deckungssumme,
                leistungenRechtsschutz.Deckungssumme,
                wert =>
                {
                    Deckungssumme = wert;
                },
                wert =>
                {
                    leistungenRechtsschutz.Deckungssumme = wert;
                },
                eDirection.toKern
            );

            // This static call receives no helper instance, so any state held by the helper cannot
            // influence how the Boolean flags are handled.
            Fall_3PHelper.SetGet(
                UnbegrenzteDeckung,
                leistungenRechtsschutz.UnbegrenzteDeckung,
                wert => { UnbegrenzteDeckung = wert; },
                wert => { leistungenRechtsschutz.UnbegrenzteDeckung = wert; },
                eDirection.toKern
            );

            Fall_3PHelper.SetGet(
                PrivatRechtsschutz,
                leistungenRechtsschutz.PrivatRechtsschutz,
                wert => { PrivatRechtsschutz = wert; },
                wert => { leistungenRechtsschutz.PrivatRechtsschutz = wert; },
                eDirection.toKern
            );

            Fall_3PHelper.SetGet(
                VerkehrsRechtsschutz,
                leistungenRechtsschutz.VerkehrsRechtsschutz,
                wert => { VerkehrsRechtsschutz = wert; },
                wert => { leistungenRechtsschutz.VerkehrsRechtsschutz = wert; },
                eDirection.toKern
            );

            Fall_3PHelper.SetGet(
                ArbeitsRechtsschutz,
                leistungenRechtsschutz.ArbeitsRechtsschutz,
                wert => { ArbeitsRechtsschutz = wert; },
                wert => { leistungenRechtsschutz.ArbeitsRechtsschutz = wert; },
                eDirection.toKern
            );

            Fall_3PHelper.SetGet(
                WohnungGrundstueckRechtsschutz,
                leistungenRechtsschutz.WohnungGrundstueckRechtsschutz,
                wert => { WohnungGrundstueckRechtsschutz = wert; },
                wert => { leistungenRechtsschutz.WohnungGrundstueckRechtsschutz = wert; },
                eDirection.toKern
            );

            Fall_3PHelper.SetGet(
                MieterRechtsschutz,
                leistungenRechtsschutz.MieterRechtsschutz,
                wert => { MieterRechtsschutz = wert; },
                wert => { leistungenRechtsschutz.MieterRechtsschutz = wert; },
                eDirection.toKern
            );

            Fall_3PHelper.SetGet(
                VermieterRechtsschutz,
                leistungenRechtsschutz.VermieterRechtsschutz,
                wert => { VermieterRechtsschutz = wert; },
                wert => { leistungenRechtsschutz.VermieterRechtsschutz = wert; },
                eDirection.toKern
            );

            Fall_3PHelper.SetGet(
                FamilienRechtsschutz,
                leistungenRechtsschutz.FamilienRechtsschutz,
                wert => { FamilienRechtsschutz = wert; },
                wert => { leistungenRechtsschutz.FamilienRechtsschutz = wert; },
                eDirection.toKern
            );

            // The property names differ across the two sides, so renaming either one means
            // updating both the Kern getter argument and the Kern setter lambda.
            helper.SetGet(
                Selbstbeteiligung,
                leistungenRechtsschutz.Selbstbehalt,
                wert =>
                {
                    Selbstbeteiligung = wert;
                },
                wert =>
                {
                    leistungenRechtsschutz.Selbstbehalt = wert;
                },
                eDirection.toKern
            );

            // The converter is given the DTO's value together with the Kern object's current
            // DeckungssummeArt. Its result is assigned directly to the Kern property, replacing
            // the previous value on every call that gets past the null check.
            leistungenRechtsschutz.DeckungssummeArt = DeckungssummeArt3pConverter.ToDeckungssummeArt(
                DeckungssummeArt,
                leistungenRechtsschutz.DeckungssummeArt
            );
        }

        /// <summary>
        /// Makes the same sequence of calls as ConvertToKern but passes eDirection.fromKern, and it
        /// updates this instance rather than a new object.
        /// </summary>
        public LeistungenRechtsschutz3P_V3 ConvertFromKern(
            Kundenverwaltung.LeistungenRechtsschutz leistungenRechtsschutz,
            Fall_3PHelper helper
        )
        {
            // Returns null rather than this when either argument is null, so a caller chaining on
            // the result must check for null first.
            if (leistungenRechtsschutz == null || helper == null)
            {
                return null;
            }

            helper.SetGet(
                Deckungssumme,
                leistungenRechtsschutz.Deckungssumme,
                wert =>
                {
                    Deckungssumme = wert;
                },
                wert =>
                {
                    leistungenRechtsschutz.Deckungssumme = wert;
                },
                eDirection.fromKern
            );

            // The flag calls use the static SetGet here too, mirroring ConvertToKern flag for
            // flag.
            Fall_3PHelper.SetGet(
                UnbegrenzteDeckung,
                leistungenRechtsschutz.UnbegrenzteDeckung,
                wert => { UnbegrenzteDeckung = wert; },
                wert => { leistungenRechtsschutz.UnbegrenzteDeckung = wert; },
                eDirection.fromKern
            );

            Fall_3PHelper.SetGet(
                PrivatRechtsschutz,
                leistungenRechtsschutz.PrivatRechtsschutz,
                wert => { PrivatRechtsschutz = wert; },
                wert => { leistungenRechtsschutz.PrivatRechtsschutz = wert; },
                eDirection.fromKern
            );

            Fall_3PHelper.SetGet(
                VerkehrsRechtsschutz,
                leistungenRechtsschutz.VerkehrsRechtsschutz,
                wert => { VerkehrsRechtsschutz = wert; },
                wert => { leistungenRechtsschutz.VerkehrsRechtsschutz = wert; },
                eDirection.fromKern
            );

            Fall_3PHelper.SetGet(
                ArbeitsRechtsschutz,
                leistungenRechtsschutz.ArbeitsRechtsschutz,
                wert => { ArbeitsRechtsschutz = wert; },
                wert => { leistungenRechtsschutz.ArbeitsRechtsschutz = wert; },
                eDirection.fromKern
            );

            Fall_3PHelper.SetGet(
                WohnungGrundstueckRechtsschutz,
                leistungenRechtsschutz.WohnungGrundstueckRechtsschutz,
                wert => { WohnungGrundstueckRechtsschutz = wert; },
                wert => { leistungenRechtsschutz.WohnungGrundstueckRechtsschutz = wert; },
                eDirection.fromKern
            );

            Fall_3PHelper.SetGet(
                MieterRechtsschutz,
                leistungenRechtsschutz.MieterRechtsschutz,
                wert => { MieterRechtsschutz = wert; },
                wert => { leistungenRechtsschutz.MieterRechtsschutz = wert; },
                eDirection.fromKern
            );

            Fall_3PHelper.SetGet(
                VermieterRechtsschutz,
                leistungenRechtsschutz.VermieterRechtsschutz,
                wert => { VermieterRechtsschutz = wert; },
                wert => { leistungenRechtsschutz.VermieterRechtsschutz = wert; },
                eDirection.fromKern
            );

            Fall_3PHelper.SetGet(
                FamilienRechtsschutz,
                leistungenRechtsschutz.FamilienRechtsschutz,
                wert => { FamilienRechtsschutz = wert; },
                wert => { leistungenRechtsschutz.FamilienRechtsschutz = wert; },
                eDirection.fromKern
            );

            // The Kern value Selbstbehalt is read here, paired with the Selbstbeteiligung setter
            // of this instance.
            helper.SetGet(
                Selbstbeteiligung,
                leistungenRechtsschutz.Selbstbehalt,
                wert =>
                {
                    Selbstbeteiligung = wert;
                },
                wert =>
                {
                    leistungenRechtsschutz.Selbstbehalt = wert;
                },
                eDirection.fromKern
            );

            // Unlike ConvertToKern, the converter here gets only the Kern value, and its result
            // always replaces this instance's DeckungssummeArt, whatever value it held before.
            DeckungssummeArt = DeckungssummeArt3pConverter.FromDeckungssummeArt(
                leistungenRechtsschutz.DeckungssummeArt
            );

            // Returns this same instance, now updated, so the call can be chained.
            return this;
        }

        #endregion
    }
}
