/*
 * Holds one property record for data exchange as nullable fields behind plain get/set properties,
 * each tagged with Fall3PProp metadata giving its GUI label, GUI path, data type and declared
 * value range. IsUpdate decides whether a Finanzplaner.Immobilie is the same property as this
 * record. It checks ExternalID first, then FP24ID, then the address combined with the object type
 * through IsSameImmobilieType. The first identifier that is filled on both sides decides the
 * result on its own.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.Comparer;
using Finanzplaner.Daten3P.Enums;

namespace Finanzplaner.Daten3P
{
   public sealed class Immobilie3P : ListElement3P
   {
      #region felder
      /// <summary>
      /// Backing fields stay null until set, because the constructor assigns nothing; a null value
      /// type means no value was entered, and the two lists and Anschrift are null rather than
      /// empty until a caller assigns them.
      /// </summary>
      string externalID;
      eEigentumsverhaeltnis3P? eigentumsverhaeltnis;
      eImmobilieObjektart3P? objektart;
      List<ePerson3P> eigentuemerMieter;
      Int32? baujahr;
      Int32? jahrDerLetztenSanierung;
      Double? anteilEigennutzung;
      Double? verkehrswert;
      Double? wertDesGebaeudes;
      Boolean? immobilieImRuhestandEntschuldet;
      Anschrift3P anschrift;
      List<Wohnung3P> wohnungen;
      eImmobilieOeltank3P? oeltank;
      Boolean? photovoltaikanlageVorhanden;
      Double? mietausgaben;
      Double? nebenkosten;
      Double? mieteinnahmen;
      #endregion

      #region ctor
      /// <summary>
      /// Creates an empty record; every property is filled afterwards through its setter, so no
      /// field has a default other than null.
      /// </summary>
      public Immobilie3P()
      {
      }
      #endregion

      #region properties
      /// <summary>
      /// UseForComparison is false, so the metadata leaves this key out of field comparison,
      /// although IsUpdate still uses it as its first identity check.
      /// </summary>
      [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", UseForComparison = false, DatenTyp = "String")]
      public String ExternalID
      {
         get
         { return externalID; }
         set
         { externalID = value; }
      }

      [Fall3PProp(NameGUI = "Eigentums­verhältnis", PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | ...",
         Kommentar = "Das Eigentumsverhältnis (Miete, Eigentum oder keine Angabe).", DatenTyp = "eEigentumsverhaeltnis3P (nullbar)")]
      public eEigentumsverhaeltnis3P? Eigentumsverhaeltnis
      {
         get
         { return eigentumsverhaeltnis; }
         set
         { eigentumsverhaeltnis = value; }
      }

      [Fall3PProp(NameGUI = "Objekttyp", PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | ...",
         Kommentar = "Der Objekttyp (Einfamilienhaus, Mehrfamilienhaus, Eigentumswohnung, Mietwohnung ...).", DatenTyp = "eImmobilieObjektart3P (nullbar)")]
      public eImmobilieObjektart3P? Objektart
      {
         get
         { return objektart; }
         set
         { objektart = value; }
      }

      [Fall3PProp(NameGUI = "Eigentümer / Mieter", PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | ...",
         Kommentar = "Die Person des Eigentümers bzw. Mieters.", DatenTyp = "Liste von ePerson3P")]
      public List<ePerson3P> EigentuemerMieter
      {
         get
         { return eigentuemerMieter; }
         set
         { eigentuemerMieter = value; }
      }

      /// <summary>
      /// MinValue and MaxValue here are metadata only; the setter stores any Int32 or null without
      /// checking the range.
      /// </summary>
      [Fall3PProp(NameGUI = "Baujahr / ...", PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | ...",
         Kommentar = "Das Baujahr des Hauses bzw. der Wohnung.", DatenTyp = "Int32 (nullbar)",
         MinValue = "0", MaxValue = "Das aktuelle Jahr")]
      public Int32? Baujahr
      {
         get
         { return baujahr; }
         set
         { baujahr = value; }
      }

      /// <summary>
      /// The lower bound refers to Baujahr, but nothing in this class checks that a sanitation year
      /// is not earlier than the construction year.
      /// </summary>
      [Fall3PProp(NameGUI = "... / Jahr der letzten Sanierung", PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | ...",
         Kommentar = "Das Jahr der letzten Sanierung des Hauses bzw. der Wohnung.", DatenTyp = "Int32 (nullbar)",
         MinValue = "Das Baujahr", MaxValue = "Das aktuelle Jahr")]
      public Int32? JahrDerLetztenSanierung
      {
         get
         { return jahrDerLetztenSanierung; }
         set
         { jahrDerLetztenSanierung = value; }
      }

      /// <summary>
      /// Declared as a percentage in the range 0 to 100 for entry, so a value such as 75 means
      /// three quarters, not 0.75; the setter does not scale or clamp it.
      /// </summary>
      [Fall3PProp(NameGUI = "Anteil Eigen- / Fremd­nutzung", PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | ...",
         Kommentar = "Der Anteil der Eigennutzung der Immobilie.", DatenTyp = "Double (nullbar)",
         DatenTypErfassungsstecke = eValueType.Prozent, MinValue = "0", MaxValue = "100")]
      public Double? AnteilEigennutzung
      {
         get
         { return anteilEigennutzung; }
         set
         { anteilEigennutzung = value; }
      }

      [Fall3PProp(NameGUI = "Verkehrs­wert per heute", PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | Wert & Alterswohnsitz",
         Kommentar = "Der Verkehrswert der Immobilie.", DatenTyp = "Double (nullbar)",
         MinValue = "0", MaxValue = "1.000.000.000")]
      public Double? Verkehrswert
      {
         get
         { return verkehrswert; }
         set
         { verkehrswert = value; }
      }

      [Fall3PProp(NameGUI = "Wert des Gebäudes", PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | Wert & Alterswohnsitz",
         Kommentar = "Der Gebäudewert ohne den Wert des Grundstücks.", DatenTyp = "Double (nullbar)",
         MinValue = "0", MaxValue = "100.000.000")]
      public Double? WertdesGebaudes
      {
         get
         { return wertDesGebaeudes; }
         set
         { wertDesGebaeudes = value; }
      }

      [Fall3PProp(NameGUI = "Immobilie als Alterswohnsitz geplant (sofern im Ruhestand entschuldet)",
         PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | Wert & Alterswohnsitz",
         Kommentar = "Angabe, ob die aktuelle Immobilie als Alterswohnsitz genutzt werden soll, sofern die Immobilie zum Rentenbeginn entschuldet ist.", DatenTyp = "Boolean (nullbar)")]
      public Boolean? ImmobilieImRuhestandEntschuldet
      {
         get
         { return immobilieImRuhestandEntschuldet; }
         set
         { immobilieImRuhestandEntschuldet = value; }
      }

      [Fall3PProp(NameGUI = "Anschrift", PfadGUI = "Immobilien | Bearbeiten | Analyserelevant",
         Kommentar = "Die Anschrift der Immobilie.", DatenTyp = "Anschrift3P")]
      public Anschrift3P Anschrift
      {
         get
         { return anschrift; }
         set
         { anschrift = value; }
      }

      /// <summary>
      /// The getter returns the stored list itself, so a caller that adds or removes entries
      /// changes this record directly.
      /// </summary>
      [Fall3PProp(NameGUI = "Angaben zur eigengenutzten Wohnung(en)", PfadGUI = "Immobilien | Bearbeiten | Analyserelevant",
         Kommentar = "Die Liste der eigengenutzten Wohnung(en).", DatenTyp = "Liste von Wohnung3P")]
      public List<Wohnung3P> Wohnungen
      {
         get
         { return wohnungen; }
         set
         { wohnungen = value; }
      }

      [Fall3PProp(NameGUI = "Öltank", PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | Öltank & Photovoltaikanlage",
         Kommentar = "Die Lage des Öltanks (oberirdisch, unterirdisch, Kellertank, kein Öltank oder keine Angabe).", DatenTyp = "eImmobilieOeltank3P (nullbar)")]
      public eImmobilieOeltank3P? Oeltank
      {
         get
         { return oeltank; }
         set
         { oeltank = value; }
      }

      [Fall3PProp(NameGUI = "Photovoltaik­anlage vorhanden", PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | Öltank & Photovoltaikanlage",
         Kommentar = "Die Angabe, ob eine Photovoltaik­anlage vorhanden ist.", DatenTyp = "Boolean (nullbar)")]
      public Boolean? PhotovoltaikanlageVorhanden
      {
         get
         { return photovoltaikanlageVorhanden; }
         set
         { photovoltaikanlageVorhanden = value; }
      }

      [Fall3PProp(NameGUI = "Mietausgaben", PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | Weitere Angaben",
         Kommentar = "Die Höhe der Mietausgaben.", DatenTyp = "Double (nullbar)",
         MinValue = "0", MaxValue = "1.000.000")]
      public Double? Mietausgaben
      {
         get
         { return mietausgaben; }
         set
         { mietausgaben = value; }
      }

      [Fall3PProp(NameGUI = "Nebenkosten", PfadGUI = "Immobilien | Bearbeiten | Analyserelevant | Weitere Angaben",
         Kommentar = "Die Höhe der Nebenkosten.", DatenTyp = "Double (nullbar)",
         MinValue = "0", MaxValue = "1.000.000")]
      public Double? Nebenkosten
      {
         get
         { return nebenkosten; }
         set
         { nebenkosten = value; }
      }

      [Fall3PProp(NameGUI = "Mieteinnahmen mtl./...", PfadGUI = "Immobilien | Bearbeiten | weitere Angaben | Einnahmen / Ausgaben (monatlich)",
         Kommentar = "Die mtl. Mieteinnahmen.", DatenTyp = "Double (nullbar)",
         MinValue = "0", MaxValue = "1.000.000")]
      public Double? Mieteinnahmen
      {
         get
         { return mieteinnahmen; }
         set
         { mieteinnahmen = value; }
      }

      #endregion

      #region methods
      /// <summary>
      /// Returns true only when the other record is judged to be the same property. A null argument
      /// gives false. Each rule runs only if the one before it could not decide because an
      /// identifier was empty on either side.
      /// </summary>
      public Boolean IsUpdate(Finanzplaner.Immobilie immobilie)
      {
         if (immobilie == null)
         { return false; }
         // If both ExternalIDs are filled, their equality is final. For example, "A" against "B"
         // returns false even when both FP24IDs match, because the FP24ID check is never reached.
         if (!String.IsNullOrEmpty(ExternalID))
         {
            if (!String.IsNullOrEmpty(immobilie.ExternalID))
            { return ExternalID == immobilie.ExternalID; }
         }

         // This is reached only when an ExternalID is empty on one side or both. It uses the same
         // rule: two filled FP24IDs decide by ordinal string equality.
         if (!String.IsNullOrEmpty(FP24ID))
         {
            if (!String.IsNullOrEmpty(immobilie.FP24ID))
            { return FP24ID == immobilie.FP24ID; }
         }

         // The address fallback needs an address on both sides. If either is null, the method ends
         // in false even when every other field matches.
         if (Anschrift != null && immobilie.Anschrift != null)
         {
            // Equal addresses alone are not enough. A differing object type returns false, so two
            // different object types at one address are kept apart. Address equality relies on
            // Anschrift3P's Equals with the other record's address.
            if (IsSameImmobilieType(immobilie.Objektart))
            return Anschrift.Equals(immobilie.Anschrift);
            else
               return false;
         }
         return false;
      }

      /// <summary>
      /// Maps this record's Objektart onto the other record's enum through the converter, passing
      /// the other record's type as the second argument, and treats the types as the same only when
      /// the result equals that type.
      /// </summary>
      private Boolean IsSameImmobilieType(eImmobilieObjektart type)
      {
         return ImmobilieObjektart3pConverter.ToImmobilieObjektart(Objektart, type) == type;
      }
      #endregion
   }
}
