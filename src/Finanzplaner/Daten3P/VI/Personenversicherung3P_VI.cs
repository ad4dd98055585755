/*
 * Represents a personal insurance policy for the 3P interface and converts it to and from the core
 * SonstigeVersicherung. IsUpdate picks the core policy an object belongs to. ConvertToKern first
 * delegates to a three-argument overload and, when overwriteAllFields is set, writes type,
 * policyholder, marking, company, Dynamik and the benefit blocks; the insured persons are written
 * in either case. ConvertFromKern runs ConvertFromKernAllgemein for the shared fields, then
 * creates only the benefit blocks that fit the policy type, as checked by Ist.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.VI.Comparer;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// Enthält relevante Daten einer Personenversicherung (KV, Pflege, BU, Risikoleben, Unfall, ...).
    /// </summary>
    public sealed class Personenversicherung3P_VI : Versicherung3P_VI, ISonstigeVersicherung3P_VI, IVertrag3P_VI, IConvertibleToKernWithAll<SonstigeVersicherung>, IConvertibleFromKernWithAll<SonstigeVersicherung, Personenversicherung3P_VI>
    {
        #region Properties

        /// <summary>
        /// Bestimmt die Art des Vertrags.
        /// </summary>
        [Fall3PProp(NameGUI = "Vertragsart", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | ...", Kommentar = "Die Art der Personenversicherung.", DatenTyp = "ePersonenversicherung3P_VI (nullbar)")]
        public ePersonenversicherung3P_VI? Versicherungssparte { get; set; }

        /// <summary>
        /// Copied to sv.Gesellschaft only when overwriteAllFields is true.
        /// </summary>
        [Fall3PProp(NameGUI = "Gesellschaft", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | ...", Kommentar = "Die Versicherungsgesellschaft.", DatenTyp = "String")]
        public string Gesellschaft { get; set; }

        /// <summary>
        /// A percentage according to its attribute. It travels through sv.Einzahlung.Dynamik and is
        /// skipped when the policy has no Einzahlung.
        /// </summary>
        [Fall3PProp(NameGUI = "Dynamik", Kommentar = "Die Dynamik.", DatenTyp = "Double (nullbar)", DatenTypErfassungsstecke = eValueType.Prozent, UseForComparisonMIRINIA = false)]
        public double? Dynamik { get; set; }

        [Fall3PProp(NameGUI = "Vertragskennzeichnung", Kommentar = "Die Vertragskennzeichnung.", DatenTyp = "eVertragsKennzeichnung3P_VI", UseForComparisonMIRINIA = false)]
        public eVertragsKennzeichnung3P_VI? Vertragskennzeichnung { get; set; }

        /// <summary>
        /// Stored under sv.Leistungen.VersichertePersonen, so nothing is written when the policy
        /// has no Leistungen. Unlike the other fields, it is written even when overwriteAllFields
        /// is false.
        /// </summary>
        [Fall3PProp(NameGUI = "Versicherte Person(en)", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | ...", Kommentar = "Die versicherte(n) Person(en).", DatenTyp = "Liste von ePerson3P", DatenTypErfassungsstecke = eValueType.List)]
        public List<ePerson3P_VI> VersichertePersonen { get; set; }

        /// <summary>
        /// A single person, converted to and from sv.Zuordnung.
        /// </summary>
        [Fall3PProp(NameGUI = "Versicherungsnehmer", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant | ...", Kommentar = "Der Versicherungsnehmer.", DatenTyp = "ePerson3P_VI (nullbar)")]
        public ePerson3P_VI? Versicherungsnehmer { get; set; }

        /// <summary>
        /// Each benefit block below maps to one part of sv.Leistungen, e.g.
        /// Hinterbliebenenabsicherung to Todesfall and DD to DreadDisease. ConvertFromKern creates
        /// a block only when that part exists and the policy type fits.
        /// </summary>
        [Fall3PProp(NameGUI = "Leistung(en) EU/BU", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant", Kommentar = "Die Leistungen von Erwerbs- und Berufsunfähigkeitsversicherungen.", DatenTyp = "LeistungenEUBU3P")]
        public LeistungenEUBU3P_VI LeistungenEUBU { get; set; }

        [Fall3PProp(NameGUI = "Leistung(en) Pflege", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant", Kommentar = "Die Leistungen von Pflegeversicherungen.", DatenTyp = "LeistungenPflege3P")]
        public LeistungenPflege3P_VI LeistungenPflege { get; set; }

        [Fall3PProp(NameGUI = "Leistung(en) KV", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant", Kommentar = "Die Leistungen von Krankenversicherungen.", DatenTyp = "LeistungenKV3P")]
        public LeistungenKV3P_VI LeistungenKV { get; set; }

        [Fall3PProp(NameGUI = "Leistung(en) Unfall", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant", Kommentar = "Die Leistungen von Unfallversicherungen.", DatenTyp = "LeistungenUnfall3P")]
        public LeistungenUnfall3P_VI LeistungenUnfall { get; set; }

        [Fall3PProp(NameGUI = "Leistung(en) Dread Disease", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant", Kommentar = "Die Leistungen von Dread-Disease-Versicherungen.", DatenTyp = "LeistungenDD3P")]
        public LeistungenDD3P_VI LeistungenDD { get; set; }

        [Fall3PProp(NameGUI = "Leistung(en) Hinterbliebenenabsicherung", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant", Kommentar = "Die Leistungen von Versicherungen zur Hinterbliebenenabsicherung.", DatenTyp = "LeistungenHinterbliebenenabsicherung3P")]
        public LeistungenHinterbliebenenabsicherung3P_VI LeistungenHinterbliebenenabsicherung { get; set; }

        [Fall3PProp(NameGUI = "Leistung(en) Grundfähigkeit", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant", Kommentar = "Die Leistungen von Grundfähigkeitsversicherungen.", DatenTyp = "LeistungenGrundfaehigkeit3P")]
        public LeistungenGrundfaehigkeit3P_VI LeistungenGrundfaehigkeit { get; set; }

        [Fall3PProp(NameGUI = "Leistung(en) Invalidität", PfadGUI = "Vorsorgen + Anlagen | 2. Personenversicherungen | Bearbeiten | Analyserelevant", Kommentar = "Die Leistungen von Invaliditätsversicherungen.", DatenTyp = "LeistungenInvaliditaet3P")]
        public LeistungenInvaliditaet3P_VI LeistungenInvaliditaet { get; set; }

        #endregion

        #region Methoden

        /// <summary>
        /// Gibt true zurück, falls das 3P-Objekt dieselbe Versicherung darstellt wie die gegebene
        /// SonstigeVersicherung (gleiche FP24ID, sonst gleiche ExternalID, sonst gleiche
        /// Vertragsnummer bei gleicher Sparte).
        /// </summary>
        public bool IsUpdate(SonstigeVersicherung sv)
        {
            // Anything that is not a personal insurance never matches.
            if (sv == null || !sv.IsPersonenversicherung())
                return false;

            // An FP24ID can only confirm a match. Unlike ExternalID below, two different FP24IDs
            // fall through to the next check instead of returning false.
            if (!string.IsNullOrEmpty(FP24ID) && !string.IsNullOrEmpty(sv.FP24ID) && FP24ID == sv.FP24ID)
                return true;

            // With an ExternalID on both sides, the answer is final.
            if (!string.IsNullOrEmpty(ExternalID) && !string.IsNullOrEmpty(sv.ExternalID))
                return ExternalID == sv.ExternalID;

            // The contract number is only compared when Versicherungssparte converts to the core's
            // current sparte. Otherwise the method ends with false.
            if (!string.IsNullOrEmpty(Vertragsnummer) && !string.IsNullOrEmpty(sv.Vertragsnummer) &&
                Personenversicherung3pConverter.ToVersicherungssparte(Versicherungssparte, sv.Versicherungssparte) == sv.Versicherungssparte)
                return Vertragsnummer == sv.Vertragsnummer;

            return false;
        }

        public override string ToString()
        {
            // Blank parts are dropped together with their space, and a null Versicherungssparte
            // prints as empty.
            string vertragsnummer = string.IsNullOrWhiteSpace(Vertragsnummer) ? "" : Vertragsnummer + " ";
            string gesellschaft = string.IsNullOrWhiteSpace(Gesellschaft) ? "" : Gesellschaft + " ";
            return vertragsnummer + gesellschaft + Versicherungssparte.ToString();
        }

        /// <summary>
        /// Konvertiert dieses Objekt in eine <see cref="SonstigeVersicherung"/>.
        /// </summary>
        public void ConvertToKern(SonstigeVersicherung sv, Fall_3PHelper helper, Fall fall, bool overwriteAllFields = true)
        {
            // Also requires fall, because the insured persons are converted against it.
            if (sv == null || helper == null || fall == null)
                return;

            // Runs the three-argument overload first, then writes the fields specific to this
            // type.
            this.ConvertToKern(sv, helper, overwriteAllFields);

            // With overwriteAllFields false, only the insured persons below are written.
            if (overwriteAllFields)
            {
                // Each converter receives the core's current value along with this object's value.
                sv.Versicherungssparte = Personenversicherung3pConverter.ToVersicherungssparte(this.Versicherungssparte, sv.Versicherungssparte);
                sv.Zuordnung = Person3pConverter.ToZuordnung(this.Versicherungsnehmer, sv.Zuordnung);
                sv.Kennzeichnung = VertragsKennzeichnung3pConverter.ToVertragskennzeichnungTyp(this.Vertragskennzeichnung, sv.Kennzeichnung);
                Fall_3PHelper.SetGet(this.Gesellschaft, sv.Gesellschaft, s => this.Gesellschaft = s, s => sv.Gesellschaft = s, eDirection.toKern);
                // Dynamik has no place on the core policy without an Einzahlung.
                if (sv.Einzahlung != null)
                    helper.SetGet(this.Dynamik, sv.Einzahlung.Dynamik, d => this.Dynamik = d, d => sv.Einzahlung.Dynamik = d, eDirection.toKern);

                SonstigeVersicherungLeistung l = sv.Leistungen;
                if (l != null)
                {
                    // Only blocks set on this object are written, each into its matching part of
                    // the core Leistungen.
                    this.LeistungenEUBU?.ConvertToKern(l.EUBU, helper);
                    this.LeistungenPflege?.ConvertToKern(l.Pflege, helper);
                    this.LeistungenKV?.ConvertToKern(l.KV, helper);
                    this.LeistungenUnfall?.ConvertToKern(l.Unfall, helper);
                    this.LeistungenDD?.ConvertToKern(l.DreadDisease, helper);
                    this.LeistungenHinterbliebenenabsicherung?.ConvertToKern(l.Todesfall, helper);
                    this.LeistungenGrundfaehigkeit?.ConvertToKern(l.Grundfaehigkeit, helper);
                    this.LeistungenInvaliditaet?.ConvertToKern(l.Invaliditaet, helper);
                }
            }

            // Runs whatever overwriteAllFields is, but only when the core policy has Leistungen.
            if (sv.Leistungen != null)
                Versicherung3P_VI.ConvertToKern(this.VersichertePersonen, sv.Leistungen.VersichertePersonen, fall);
        }

        /// <summary>
        /// Füllt dieses Objekt aus einer <see cref="SonstigeVersicherung"/>. Die Leistungen werden
        /// nach der Sparte des Vertrags angelegt, z. B. EU/BU bei einer BU-Versicherung.
        /// </summary>
        public Personenversicherung3P_VI ConvertFromKern(SonstigeVersicherung sv, Fall_3PHelper helper, Fall fall, bool overwriteAllFields = true)
        {
            // Shared fields, policyholder, marking, company and insured persons come first. A null
            // result there means a missing input or a failed base conversion.
            if (ConvertFromKernAllgemein(sv, helper, overwriteAllFields) == null)
                return null;

            // Without core Leistungen, Versicherungssparte is not updated and no block is created.
            // Blocks that are not created keep their previous values.
            if (overwriteAllFields && sv.Leistungen != null)
            {
                this.Versicherungssparte = Personenversicherung3pConverter.FromVersicherungssparte(sv.Versicherungssparte);
                SonstigeVersicherungLeistung l = sv.Leistungen;
                ePersonenversicherung3P_VI? sparte = this.Versicherungssparte;

                // MultiRiskPolice accepts every block except Unfall. For example, sparte
                // Berufsunfaehigkeit with both EUBU and Pflege set creates only LeistungenEUBU,
                // while KrankenversicherungPrivat gets both Pflege and KV.
                if (l.EUBU != null && Ist(sparte, ePersonenversicherung3P_VI.Berufsunfaehigkeit, ePersonenversicherung3P_VI.Erwerbsunfaehigkeit, ePersonenversicherung3P_VI.MultiRiskPolice))
                    this.LeistungenEUBU = new LeistungenEUBU3P_VI().ConvertFromKern(l.EUBU, helper);
                if (l.Pflege != null && Ist(sparte, ePersonenversicherung3P_VI.Pflegetagegeldversicherung, ePersonenversicherung3P_VI.Pflegekostenversicherung, ePersonenversicherung3P_VI.Pflege_BahrRente, ePersonenversicherung3P_VI.Pflege_Rentenversicherung, ePersonenversicherung3P_VI.Pflegepflichtversicherung, ePersonenversicherung3P_VI.KrankenversicherungPrivat, ePersonenversicherung3P_VI.MultiRiskPolice))
                    this.LeistungenPflege = new LeistungenPflege3P_VI().ConvertFromKern(l.Pflege, helper);
                if (l.KV != null && Ist(sparte, ePersonenversicherung3P_VI.KrankenversicherungPrivat, ePersonenversicherung3P_VI.Krankenzusatzversicherung, ePersonenversicherung3P_VI.MultiRiskPolice))
                    this.LeistungenKV = new LeistungenKV3P_VI().ConvertFromKern(l.KV, helper);
                if (l.DreadDisease != null && Ist(sparte, ePersonenversicherung3P_VI.DreadDisease, ePersonenversicherung3P_VI.MultiRiskPolice))
                    this.LeistungenDD = new LeistungenDD3P_VI().ConvertFromKern(l.DreadDisease, helper);
                if (l.Todesfall != null && Ist(sparte, ePersonenversicherung3P_VI.RisikoLebensversicherung, ePersonenversicherung3P_VI.Sterbegeld, ePersonenversicherung3P_VI.MultiRiskPolice))
                    this.LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_VI().ConvertFromKern(l.Todesfall, helper);
                if (l.Grundfaehigkeit != null && Ist(sparte, ePersonenversicherung3P_VI.Grundfaehigkeit, ePersonenversicherung3P_VI.MultiRiskPolice))
                    this.LeistungenGrundfaehigkeit = new LeistungenGrundfaehigkeit3P_VI().ConvertFromKern(l.Grundfaehigkeit, helper);
                if (l.Invaliditaet != null && Ist(sparte, ePersonenversicherung3P_VI.KinderInvaliditaet, ePersonenversicherung3P_VI.funktionelleInvaliditaetsversicherung, ePersonenversicherung3P_VI.MultiRiskPolice))
                    this.LeistungenInvaliditaet = new LeistungenInvaliditaet3P_VI().ConvertFromKern(l.Invaliditaet, helper);
                // Unfall benefits are taken only for the sparte Insassen.
                if (l.Unfall != null && Ist(sparte, ePersonenversicherung3P_VI.Insassen))
                    this.LeistungenUnfall = new LeistungenUnfall3P_VI().ConvertFromKern(l.Unfall, helper);
            }
            return this;
        }

        /// <summary>
        /// Der Schnittstellenweg füllt nur die allgemeinen Felder und die versicherten Personen.
        /// </summary>
        ISonstigeVersicherung3P_VI ISonstigeVersicherung3P_VI.ConvertFromKern(SonstigeVersicherung sv, Fall_3PHelper helper, bool overwriteAllFields)
        {
            // Returns null under the same conditions as ConvertFromKernAllgemein.
            return ConvertFromKernAllgemein(sv, helper, overwriteAllFields);
        }

        private Personenversicherung3P_VI ConvertFromKernAllgemein(SonstigeVersicherung sv, Fall_3PHelper helper, bool overwriteAllFields)
        {
            // Returns null for a missing input before anything on this instance is changed.
            if (sv == null || helper == null)
                return null;

            // Resolves to the inherited ConvertFromKern(SonstigeVersicherung, Fall_3PHelper, bool).
            if (ConvertFromKern(sv, helper, overwriteAllFields) == null)
                return null;

            // With overwriteAllFields false, only the inherited fields and the insured persons are
            // taken.
            if (overwriteAllFields)
            {
                this.Vertragskennzeichnung = VertragsKennzeichnung3pConverter.FromVertragskennzeichnungTyp(sv.Kennzeichnung);
                this.Versicherungsnehmer = Person3pConverter.FromZuordnung(sv.Zuordnung);
                // A fresh list, so persons from an earlier conversion do not carry over.
                this.VersichertePersonen = new List<ePerson3P_VI>();
                Fall_3PHelper.SetGet(this.Gesellschaft, sv.Gesellschaft, s => this.Gesellschaft = s, s => sv.Gesellschaft = s, eDirection.fromKern);
                if (sv.Einzahlung != null)
                    helper.SetGet(this.Dynamik, sv.Einzahlung.Dynamik, d => this.Dynamik = d, d => sv.Einzahlung.Dynamik = d, eDirection.fromKern);
            }
            // Fills VersichertePersonen from the core list, which is null when the policy has no
            // Leistungen. The callback lets the static method set the property to null. With
            // overwriteAllFields false, the existing list, possibly null, is passed.
            Versicherung3P_VI.ConvertFromKern(this.VersichertePersonen, sv.Leistungen?.VersichertePersonen, () => this.VersichertePersonen = null);
            return this;
        }

        private static bool Ist(ePersonenversicherung3P_VI? sparte, params ePersonenversicherung3P_VI[] sparten)
        {
            // Returns true only when sparte has a value that appears in the list, so a null sparte
            // creates no block. Ist(Sterbegeld, RisikoLebensversicherung, Sterbegeld,
            // MultiRiskPolice) finds index 1 and gives true.
            return sparte.HasValue && Array.IndexOf(sparten, sparte.Value) >= 0;
        }

        #endregion
    }
}
