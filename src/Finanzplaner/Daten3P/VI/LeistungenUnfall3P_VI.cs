/*
 * Holds the benefit amounts of an accident insurance contract as nullable fields and copies them
 * to and from a core UnfallVersicherungVertrag. Each field carries Fall3PProp metadata giving its
 * screen label, its screen path, its data type and, for some fields, a value range. ConvertToKern
 * writes this object's values into a contract the caller already owns. ConvertFromKern fills this
 * object from such a contract and returns it. Both methods pass Beschreibung through
 * Fall_3PHelper.SetGet with a direction flag, and both stop early when the contract or the helper
 * is null.
 */
using System;
using Finanzplaner.Ressourcen;
using Kern = Finanzplaner;

namespace Finanzplaner.Daten3P
{
    namespace VI
    {
        using Enums;
        using Konverter;

        /// <summary>
        /// Declares conversion in both directions for the core accident contract; the two methods
        /// below are the variants that take a Fall_3PHelper.
        /// </summary>
        public sealed class LeistungenUnfall3P_VI :
                IConvertibleToKern<Kern.UnfallVersicherungVertrag>
            ,   IConvertibleToKern<Kern.UnfallVersicherungVertrag, Konverter.Fall_3PHelper>
            ,   IConvertibleFromKern<Kern.UnfallVersicherungVertrag, LeistungenUnfall3P_VI>
            ,   IConvertibleFromKern<Kern.UnfallVersicherungVertrag, LeistungenUnfall3P_VI, Fall_3PHelper>
        {
            /// <summary>
            /// MinValue and MaxValue are strings written with dot grouping, so "2.000.000" means
            /// two million; the conversion methods in this class do not check any field against
            /// these bounds.
            /// </summary>
            [Fall3PProp(NameGUI = "Invaliditätsgrundsumme",
                MaxValue = "2.000.000",
                PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                Kommentar = "Die Höhe der Invaliditätsgrundsumme (in €).",
                DatenTyp = "Double (nullbar)",
                MinValue = "0")]
            public double? Invaliditaetsgrundsumme { get; set; }

            [Fall3PProp(NameGUI = "Unfallrente mtl.",
                MaxValue = "10.000",
                PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                Kommentar = "Die Höhe der mtl. Unfallrente (in €).",
                DatenTyp = "Double (nullbar)",
                MinValue = "0")]
            public double? UnfallRente { get; set; }

            [Fall3PProp(NameGUI = "Krankengeld",
                MaxValue = "200",
                PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                Kommentar = "Die Höhe des Krankengelds (in €).",
                DatenTyp = "Double (nullbar)",
                MinValue = "0")]
            public double? Krankengeld { get; set; }

            [Fall3PProp(NameGUI = "Krankenhaustagegeld",
                MaxValue = "200",
                PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                Kommentar = "Die Höhe des Krankenhaustagegelds (in €).",
                DatenTyp = "Double (nullbar)",
                MinValue = "0")]
            public double? Krankenhaustagegeld { get; set; }

            /// <summary>
            /// Unlike the four amounts above, this field has no MinValue or MaxValue in its
            /// metadata.
            /// </summary>
            [Fall3PProp(NameGUI = "Genesungsgeld",
                PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                Kommentar = "Die Höhe des Genesungsgelds (in €).",
                DatenTyp = "Double (nullbar)")]
            public double? Genesungsgeld { get; set; }

            /// <summary>
            /// Although the label reads "Krankengeld (2. Spalte)", this is an integer count of
            /// waiting days, and it maps to the core property KrankengeldAbTag.
            /// </summary>
            [Fall3PProp(NameGUI = "Krankengeld (2. Spalte)",
                MaxValue = "1.000",
                PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                Kommentar = "Die Anzahl der Karenztage für das Krankengeld.",
                DatenTyp = "Int32 (nullbar)",
                MinValue = "0")]
            public int? KrankengeldKarenzzeit { get; set; }

            [Fall3PProp(NameGUI = "Todesfallleistung",
                MaxValue = "1.000.000",
                PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                Kommentar = "Die Höhe der Todesfallleistung (in €).",
                DatenTyp = "Double (nullbar)",
                MinValue = "0")]
            public double? Todesfallleistung { get; set; }

            /// <summary>
            /// This enum belongs to this format and is translated to and from the core progression
            /// value by UnfallProgression3pConverter.
            /// </summary>
            [Fall3PProp(NameGUI = "Progression",
                PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                Kommentar = "Der Progressionstarif.",
                DatenTyp = "eUnfallProgression3P_VI (nullbar)")]
            public eUnfallProgression3P_VI? Progression { get; set; }

            [Fall3PProp(NameGUI = "Bergungskosten",
                PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                Kommentar = "Die Höhe der abgedeckten Bergungskosten (in €).",
                DatenTyp = "Double (nullbar)")]
            public double? Bergungskosten { get; set; }

            [Fall3PProp(NameGUI = "Kosmetische Operationen",
                PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                Kommentar = "Die Höhe der abgedeckten Kosten für kosmetische Operationen (in €).",
                DatenTyp = "Double (nullbar)")]
            public double? KosmetischeOperationen { get; set; }

            [Fall3PProp(NameGUI = "Übergangsleistung",
                PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                Kommentar = "Die Höhe der Übergangsleistung (in €).",
                DatenTyp = "Double (nullbar)")]
            public double? Uebergangsleistung { get; set; }

            [Fall3PProp(NameGUI = "Sofortleistung",
                PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                Kommentar = "Die Höhe der Sofortleistung (in €).",
                DatenTyp = "Double (nullbar)")]
            public double? Sofortleistung { get; set; }

            /// <summary>
            /// Beschreibung and Abdeckung are the only two fields here with UseForComparisonMIRINIA
            /// set to false, and their screen paths differ from the Leistung(en) path used by the
            /// other fields.
            /// </summary>
            [Fall3PProp(NameGUI = "Bemerkungen",
                PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Einfach | Schnellerfassung",
                Kommentar = "Bemerkungen zur Unfallversicherung.",
                DatenTyp = "String", UseForComparisonMIRINIA = false)]
            public string Beschreibung { get; set; }

            [Fall3PProp(NameGUI = "Abdeckung",
                PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Erweitert | Vertragsleistung(en) | Leistung(en)",
                Kommentar = "Die Art der Unfallabdeckung.",
                DatenTyp = "eUnfallAbdeckung3P_VI (nullbar)", UseForComparisonMIRINIA = false)]
            public eUnfallAbdeckung3P_VI? Abdeckung { get; set; }

            /// <summary>
            /// Writes into the supplied contract rather than creating one, so fields that are not
            /// written keep their previous core values.
            /// </summary>
            public void ConvertToKern(Kern.UnfallVersicherungVertrag leistungenUnfall, Fall_3PHelper helper)
            {
                // A null contract or helper returns silently and changes nothing.
                if (leistungenUnfall == null || helper == null)
                    return;

                // This is the same call as in ConvertFromKern: both a getter and a setter are
                // passed for each side, and eDirection.toKern selects which side receives the
                // value.
                Fall_3PHelper.SetGet(Beschreibung, leistungenUnfall.Beschreibung, p => Beschreibung = p, s => leistungenUnfall.Beschreibung = s, eDirection.toKern);

                // The double amounts go through the helper instance, which receives the nullable
                // value and a setter; whether a null clears the core property is decided inside
                // the helper.
                helper.ConvertToKern(Invaliditaetsgrundsumme, f => leistungenUnfall.Invaliditaetsgrundsumme = f);

                helper.ConvertToKern(UnfallRente, f => leistungenUnfall.UnfallRente = f);

                helper.ConvertToKern(Krankengeld, f => leistungenUnfall.Krankengeld = f);

                helper.ConvertToKern(Krankenhaustagegeld, f => leistungenUnfall.Krankenhaustagegeld = f);

                helper.ConvertToKern(Genesungsgeld, f => leistungenUnfall.Genesungsgeld = f);

                // The integer field uses the static Fall_3PHelper.ConvertToKern instead of the
                // instance method, and it copies the day count unchanged into KrankengeldAbTag.
                Fall_3PHelper.ConvertToKern(KrankengeldKarenzzeit, i => leistungenUnfall.KrankengeldAbTag = i);

                helper.ConvertToKern(Todesfallleistung, f => leistungenUnfall.Todesfallleistung = f);

                helper.ConvertToKern(Bergungskosten, f => leistungenUnfall.Bergungskosten = f);

                helper.ConvertToKern(KosmetischeOperationen, f => leistungenUnfall.KosmetischeOperationen = f);

                helper.ConvertToKern(Uebergangsleistung, f => leistungenUnfall.Uebergangsleistung = f);

                helper.ConvertToKern(Sofortleistung, f => leistungenUnfall.Sofortleistung = f);

                // The current core progression is passed along with the nullable enum, so the
                // result may depend on what the contract already holds. UnfallTarifEingaben is
                // dereferenced without a check, so it must be non-null here.
                leistungenUnfall.UnfallTarifEingaben.ProgressionvorhandeneUnfallversicherung = Enums.UnfallProgression3pConverter.ToUnfallProgression(Progression, leistungenUnfall.UnfallTarifEingaben.ProgressionvorhandeneUnfallversicherung);

                // As with progression, the existing core Abdeckung is passed to the converter
                // together with the nullable value from this object.
                leistungenUnfall.Abdeckung = UnfallAbdeckung3pConverter.ToUnfallAbdeckung(Abdeckung, leistungenUnfall.Abdeckung);
            }

            /// <summary>
            /// Fills and returns this same instance instead of a new object, so the caller gets
            /// back the reference it called the method on.
            /// </summary>
            public LeistungenUnfall3P_VI ConvertFromKern(Kern.UnfallVersicherungVertrag leistungenUnfall, Konverter.Fall_3PHelper helper)
            {
                // When either argument is null, the method returns null instead of this.
                if (leistungenUnfall == null || helper == null)
                    return null;

                // eDirection.fromKern makes SetGet move the value from the contract's Beschreibung
                // into this object.
                Fall_3PHelper.SetGet(Beschreibung, leistungenUnfall.Beschreibung, p => Beschreibung = p, s => leistungenUnfall.Beschreibung = s, eDirection.fromKern);

                // In this direction each amount is assigned directly without the helper, so core
                // values, including nulls, are copied as they are.
                Invaliditaetsgrundsumme = leistungenUnfall.Invaliditaetsgrundsumme;
                UnfallRente = leistungenUnfall.UnfallRente;
                Krankengeld = leistungenUnfall.Krankengeld;
                Krankenhaustagegeld = leistungenUnfall.Krankenhaustagegeld;
                Genesungsgeld = leistungenUnfall.Genesungsgeld;
                // This is the inverse of the KrankengeldAbTag mapping in ConvertToKern; for
                // example, a core value of 3 becomes KrankengeldKarenzzeit 3.
                KrankengeldKarenzzeit = leistungenUnfall.KrankengeldAbTag;
                Todesfallleistung = leistungenUnfall.Todesfallleistung;

                Bergungskosten = leistungenUnfall.Bergungskosten;
                KosmetischeOperationen = leistungenUnfall.KosmetischeOperationen;
                Uebergangsleistung = leistungenUnfall.Uebergangsleistung;
                Sofortleistung = leistungenUnfall.Sofortleistung;

                // The reverse converter takes only the core value, and UnfallTarifEingaben must
                // again be non-null.
                Progression = UnfallProgression3pConverter.FromUnfallProgression(leistungenUnfall.UnfallTarifEingaben.ProgressionvorhandeneUnfallversicherung);

                Abdeckung = UnfallAbdeckung3pConverter.FromUnfallAbdeckung(leistungenUnfall.Abdeckung);

                // Returning this lets the result be used directly as the filled third-party
                // object.
                return this;
            }
        }
    }
}
