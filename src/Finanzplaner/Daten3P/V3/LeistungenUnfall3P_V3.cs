/*
 * Carries the benefit figures of an accident insurance contract in the 3P V3 exchange format and
 * copies them to and from the core UnfallVersicherungVertrag. ConvertToKern pushes each nullable
 * value into the core contract through a Fall_3PHelper conversion call paired with a setter
 * delegate. ConvertFromKern reads the core fields back into this instance and returns it. The
 * progression tariff is the one value not held on the contract itself: it sits in
 * UnfallTarifEingaben and passes through UnfallProgression3pConverter in both directions. The
 * Fall3PProp attributes hold display names, GUI paths, type labels and value ranges, all as
 * strings.
 */
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.Daten3P.V3.Konverter;

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// Implements the to-core and from-core interfaces for the same contract type, each in a
    /// version with a Fall_3PHelper and one without.
    /// </summary>
    public sealed class LeistungenUnfall3P_V3 : IConvertibleToKern<UnfallVersicherungVertrag>, IConvertibleToKern<UnfallVersicherungVertrag, Fall_3PHelper>, IConvertibleFromKern<UnfallVersicherungVertrag, LeistungenUnfall3P_V3>, IConvertibleFromKern<UnfallVersicherungVertrag, LeistungenUnfall3P_V3, Fall_3PHelper>
    {
        /// <summary>
        /// Bounds are strings in German digit grouping, so MaxValue "2.000.000" means two million
        /// and MinValue "0" is the lower bound.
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
        /// Unlike the amounts above, this attribute sets no MinValue or MaxValue; Bergungskosten,
        /// KosmetischeOperationen, Uebergangsleistung and Sofortleistung also have none.
        /// </summary>
        [Fall3PProp(NameGUI = "Genesungsgeld",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
            Kommentar = "Die Höhe des Genesungsgelds (in €).",
            DatenTyp = "Double (nullbar)")]
        public double? Genesungsgeld { get; set; }

        /// <summary>
        /// Holds a count of waiting days, not an amount, although its GUI label reuses Krankengeld
        /// and marks the second column. In both conversions it pairs with the core field
        /// KrankengeldAbTag, so its name differs from the core side.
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

        [Fall3PProp(NameGUI = "Progression",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
            Kommentar = "Der Progressionstarif.",
            DatenTyp = "eUnfallProgression3P_V3 (nullbar)")]
        public eUnfallProgression3P_V3? Progression { get; set; }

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
        /// Writes this object's values into the given core contract and does nothing if either
        /// argument is null. Each setter delegate takes a plain double while the property is
        /// nullable, so the helper decides from the nullable value whether the delegate runs and
        /// what reaches the contract.
        /// </summary>
        public void ConvertToKern(UnfallVersicherungVertrag leistungenUnfall, Fall_3PHelper helper)
        {
            if (leistungenUnfall == null || helper == null)
            {
                return;
            }
            helper.ConvertToKern(Invaliditaetsgrundsumme, delegate (double d)
            {
                leistungenUnfall.Invaliditaetsgrundsumme = d;
            });
            helper.ConvertToKern(UnfallRente, delegate (double d)
            {
                leistungenUnfall.UnfallRente = d;
            });
            helper.ConvertToKern(Krankengeld, delegate (double d)
            {
                leistungenUnfall.Krankengeld = d;
            });
            helper.ConvertToKern(Krankenhaustagegeld, delegate (double d)
            {
                leistungenUnfall.Krankenhaustagegeld = d;
            });
            helper.ConvertToKern(Genesungsgeld, delegate (double d)
            {
                leistungenUnfall.Genesungsgeld = d;
            });
            // The int overload is called statically on Fall_3PHelper rather than on the helper
            // instance, and its delegate fills KrankengeldAbTag.
            Fall_3PHelper.ConvertToKern(KrankengeldKarenzzeit, delegate (int i)
            {
                leistungenUnfall.KrankengeldAbTag = i;
            });
            helper.ConvertToKern(Todesfallleistung, delegate (double d)
            {
                leistungenUnfall.Todesfallleistung = d;
            });
            helper.ConvertToKern(Bergungskosten, delegate (double d)
            {
                leistungenUnfall.Bergungskosten = d;
            });
            helper.ConvertToKern(KosmetischeOperationen, delegate (double d)
            {
                leistungenUnfall.KosmetischeOperationen = d;
            });
            helper.ConvertToKern(Uebergangsleistung, delegate (double d)
            {
                leistungenUnfall.Uebergangsleistung = d;
            });
            helper.ConvertToKern(Sofortleistung, delegate (double d)
            {
                leistungenUnfall.Sofortleistung = d;
            });
            // Progression is handled last and is always assigned. The converter receives both the
            // 3P enum, which may be null, and the contract's current progression value, and its
            // result overwrites that field.
            leistungenUnfall.UnfallTarifEingaben.ProgressionvorhandeneUnfallversicherung = Finanzplaner.Daten3P.V3.Enums.UnfallProgression3pConverter.ToUnfallProgression(Progression, leistungenUnfall.UnfallTarifEingaben.ProgressionvorhandeneUnfallversicherung);
        }

        /// <summary>
        /// Fills this instance from the core contract and returns this same object, not a new one.
        /// If either argument is null it returns null and leaves this instance unchanged. Otherwise
        /// every property is overwritten from the contract.
        /// </summary>
        public LeistungenUnfall3P_V3 ConvertFromKern(UnfallVersicherungVertrag leistungenUnfall, Fall_3PHelper helper)
        {
            if (leistungenUnfall == null || helper == null)
            {
                return null;
            }
            Invaliditaetsgrundsumme = leistungenUnfall.Invaliditaetsgrundsumme;
            UnfallRente = leistungenUnfall.UnfallRente;
            Krankengeld = leistungenUnfall.Krankengeld;
            Krankenhaustagegeld = leistungenUnfall.Krankenhaustagegeld;
            Genesungsgeld = leistungenUnfall.Genesungsgeld;
            // Here the core's KrankengeldAbTag becomes KrankengeldKarenzzeit, the reverse of the
            // mapping in ConvertToKern.
            KrankengeldKarenzzeit = leistungenUnfall.KrankengeldAbTag;
            Todesfallleistung = leistungenUnfall.Todesfallleistung;
            Bergungskosten = leistungenUnfall.Bergungskosten;
            KosmetischeOperationen = leistungenUnfall.KosmetischeOperationen;
            Uebergangsleistung = leistungenUnfall.Uebergangsleistung;
            Sofortleistung = leistungenUnfall.Sofortleistung;
            // Reads the progression from UnfallTarifEingaben rather than from the contract itself,
            // mirroring the write at the end of ConvertToKern.
            Progression = Finanzplaner.Daten3P.V3.Enums.UnfallProgression3pConverter.FromUnfallProgression(leistungenUnfall.UnfallTarifEingaben.ProgressionvorhandeneUnfallversicherung);
            return this;
        }
    }
}
