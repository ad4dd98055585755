/*
 * Holds health insurance benefit values of the 3P data model and maps them onto a
 * LeistungenKrankenversicherung core object and back. ConvertToKern pushes each value through
 * Fall_3PHelper, or through the stationary extras enum converter. ConvertFromKern copies core
 * values straight onto this instance's properties and returns it. There are three daily allowance
 * amounts, each paired with a waiting-period count that the core type names with an AbTag suffix.
 * Both methods need a non-null core object and a non-null helper, and do nothing otherwise.
 */
#region Using Directives

using System;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;

#endregion

namespace Finanzplaner.Daten3P.VI
{
    public sealed class LeistungenKV3P_VI
        : IConvertibleToKern<LeistungenKrankenversicherung>,
            IConvertibleToKern<LeistungenKrankenversicherung, Fall_3PHelper>,
            IConvertibleFromKern<LeistungenKrankenversicherung, LeistungenKV3P_VI>,
            IConvertibleFromKern<LeistungenKrankenversicherung, LeistungenKV3P_VI, Fall_3PHelper>
    {
        #region Constructors

        /// <summary>
        /// ConvertFromKern writes into the instance it is called on, so a caller creates an empty
        /// object here and then fills it.
        /// </summary>
        public LeistungenKV3P_VI() { }

        #endregion

        #region Public Properties

        /// <summary>
        /// The attribute gives its bounds as strings: 0 to 5000 for the amount. The matching
        /// waiting period below is an integer count bounded 0 to 1000.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0", MaxValue = "5000", NameGUI = "Krankentage\u00ADgeld [1. Spalte]", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Die Höhe des Krankentagegelds (in €).", DatenTyp = "Double (nullbar)")]
        public double? Krankengeld1 { get; set; }

        [Fall3PPropAttribute(MinValue = "0", MaxValue = "1000", NameGUI = "Krankentage\u00ADgeld Karenzzeit", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Die Anzahl der Karenztage für das Krankentagegeld.", DatenTyp = "Int32 (nullbar)")]
        public int? Krankengeld1Karenzzeit { get; set; }

        /// <summary>
        /// The second and third allowance pairs carry UseForComparisonMIRINIA = false, unlike the
        /// first pair.
        /// </summary>
        [Fall3PPropAttribute(MinValue = "0", MaxValue = "5000", UseForComparisonMIRINIA = false, NameGUI = "Krankentage\u00ADgeld 2", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "???", DatenTyp = "Double (nullbar)")]
        public double? Krankengeld2 { get; set; }

        [Fall3PPropAttribute(MinValue = "0", MaxValue = "1000", UseForComparisonMIRINIA = false, NameGUI = "Krankentage\u00ADgeld Karenzzeit 2", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "???", DatenTyp = "Int32 (nullbar)")]
        public int? Krankengeld2Karenzzeit { get; set; }

        [Fall3PPropAttribute(MinValue = "0", MaxValue = "5000", UseForComparisonMIRINIA = false, NameGUI = "Krankentage\u00ADgeld 3", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "???", DatenTyp = "Double (nullbar)")]
        public double? Krankengeld3 { get; set; }

        [Fall3PPropAttribute(MinValue = "0", MaxValue = "1000", UseForComparisonMIRINIA = false, NameGUI = "Krankentage\u00ADgeld Karenzzeit 3", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "???", DatenTyp = "Int32 (nullbar)")]
        public int? Krankengeld3Karenzzeit { get; set; }

        /// <summary>
        /// This nullable enum is not assigned directly. It passes through
        /// KVStationaerZusatz3pConverter in both conversion directions.
        /// </summary>
        [Fall3PPropAttribute(NameGUI = "Stationäre Zusatzleistungen", PfadGUI = "???", Kommentar = "???", DatenTyp = "eKVStationaerZusatz3P_VI (nullbar)", UseForComparisonMIRINIA = false)]
        public eKVStationaerZusatz3P_VI? StationaerZusatz { get; set; }

        [Fall3PPropAttribute(NameGUI = "???", PfadGUI = "Chefarzt Behandlung", Kommentar = "???", DatenTyp = "Boolean (nullbar)", UseForComparisonMIRINIA = false)]
        public bool? ChefarztBehandlung { get; set; }

        [Fall3PPropAttribute(NameGUI = "Zahnzusatz\u00ADversiche\u00ADrung", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Gibt an, ob die Versicherung eine Zahnzusatz\u00ADversiche\u00ADrung beinhaltet.", DatenTyp = "Boolean (nullbar)")]
        public bool? Zahnzusatzversicherung { get; set; }

        [Fall3PPropAttribute(NameGUI = "Heilpraktiker", PfadGUI = "???", Kommentar = "???", DatenTyp = "Boolean (nullbar)", UseForComparisonMIRINIA = false)]
        public bool? Heilpraktiker { get; set; }

        [Fall3PPropAttribute(NameGUI = "???", PfadGUI = "???", Kommentar = "???", DatenTyp = "Boolean (nullbar)")]
        public bool? Sehhilfen { get; set; }

        [Fall3PPropAttribute(NameGUI = "Stationär", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Angabe ob Stationäre Leistungen enthalten sind", DatenTyp = "Boolean (nullbar)")]
        public bool? StationaereLeistungen { get; set; }

        [Fall3PPropAttribute(NameGUI = "Ambulant", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Angabe ob Ambulante Leistungen enthalten sind", DatenTyp = "Boolean (nullbar)")]
        public bool? AmbulanteLeistungen { get; set; }

        [Fall3PPropAttribute(NameGUI = "Auslandskrankenversicherung", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | Leistung(en)", Kommentar = "Angabe ob Auslandskrankenversicherung enthalten ist", DatenTyp = "Boolean (nullbar)")]
        public bool? Auslandskrankenversicherung { get; set; }

        [Fall3PPropAttribute(NameGUI = "Bemerkungen", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Einfach | Schnellerfassung", Kommentar = "Bemerkungen zur Krankenversicherung.", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        public string Beschreibung { get; set; }

        #endregion

        #region Im-/Exportable

        /// <summary>
        /// Maps each value onto the core object one at a time. The helper argument is only used for
        /// the three double amounts.
        /// </summary>
        public void ConvertToKern(LeistungenKrankenversicherung leistungenKV, Fall_3PHelper helper)
        {
            // Either null argument ends the call before any core property is written.
            if (leistungenKV == null || helper == null)
            {
                return;
            }
            // Double amounts go through the helper instance, while the int waiting periods and the
            // bool flags use the static Fall_3PHelper.ConvertToKern overload. For example,
            // Krankengeld1 lands in leistungenKV.Krankengeld and Krankengeld1Karenzzeit lands in
            // KrankengeldAbTag.
            helper.ConvertToKern(Krankengeld1, r => leistungenKV.Krankengeld = r);
            Fall_3PHelper.ConvertToKern(Krankengeld1Karenzzeit, r => leistungenKV.KrankengeldAbTag = r);
            helper.ConvertToKern(Krankengeld2, r => leistungenKV.Krankengeld2 = r);
            Fall_3PHelper.ConvertToKern(Krankengeld2Karenzzeit, r => leistungenKV.Krankengeld2AbTag = r);
            helper.ConvertToKern(Krankengeld3, r => leistungenKV.Krankengeld3 = r);
            Fall_3PHelper.ConvertToKern(Krankengeld3Karenzzeit, r => leistungenKV.Krankengeld3AbTag = r);
            // The bool flags map one to one onto core properties of the same name.
            Fall_3PHelper.ConvertToKern(Zahnzusatzversicherung, r => leistungenKV.Zahnzusatzversicherung = r);
            Fall_3PHelper.ConvertToKern(ChefarztBehandlung, r => leistungenKV.ChefarztBehandlung = r);
            Fall_3PHelper.ConvertToKern(Heilpraktiker, r => leistungenKV.Heilpraktiker = r);
            Fall_3PHelper.ConvertToKern(Sehhilfen, r => leistungenKV.Sehhilfen = r);
            Fall_3PHelper.ConvertToKern(StationaereLeistungen, r => leistungenKV.StationaereLeistungen = r);
            Fall_3PHelper.ConvertToKern(AmbulanteLeistungen, r => leistungenKV.AmbulanteLeistungen = r);
            Fall_3PHelper.ConvertToKern(Auslandskrankenversicherung, r => leistungenKV.Auslandskrankenversicherung = r);
            // The converter receives the core's current StationaerZusatz alongside the 3P value,
            // and whatever it returns replaces that core value.
            leistungenKV.StationaerZusatz = KVStationaerZusatz3pConverter.ToKVStationaerZusatz(this.StationaerZusatz, leistungenKV.StationaerZusatz);
        }

        /// <summary>
        /// Copies the mapped core values onto this instance and returns it. The helper is checked
        /// for null but is not otherwise used here.
        /// </summary>
        public LeistungenKV3P_VI ConvertFromKern(LeistungenKrankenversicherung leistungenKV, Fall_3PHelper helper)
        {
            if (leistungenKV == null || helper == null)
            {
                // Null instead of this signals that nothing was copied.
                return null;
            }
            // These direct assignments overwrite whatever this instance held before. The first
            // pair reads from Krankengeld and KrankengeldAbTag, and each waiting period reads from
            // the matching AbTag property.
            this.Krankengeld1 = leistungenKV.Krankengeld;
            this.Krankengeld1Karenzzeit = leistungenKV.KrankengeldAbTag;
            this.Krankengeld2 = leistungenKV.Krankengeld2;
            this.Krankengeld2Karenzzeit = leistungenKV.Krankengeld2AbTag;
            this.Krankengeld3 = leistungenKV.Krankengeld3;
            this.Krankengeld3Karenzzeit = leistungenKV.Krankengeld3AbTag;
            this.Zahnzusatzversicherung = leistungenKV.Zahnzusatzversicherung;
            this.ChefarztBehandlung = leistungenKV.ChefarztBehandlung;
            this.Heilpraktiker = leistungenKV.Heilpraktiker;
            this.Sehhilfen = leistungenKV.Sehhilfen;
            this.StationaereLeistungen = leistungenKV.StationaereLeistungen;
            this.AmbulanteLeistungen = leistungenKV.AmbulanteLeistungen;
            this.Auslandskrankenversicherung = leistungenKV.Auslandskrankenversicherung;
            // On the way back only StationaerZusatz needs a converter, which here takes just the
            // core value.
            this.StationaerZusatz = KVStationaerZusatz3pConverter.FromKVStationaerZusatz(leistungenKV.StationaerZusatz);
            // Returning this lets a caller write new LeistungenKV3P_VI().ConvertFromKern(...) in
            // one expression.
            return this;
        }

        #endregion
    }
}
