/*
 * Copies death-benefit data in both directions between this V3 data entity and the core
 * LeistungenTodesfall object. ConvertToKern writes into the core object and ConvertFromKern fills
 * this instance, so the same properties serve as both source and target. Both methods handle the
 * four amounts through Fall_3PHelper.SetGet, passing both current values, a setter for each side
 * and a direction flag, so one call shape covers both directions. The beneficiary and the payment
 * mode do not use SetGet; they are mapped through Person3pConverter and Zahlweise3pConverter.
 * TodesfallLeistungen is a read-only flag derived from the four amounts and has no counterpart in
 * either conversion.
 */
using System;

using Finanzplaner.Kundenverwaltung;

using Finanzplaner.Daten3P.V3.Konverter;
using Finanzplaner.Daten3P.V3.Enums;

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// Leistungen bei der Hinterbliebenenabsicherung.
    /// </summary>
    public sealed class LeistungenHinterbliebenenabsicherung3P_V3 : IConvertibleToKern<LeistungenTodesfall>,
                                                                    IConvertibleFromKern<LeistungenTodesfall, LeistungenHinterbliebenenabsicherung3P_V3>
    {
        #region IConvertibleToKern
        /// <summary>
        /// Ruft die Konvertierung zu Kern-Objekt <see cref="LeistungenTodesfall"/> in <see cref="Fall_3PHelper"/> auf.
        /// </summary>      
        /// <param name="helper"></param>
        public void ConvertToKern(LeistungenTodesfall leistungenTodesfall, Fall_3PHelper helper)
        {
            // If either argument is null, the method returns before any step runs, so the core
            // object is never partly written. When both are present, the four amounts go through
            // SetGet first, and then the two core properties are assigned from the converters.
            // ToZuordnung and ToZahlweise also receive the core object's current value, which
            // gives them the existing value to work from. The core properties are always
            // reassigned with whatever the converters return.
            if (leistungenTodesfall == null || helper == null)
                return;

            // "Todesfallsumme garantiert"            
            helper.SetGet(TodesfallleistungGarantiert, leistungenTodesfall.TodesfallleistungGarantiert, (v) => { TodesfallleistungGarantiert = v; }, (v) => { leistungenTodesfall.TodesfallleistungGarantiert = v; }, eDirection.toKern);
            // "Todesfallsumme mit Überschuss"            
            helper.SetGet(TodesfallleistungUeberschuss, leistungenTodesfall.TodesfallleistungUeberschuss, (v) => { TodesfallleistungUeberschuss = v; }, (v) => { leistungenTodesfall.TodesfallleistungUeberschuss = v; }, eDirection.toKern);
            // "Todesfallrente garantiert"            
            helper.SetGet(TodesfallrenteGarantiert, leistungenTodesfall.TodesfallrenteGarantiert, (v) => { TodesfallrenteGarantiert = v; }, (v) => { leistungenTodesfall.TodesfallrenteGarantiert = v; }, eDirection.toKern);
            // "Todesfallrente mit Überschuss"            
            helper.SetGet(TodesfallrenteUeberschuss, leistungenTodesfall.TodesfallrenteUeberschuss, (v) => { TodesfallrenteUeberschuss = v; }, (v) => { leistungenTodesfall.TodesfallrenteUeberschuss = v; }, eDirection.toKern);
            // "Bezugsberechtigter"            
            leistungenTodesfall.Bezugsberechtigter = Person3pConverter.ToZuordnung(Bezugsberechtigter, leistungenTodesfall.Bezugsberechtigter);
            // "Zahlungsweise Todesfallleistung"            
            leistungenTodesfall.Zahlungsweise = Zahlweise3pConverter.ToZahlweise(Auszahlungsweise, leistungenTodesfall.Zahlungsweise);
        }
        #endregion IConvertibleToKern
        #region IConvertibleFromKern
        /// <summary>
        /// Aufruf der Konvertierung vom Kern-Objekt.
        /// </summary>
        /// <param name="leistungenTodesfall"></param>
        /// <param name="helper"></param>
        /// <returns></returns>
        public LeistungenHinterbliebenenabsicherung3P_V3 ConvertFromKern(LeistungenTodesfall leistungenTodesfall, Fall_3PHelper helper)
        {
            // A null argument gives null instead of this, so callers must check the result before
            // using it; in that case no property of this instance is touched. Otherwise the
            // amounts are taken over through SetGet with the fromKern flag. Bezugsberechtigter and
            // Auszahlungsweise are then assigned directly from FromZuordnung and FromZahlweise, so
            // they are overwritten with whatever those return.
            if (leistungenTodesfall == null || helper == null)
                return null;

            // "Todesfallsumme garantiert"            
            helper.SetGet(TodesfallleistungGarantiert, leistungenTodesfall.TodesfallleistungGarantiert, (v) => { TodesfallleistungGarantiert = v; }, (v) => { leistungenTodesfall.TodesfallleistungGarantiert = v; }, eDirection.fromKern);
            // "Todesfallsumme mit Überschuss"            
            helper.SetGet(TodesfallleistungUeberschuss, leistungenTodesfall.TodesfallleistungUeberschuss, (v) => { TodesfallleistungUeberschuss = v; }, (v) => { leistungenTodesfall.TodesfallleistungUeberschuss = v; }, eDirection.fromKern);
            // "Todesfallrente garantiert"            
            helper.SetGet(TodesfallrenteGarantiert, leistungenTodesfall.TodesfallrenteGarantiert, (v) => { TodesfallrenteGarantiert = v; }, (v) => { leistungenTodesfall.TodesfallrenteGarantiert = v; }, eDirection.fromKern);
            // "Todesfallrente mit Überschuss"            
            helper.SetGet(TodesfallrenteUeberschuss, leistungenTodesfall.TodesfallrenteUeberschuss, (v) => { TodesfallrenteUeberschuss = v; }, (v) => { leistungenTodesfall.TodesfallrenteUeberschuss = v; }, eDirection.fromKern);
            // "Bezugsberechtigter"            
            Bezugsberechtigter = Person3pConverter.FromZuordnung(leistungenTodesfall.Bezugsberechtigter);
            // "Zahlungsweise Todesfallleistung"            
            Auszahlungsweise = Zahlweise3pConverter.FromZahlweise(leistungenTodesfall.Zahlungsweise);

            // Returns the same instance that was filled, not a new object, so the caller's
            // reference and the result are one object and the call can be chained.
            return this;
        }
        #endregion IConvertibleFromKern        
        #region Eigenschaften
        /// <summary>
        /// Ruft die Höhe der garantierten Todesfall­leistung ab, legt diese fest.
        /// </summary>
        [Fall3PProp(NameGUI  = "Todesfall\u00ADleistung (garantiert)",
                    MaxValue = "5.000.000",
                    PfadGUI  = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                    Kommentar= "Die Höhe der garantierten Todesfall\u00ADleistung (in €).",
            DatenTyp = "Double (nullbar)", MinValue = "0")]
        public Double? TodesfallleistungGarantiert { get; set; }
        /// <summary>
        /// Ruft die Höhe der Todesfall­leistung mit Überschuss ab, legt diese fest.
        /// </summary>
        [Fall3PProp(NameGUI  = "Todesfall\u00ADleistung (mit Überschuss)",
                    MaxValue = "5.000.000",
                    PfadGUI  = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                    Kommentar= "Die Höhe der Todesfall\u00ADleistung mit Überschuss (in €).",
            DatenTyp = "Double (nullbar)", MinValue = "0")]
        public Double? TodesfallleistungUeberschuss { get; set; }
        /// <summary>
        /// Ruft den Bezugsberechtigen ab, legt diesen fest.
        /// </summary>
        [Fall3PProp(NameGUI  = "Bezugsberechtigte Person",
                    PfadGUI  = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | ...",
                    Kommentar= "Bezugsberechtigte Person",
            DatenTyp = "ePerson3P_V3 (nullbar)")]
        public ePerson3P_V3? Bezugsberechtigter { get; set; }
        /// <summary>
        /// Ruft die Zahlungsweise der Todesfallleistung ab, legt diese fest.
        /// </summary>
        [Fall3PProp(NameGUI  = "Zahlungsweise Todesfall\u00ADleistung",
                    PfadGUI  = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                    Kommentar= "Die Zahlungsweise der Todesfallleistung.",
            DatenTyp = "eZahlweise3P_V3 (nullbar)")]
        public eZahlweise3P_V3? Auszahlungsweise { get; set; }
        /// <summary>
        /// Ruft die Höhe der garantierten Todesfall­rente ab, legt diese fest.
        /// </summary>
        [Fall3PProp(NameGUI  = "Todesfall\u00ADrente (garantiert)",
                    MaxValue = "50.000",
                    PfadGUI  = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistungen Todesfall",
                    Kommentar= "Die Höhe der garantierten Todesfall\u00ADrente (in €).",
            DatenTyp = "Double (nullbar)", MinValue = "0")]
        public Double? TodesfallrenteGarantiert { get; set; }
        /// <summary>
        /// Ruft die Höhe der Todesfall­rente mit Überschuss ab, legt diese fest.
        /// </summary>
        [Fall3PProp(NameGUI  = "Todesfall\u00ADrente (garantiert)",
                    MaxValue = "50.000",
                    PfadGUI  = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistungen Todesfall",
                    Kommentar= "Die Höhe der Todesfallrente mit Überschuss (in €).",
            DatenTyp = "Double (nullbar)", MinValue = "0")]
        public Double? TodesfallrenteUeberschuss { get; set; }
        /// <summary>
        /// Ruft den Wert ab, der angibt, ob Todesfallleistungen eingeschlossen sind.
        /// </summary>
        [Fall3PProp(NameGUI             = "Todesfallleistung eingeschlossen",
                    PfadGUI             = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistungen Todesfall",
                    Kommentar           = "Ist schreibgeschütztes Feld.",
                    DatenTyp            = "Boolean",
                    UseForComparisonMIRINIA = false
        )]
        public Boolean TodesfallLeistungen
        {
            // There is only a getter, so the value is recomputed from the four amount properties
            // on every read and is never stored. Neither conversion reads or writes it. Changing
            // any amount changes this flag immediately.
            get
            {
                // The explicit null checks matter because a lifted comparison such as null != 0
                // evaluates to true for a Double?, so without them a missing amount would count as
                // a benefit. An amount passes only if it is non-null and not zero, and the ternary
                // just returns the condition itself. For example, if all four amounts are null, or
                // all are 0, the result is false. If TodesfallrenteGarantiert is 0 and
                // TodesfallleistungUeberschuss is 1500, the result is true. A negative value such
                // as -5 also gives true, because only zero is excluded.
                return ((  (TodesfallleistungGarantiert  != null && TodesfallleistungGarantiert  != 0)  ||
                           (TodesfallleistungUeberschuss != null && TodesfallleistungUeberschuss != 0)  ||
                           (TodesfallrenteGarantiert     != null && TodesfallrenteGarantiert     != 0)  ||
                           (TodesfallrenteUeberschuss    != null && TodesfallrenteUeberschuss    != 0)
                          )  ?  true  :  false);
            }
        }
        #endregion Eigenschaften
    }
}
