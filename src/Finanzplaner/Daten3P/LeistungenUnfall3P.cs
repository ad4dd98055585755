/*
 * Holds the benefit data of an accident policy: disability base sum, monthly accident pension,
 * sickness allowance with its waiting period, death benefit and progression type. Each value sits
 * in a nullable backing field that starts as null and is read and written unchanged, so no range
 * or cross-field rule is enforced in this class. The Fall3PProp attributes carry GUI labels, paths
 * and bounds as text metadata beside each property.
 */
using Finanzplaner.Daten3P.Enums;
using System;

namespace Finanzplaner.Daten3P
{
    /// <summary>
    /// stellt eine Liste von Leistungen eingebettet in eine Unfall3P-Versicherung dar
    /// </summary>
    public sealed class LeistungenUnfall3P
    {
        /// <summary>
        /// The attribute gives 0 to 2.000.000 as bounds, but the setter accepts any double,
        /// negatives included.
        /// </summary>
        private double? _Invaliditaetsgrundsumme = null;
        /// <summary>
        /// die Höhe der Invaliditäts­grundsumme
        /// </summary>
        [Fall3PProp(
            NameGUI = "Invaliditäts\u00ADgrundsumme",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Die Höhe der Invaliditäts\u00ADgrundsumme (in €).",
            DatenTyp = "Double (nullbar)",
            MinValue = "0",
            MaxValue = "2.000.000")]
        public double? Invaliditaetsgrundsumme
        {
            get { return _Invaliditaetsgrundsumme; }
            set { _Invaliditaetsgrundsumme = value; }
        }

        /// <summary>
        /// Per the GUI label this is a monthly amount, with a text upper bound of 10.000.
        /// </summary>
        private double? _UnfallRente = null;
        /// <summary>
        /// die monatliche Höhe der Unfallrente
        /// </summary>
        [Fall3PProp(
            NameGUI = "Unfallrente mtl.",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Die Höhe der mtl. Unfallrente (in €).",
            DatenTyp = "Double (nullbar)",
            MinValue = "0",
            MaxValue = "10.000")]
        public double? UnfallRente
        {
            get { return _UnfallRente; }
            set { _UnfallRente = value; }
        }

        /// <summary>
        /// Bounded by text to 0 through 200, a much narrower range than the euro sums around it.
        /// </summary>
        private double? _Krankengeld = null;
        /// <summary>
        /// die Höhe des Krankengeld
        /// </summary>
        [Fall3PProp(
            NameGUI = "???",
            PfadGUI = "???",
            Kommentar = "???",
            DatenTyp = "Double (nullbar)",
            MinValue = "0",
            MaxValue = "200")]
        public double? Krankengeld
        {
            get { return _Krankengeld; }
            set { _Krankengeld = value; }
        }

        /// <summary>
        /// The only integer field here and the only one whose attribute sets
        /// DatenTypErfassungsstecke to Comparer.eValueType.Days, marking the value as a count of
        /// days, with 0 to 1000 as bounds.
        /// </summary>
        private int? _KrankengeldKarenzzeit = null;
        /// <summary>
        /// die Länge der Krankengeld-Karenzzeit
        /// </summary>
        [Fall3PProp(
            NameGUI = "???",
            PfadGUI = "???",
            Kommentar = "???",
            DatenTyp = "Int32 (nullbar)",
            MinValue = "0",
            MaxValue = "1000",
            DatenTypErfassungsstecke = Comparer.eValueType.Days)]
        public int? KrankengeldKarenzzeit
        {
            get { return _KrankengeldKarenzzeit; }
            set { _KrankengeldKarenzzeit = value; }
        }
        /// <summary>
        /// A single amount with 0 to 1.000.000 as text bounds; zero and null remain distinct
        /// states.
        /// </summary>
        private double? _Todesfallleistung = null;
        /// <summary>
        /// die Höhe der Todesfall­leistung
        /// </summary>
        [Fall3PProp(
            NameGUI = "Todesfall\u00ADleistung",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Die Höhe der Todesfall\u00ADleistung (in €).",
            DatenTyp = "Double (nullbar)",
            MinValue = "0",
            MaxValue = "1.000.000")]
        public double? Todesfallleistung
        {
            get { return _Todesfallleistung; }
            set { _Todesfallleistung = value; }
        }
        /// <summary>
        /// A nullable enum; null means no progression type was set, and no default member is filled
        /// in.
        /// </summary>
        private eUnfallProgression3P? _Progression = null;
        /// <summary>
        /// die Art der Progression
        /// </summary>
        [Fall3PProp(
            NameGUI = "Progression",
            PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
            Kommentar = "Der Progressionstarif.",
            DatenTyp = "eUnfallProgression3P (nullbar)")]
        public eUnfallProgression3P? Progression
        {
            get { return _Progression; }
            set { _Progression = value; }
        }
    }
}
