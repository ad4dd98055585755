using System;

using Finanzplaner.Kundenverwaltung;

using Finanzplaner.Daten3P.V3.Konverter;
using Finanzplaner.Daten3P.V3.Enums;

namespace Finanzplaner.Daten3P.V3
{
   /// <summary>
   /// Klasse stellt die Datenentität der Hausrat-Leistungen vom Vermögensplaner V3 dar.
   /// </summary>
   public sealed class LeistungenHausrat3P_V3 : IConvertibleToKern<LeistungenHausrat>,
                                                IConvertibleFromKern<LeistungenHausrat, LeistungenHausrat3P_V3>
   {
      #region IConvertibleToKern
      /// <summary>
      /// Ruft die Konvertierung zu Kern-Objekt <see cref="LeistungenHausrat"/> in <see cref="Fall_3PHelper"/> auf.
      /// </summary>      
      /// <param name="helper"></param>
      public void ConvertToKern(LeistungenHausrat leistungenHausrat, Fall_3PHelper helper)
      {
         // Both arguments are required. If either is null, the method returns without copying
         // anything, so the Kern object keeps its previous values and the caller gets no signal.
         // Each field below is passed to SetGet with this record's value, the Kern value and a
         // setter for each side. The only difference from ConvertFromKern is eDirection.toKern.
         // Both methods must list the same fields in the same form, so a new property needs a
         // matching line in each; otherwise it travels in one direction only. The Double? fields
         // go through the helper instance, while the Boolean? fields use the static
         // Fall_3PHelper.SetGet. A new field should follow the same split for its type.
         if (leistungenHausrat == null || helper == null)
            return;

         // Versicherungssumme
         helper.SetGet(Versicherungssumme, leistungenHausrat.Versicherungssumme, (v) => { Versicherungssumme = v; }, (v) => { leistungenHausrat.Versicherungssumme = v; }, eDirection.toKern);
         // Wohnfläche
         helper.SetGet(Wohnflaeche, leistungenHausrat.Wohnflaeche, (v) => { Wohnflaeche = v; }, (v) => { leistungenHausrat.Wohnflaeche = v; }, eDirection.toKern);
         // Unbegrenzte Deckung
         Fall_3PHelper.SetGet(UnbegrenzteDeckung, leistungenHausrat.UnbegrenzteDeckung, (v) => { UnbegrenzteDeckung = v; }, (v) => { leistungenHausrat.UnbegrenzteDeckung = v; }, eDirection.toKern);
         // Selbstbeteiligung
         helper.SetGet(Selbstbeteiligung, leistungenHausrat.Selbstbeteiligung, (v) => { Selbstbeteiligung = v; }, (v) => { leistungenHausrat.Selbstbeteiligung = v; }, eDirection.toKern);
         // Unterversicherungsverzicht
         Fall_3PHelper.SetGet(Unterversicherungsverzicht, leistungenHausrat.Unterversicherungsverzicht, (v) => { Unterversicherungsverzicht = v; }, (v) => { leistungenHausrat.Unterversicherungsverzicht = v; }, eDirection.toKern);
         // Elementarschäden abgesichert
         Fall_3PHelper.SetGet(Elementarschaeden, leistungenHausrat.Elementarschaeden, (v) => { Elementarschaeden = v; }, (v) => { leistungenHausrat.Elementarschaeden = v; }, eDirection.toKern);
         // Fahrraddiebstahl abgesichert
         Fall_3PHelper.SetGet(FahrraddiebstahlAbgesichert, leistungenHausrat.FahrraddiebstahlAbgesichert, (v) => { FahrraddiebstahlAbgesichert = v; }, (v) => { leistungenHausrat.FahrraddiebstahlAbgesichert = v; }, eDirection.toKern);
         // Unbenannte Gefahren
         Fall_3PHelper.SetGet(UnbenannteGefahren, leistungenHausrat.UnbenannteGefahren, (v) => { UnbenannteGefahren = v; }, (v) => { leistungenHausrat.UnbenannteGefahren = v; }, eDirection.toKern);
      }
      #endregion IConvertibleToKern
      #region IConvertibleFromKern
      /// <summary>
      /// Aufruf der Konvertierung vom Kern-Objekt.
      /// </summary>
      /// <param name="leistungenHausrat"></param>
      /// <param name="helper"></param>
      /// <returns></returns>
      public LeistungenHausrat3P_V3 ConvertFromKern(LeistungenHausrat leistungenHausrat, Fall_3PHelper helper)
      {
         // This mirrors ConvertToKern with eDirection.fromKern and fills this instance rather than
         // creating a new one. A null Kern object or a null helper returns null instead of this,
         // so callers must handle a null result. In that case no property of this record is
         // touched, and any values it held before the call remain.
         if (leistungenHausrat == null || helper == null)
            return null;

         // Versicherungssumme
         helper.SetGet(Versicherungssumme, leistungenHausrat.Versicherungssumme, (v) => { Versicherungssumme = v; }, (v) => { leistungenHausrat.Versicherungssumme = v; }, eDirection.fromKern);
         // Wohnfläche
         helper.SetGet(Wohnflaeche, leistungenHausrat.Wohnflaeche, (v) => { Wohnflaeche = v; }, (v) => { leistungenHausrat.Wohnflaeche = v; }, eDirection.fromKern);
         // Unbegrenzte Deckung
         Fall_3PHelper.SetGet(UnbegrenzteDeckung, leistungenHausrat.UnbegrenzteDeckung, (v) => { UnbegrenzteDeckung = v; }, (v) => { leistungenHausrat.UnbegrenzteDeckung = v; }, eDirection.fromKern);
         // Selbstbeteiligung
         helper.SetGet(Selbstbeteiligung, leistungenHausrat.Selbstbeteiligung, (v) => { Selbstbeteiligung = v; }, (v) => { leistungenHausrat.Selbstbeteiligung = v; }, eDirection.fromKern);
         // Unterversicherungsverzicht
         Fall_3PHelper.SetGet(Unterversicherungsverzicht, leistungenHausrat.Unterversicherungsverzicht, (v) => { Unterversicherungsverzicht = v; }, (v) => { leistungenHausrat.Unterversicherungsverzicht = v; }, eDirection.fromKern);
         // Elementarschäden abgesichert
         Fall_3PHelper.SetGet(Elementarschaeden, leistungenHausrat.Elementarschaeden, (v) => { Elementarschaeden = v; }, (v) => { leistungenHausrat.Elementarschaeden = v; }, eDirection.fromKern);
         // Fahrraddiebstahl abgesichert
         Fall_3PHelper.SetGet(FahrraddiebstahlAbgesichert, leistungenHausrat.FahrraddiebstahlAbgesichert, (v) => { FahrraddiebstahlAbgesichert = v; }, (v) => { leistungenHausrat.FahrraddiebstahlAbgesichert = v; }, eDirection.fromKern);
         // Unbenannte Gefahren
         Fall_3PHelper.SetGet(UnbenannteGefahren, leistungenHausrat.UnbenannteGefahren, (v) => { UnbenannteGefahren = v; }, (v) => { leistungenHausrat.UnbenannteGefahren = v; }, eDirection.fromKern);

         // The result is the instance the method was called on, not a copy. A call such as new
         // LeistungenHausrat3P_V3().ConvertFromKern(kern, helper) therefore gives back the freshly
         // created record, and keeping both the original reference and the result means holding
         // one object. Calling it again on the same instance works on the same properties.
         return this;
      }
      #endregion IConvertibleFromKern
      #region Eigenschaften
      /// <summary>
      /// Ruft die Versicherungssumme ab, legt diese fest.
      /// </summary>
      [Fall3PProp(NameGUI  = "Versiche\u00ADrungs\u00ADsumme",
                  MaxValue = "100.000.000",
                  PfadGUI  = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                  Kommentar= "Die Versicherungssumme der Hausratversicherung (in €).",
          DatenTyp = "Double (nullbar)", MinValue = "0")]
      public Double? Versicherungssumme { get; set; }
      /// <summary>
      /// Ruft die Wohnfläche ab, legt diese fest.
      /// </summary>
      [Fall3PProp(NameGUI  = "Wohn\u00ADfläche/Empfohlene Versicherungs\u00ADsumme",
                  PfadGUI  = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                  Kommentar= "Die Wohnfläche.",
          DatenTyp = "Double (nullbar)")]
      public Double? Wohnflaeche { get; set; }
      /// <summary>
      /// Ruft den Wert ab, der angibt, ob unbegrenzte Deckung besteht, legt diesen fest.
      /// </summary>
      [Fall3PProp(NameGUI  = "Unbegrenzte Deckung",
                  PfadGUI  = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                  Kommentar= "Gibt an, ob die Hausratversicherung unbegrenzte Deckung abdeckt.",
          DatenTyp = "Boolean (nullbar)")]
      public Boolean? UnbegrenzteDeckung { get; set; }
      /// <summary>
      /// Ruft die Höhe der Selbstbeteiligung ab, legt diese fest.
      /// </summary>
      [Fall3PProp(NameGUI  = "Selbstbeteiligung",
                  PfadGUI  = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                  Kommentar= "Die Höhe der Selbstbeteiligung (in €).",
          DatenTyp = "Double (nullbar)")]
      public Double? Selbstbeteiligung { get; set; }
      /// <summary>
      /// Ruft den Wert ab, der angibt, ob Unterversicherungsverzicht besteht, legt diesen fest.
      /// </summary>
      [Fall3PProp(NameGUI  = "Unterversicherungsverzicht",
                  PfadGUI  = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                  Kommentar= "Gibt an, ob für die Hausratversicherung Unterversicherungsverzicht besteht.",
          DatenTyp = "Boolean (nullbar)")]
      public Boolean? Unterversicherungsverzicht { get; set; }
      /// <summary>
      /// Ruft den Wert ab, der angibt, ob Elementarschäden abgesichert sind, legt diesen fest.
      /// </summary>
      [Fall3PProp(NameGUI  = "Elementarversicherung",
                  PfadGUI  = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                  Kommentar= "Gibt an, ob die Hausratversicherung Elementarschäden abdeckt.",
          DatenTyp = "Boolean (nullbar)")]
      public Boolean? Elementarschaeden { get; set; }
      /// <summary>
      /// Ruft den Wert ab, der angibt, ob Fahrraddiebstahl abgesichert ist, legt diesen fest.
      /// </summary>
      [Fall3PProp(NameGUI  = "Fahrraddiebstahl",
                  PfadGUI  = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                  Kommentar= "Gibt an, ob die Hausratversicherung Fahrraddiebstahl abdeckt.",
          DatenTyp = "Boolean (nullbar)")]
      public Boolean? FahrraddiebstahlAbgesichert { get; set; }
      /// <summary>
      /// Ruft den Wert ab, der angibt, ob unbenannte Gefahren abgesichert sind, legt diesen fest.
      /// </summary>
      [Fall3PProp(NameGUI  = "Unbenannte Gefahren",
                  PfadGUI  = "Vorsorgen + Anlagen | 1. Sachversicherungen | Bearbeiten | Vertragsdaten | Leistung(en)",
                  Kommentar= "Gibt an, ob die Hausratversicherung unbenannte Gefahren abdeckt.",
          DatenTyp = "Boolean (nullbar)")]
      public Boolean? UnbenannteGefahren { get; set; }
      #endregion Eigenschaften
   }
}
