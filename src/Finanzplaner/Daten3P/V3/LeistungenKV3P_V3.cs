/*
 * Holds the health-insurance benefits of a 3P record and copies them to and from the Kern
 * LeistungenKrankenversicherung: three daily sickness allowances with their waiting periods,
 * several yes/no benefit flags and an inpatient-extras enum. ConvertToKern sends each value
 * through Fall_3PHelper. It uses the helper instance for the Double amounts and the static
 * overloads for Int32 and Boolean values, then maps the enum through
 * KVStationaerZusatz3pConverter. ConvertFromKern reads back by plain assignment and the same
 * converter, then returns this. Both methods require a non-null Kern object and helper, and
 * otherwise change nothing.
 */
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.Daten3P.V3.Konverter;
using System;
using Finanzplaner.Kundenverwaltung;

#pragma warning disable 1591

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// The interfaces come in pairs, with and without Fall_3PHelper. The members written here are
    /// the overloads that take the helper.
    /// </summary>
    public sealed class LeistungenKV3P_V3 : IConvertibleToKern<LeistungenKrankenversicherung>, IConvertibleToKern<LeistungenKrankenversicherung, Fall_3PHelper>, IConvertibleFromKern<LeistungenKrankenversicherung, LeistungenKV3P_V3>, IConvertibleFromKern<LeistungenKrankenversicherung, LeistungenKV3P_V3, Fall_3PHelper>
    {
        /// <summary>
        /// Fall3PProp holds GUI metadata with its bounds given as strings, 0 to 5000 here.
        /// Krankengeld1 is written to the Kern property Krankengeld, which has no numeric suffix.
        /// </summary>
        [Fall3PProp(NameGUI = "Krankentage­geld [1. Spalte]",
                    MaxValue = "5000",
                    PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
                    DatenTyp = "Double (nullbar)",
                    MinValue = "0",
                    Kommentar = "Die Höhe des Krankentagegelds (in €).")]
        public Double? Krankengeld1 { get; set; }

        /// <summary>
        /// Paired with Krankengeld1 and mapped to Kern KrankengeldAbTag in both directions. The
        /// attribute bounds it to 0 to 1000.
        /// </summary>
        [Fall3PProp(NameGUI = "Krankentage­geld Karenzzeit",
                    MaxValue = "1000",
                    PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
                    DatenTyp = "Int32 (nullbar)",
                    MinValue = "0",
                    Kommentar = "Die Anzahl der Karenztage für das Krankentagegeld.")]
        public Int32? Krankengeld1Karenzzeit { get; set; }

        /// <summary>
        /// The second and third Krankengeld pairs carry UseForComparisonMIRINIA = false, unlike
        /// Krankengeld1, so they are marked out of that comparison.
        /// </summary>
        [Fall3PProp(NameGUI = "Krankentage­geld 2",
                    MaxValue = "5000",
                    PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
                    DatenTyp = "Double (nullbar)",
                    MinValue = "0",
                    UseForComparisonMIRINIA = false,
                    Kommentar = "???")]
        public Double? Krankengeld2 { get; set; }

        /// <summary>
        /// Maps to Kern Krankengeld2AbTag and has the same 0 to 1000 bounds as the first waiting
        /// period.
        /// </summary>
        [Fall3PProp(NameGUI = "Krankentage­geld Karenzzeit 2",
                    MaxValue = "1000",
                    PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
                    DatenTyp = "Int32 (nullbar)",
                    MinValue = "0",
                    UseForComparisonMIRINIA = false,
                    Kommentar = "???")]
        public Int32? Krankengeld2Karenzzeit { get; set; }

        /// <summary>
        /// Third allowance, mapped one-to-one to Kern Krankengeld3. Like the second, it goes
        /// through the helper instance in ConvertToKern.
        /// </summary>
        [Fall3PProp(NameGUI = "Krankentage­geld 3",
                    MaxValue = "5000",
                    PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
                    DatenTyp = "Double (nullbar)",
                    MinValue = "0",
                    UseForComparisonMIRINIA = false,
                    Kommentar = "???")]
        public Double? Krankengeld3 { get; set; }

        /// <summary>
        /// Maps to Kern Krankengeld3AbTag. Like the other waiting periods, it uses the static
        /// ConvertToKern overload.
        /// </summary>
        [Fall3PProp(NameGUI = "Krankentage­geld Karenzzeit 3",
                    MaxValue = "1000",
                    PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
                    DatenTyp = "Int32 (nullbar)",
                    MinValue = "0",
                    UseForComparisonMIRINIA = false,
                    Kommentar = "???")]
        public Int32? Krankengeld3Karenzzeit { get; set; }

        /// <summary>
        /// The only property not copied as-is. KVStationaerZusatz3pConverter translates it in both
        /// directions.
        /// </summary>
        [Fall3PProp(NameGUI = "Stationäre Zusatzleistungen",
                    PfadGUI = "???",
                    DatenTyp = "eKVStationaerZusatz3P_V3 (nullbar)",
                    UseForComparisonMIRINIA = false,
                    Kommentar = "???")]
        public eKVStationaerZusatz3P_V3? StationaerZusatz { get; set; }

        /// <summary>
        /// Sent through the static Boolean overload in ConvertToKern and assigned directly in
        /// ConvertFromKern.
        /// </summary>
        [Fall3PProp(NameGUI = "???",
                    PfadGUI = "Chefarzt Behandlung",
                    DatenTyp = "Boolean (nullbar)",
                    UseForComparisonMIRINIA = false,
                    Kommentar = "???")]
        public Boolean? ChefarztBehandlung { get; set; }

        /// <summary>
        /// Leaves UseForComparisonMIRINIA unset, whereas ChefarztBehandlung, Heilpraktiker and
        /// StationaerZusatz set it to false.
        /// </summary>
        [Fall3PProp(NameGUI = "Zahnzusatz­versiche­rung",
                    PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
                    DatenTyp = "Boolean (nullbar)",
                    Kommentar = "Gibt an, ob die Versicherung eine Zahnzusatz­versiche­rung beinhaltet.")]
        public Boolean? Zahnzusatzversicherung { get; set; }

        [Fall3PProp(NameGUI = "Heilpraktiker",
                    PfadGUI = "???",
                    DatenTyp = "Boolean (nullbar)",
                    UseForComparisonMIRINIA = false,
                    Kommentar = "???")]
        public Boolean? Heilpraktiker { get; set; }

        [Fall3PProp(NameGUI = "???",
                    PfadGUI = "???",
                    DatenTyp = "Boolean (nullbar)",
                    Kommentar = "???")]
        public Boolean? Sehhilfen { get; set; }

        [Fall3PProp(NameGUI = "Stationär",
                    PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
                    DatenTyp = "Boolean (nullbar)",
                    Kommentar = "Angabe ob Stationäre Leistungen enthalten sind")]
        public Boolean? StationaereLeistungen { get; set; }

        [Fall3PProp(NameGUI = "Ambulant",
                    PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
                    DatenTyp = "Boolean (nullbar)",
                    Kommentar = "Angabe ob Ambulante Leistungen enthalten sind")]
        public Boolean? AmbulanteLeistungen { get; set; }

        [Fall3PProp(NameGUI = "Auslandskrankenversicherung",
                    PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)",
                    DatenTyp = "Boolean (nullbar)",
                    Kommentar = "Angabe ob Auslandskrankenversicherung enthalten ist")]
        public Boolean? Auslandskrankenversicherung { get; set; }

        #region IConvertibleToKern

        /// <summary>
        /// Only writes into the Kern object. The 3P properties of this instance are read but never
        /// changed here.
        /// </summary>
        public void ConvertToKern(LeistungenKrankenversicherung leistungenKV,
            Fall_3PHelper helper)
        {
            if (leistungenKV == null || helper == null) return;

            // Each amount is followed by its waiting period, matching the Kern pairs
            // Krankengeld/KrankengeldAbTag, Krankengeld2/Krankengeld2AbTag and
            // Krankengeld3/Krankengeld3AbTag. Amounts use the helper instance, waiting periods the
            // static overload.
            helper.ConvertToKern(Krankengeld1, v => leistungenKV.Krankengeld = v);
            Fall_3PHelper.ConvertToKern(Krankengeld1Karenzzeit, v => leistungenKV.KrankengeldAbTag = v);
            helper.ConvertToKern(Krankengeld2, v => leistungenKV.Krankengeld2 = v);
            Fall_3PHelper.ConvertToKern(Krankengeld2Karenzzeit, v => leistungenKV.Krankengeld2AbTag = v);
            helper.ConvertToKern(Krankengeld3, v => leistungenKV.Krankengeld3 = v);
            Fall_3PHelper.ConvertToKern(Krankengeld3Karenzzeit, v => leistungenKV.Krankengeld3AbTag = v);

            // The benefit flags all use the static Boolean overload, one setter lambda per Kern
            // property.
            Fall_3PHelper.ConvertToKern(Zahnzusatzversicherung, v => leistungenKV.Zahnzusatzversicherung = v);
            Fall_3PHelper.ConvertToKern(ChefarztBehandlung, v => leistungenKV.ChefarztBehandlung = v);
            Fall_3PHelper.ConvertToKern(Heilpraktiker, v => leistungenKV.Heilpraktiker = v);
            Fall_3PHelper.ConvertToKern(Sehhilfen, v => leistungenKV.Sehhilfen = v);

            // Same static overload for the three coverage flags. The order of these calls is
            // irrelevant because each writes a different Kern property.
            Fall_3PHelper.ConvertToKern(StationaereLeistungen, v => leistungenKV.StationaereLeistungen = v);
            Fall_3PHelper.ConvertToKern(AmbulanteLeistungen, v => leistungenKV.AmbulanteLeistungen = v);
            Fall_3PHelper.ConvertToKern(Auslandskrankenversicherung, v => leistungenKV.Auslandskrankenversicherung = v);
            
            // The current Kern value is passed in together with the 3P value, and the converter's
            // result replaces it. So what a null 3P value turns into is decided by the converter,
            // not by this class.
            leistungenKV.StationaerZusatz = KVStationaerZusatz3pConverter.ToKVStationaerZusatz(StationaerZusatz, leistungenKV.StationaerZusatz);
        }

        #endregion IConvertibleToKern

        #region IConvertibleFromKern

        /// <summary>
        /// Fills this instance from the Kern object and returns it, so the caller gets back the
        /// same object it called on. The helper is only checked for null and is not used after
        /// that.
        /// </summary>
        public LeistungenKV3P_V3 ConvertFromKern(LeistungenKrankenversicherung leistungenKV,
            Fall_3PHelper helper)
        {
            if (leistungenKV == null || helper == null) return null;

            // Direct assignment overwrites every property, nulls included. A Kern value of null
            // therefore clears whatever this instance held.
            Krankengeld1 = leistungenKV.Krankengeld;
            Krankengeld1Karenzzeit = leistungenKV.KrankengeldAbTag;
            Krankengeld2 = leistungenKV.Krankengeld2;
            Krankengeld2Karenzzeit = leistungenKV.Krankengeld2AbTag;
            Krankengeld3 = leistungenKV.Krankengeld3;
            Krankengeld3Karenzzeit = leistungenKV.Krankengeld3AbTag;

            // The flags are copied one-to-one, with the same names on both sides.
            Zahnzusatzversicherung = leistungenKV.Zahnzusatzversicherung;
            ChefarztBehandlung = leistungenKV.ChefarztBehandlung;
            Heilpraktiker = leistungenKV.Heilpraktiker;
            Sehhilfen = leistungenKV.Sehhilfen;

            StationaereLeistungen = leistungenKV.StationaereLeistungen;
            AmbulanteLeistungen = leistungenKV.AmbulanteLeistungen;
            Auslandskrankenversicherung = leistungenKV.Auslandskrankenversicherung;

            // Only the enum needs a converter on the way back. Unlike the to-Kern direction, no
            // existing value is passed in.
            StationaerZusatz = KVStationaerZusatz3pConverter.FromKVStationaerZusatz(leistungenKV.StationaerZusatz);

            return this;
        }

        #endregion IConvertibleFromKern
    }
}
