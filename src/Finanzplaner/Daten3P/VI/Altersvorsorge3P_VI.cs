/*
 * Holds one retirement-provision contract as flat nullable properties and copies it to and from a
 * core Vorsorge object in both directions. Each property carries a Fall3PPropAttribute with a GUI
 * label, a GUI path, a data type, optional min/max limits and comparison flags. ConvertToKern and
 * ConvertFromKern visit the same fields in matching order, one with eDirection.toKern and one with
 * eDirection.fromKern. Both first run the base conversion, and with overwriteAllFields false they
 * stop after the insured persons. IsUpdate decides whether an incoming Vorsorge is the same
 * contract, and ToString builds a short label from contract number, company and kind.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Daten3P.VI.Comparer;
using Finanzplaner.Daten3P.VI.Enums;
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Kundenverwaltung;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// Darstellung einer Altersvorsorge.
    /// </summary>
    public sealed class Altersvorsorge3P_VI : Versicherung3P_VI, IConvertibleToKernWithAll<Vorsorge>, IConvertibleFromKernWithBool<Vorsorge, Altersvorsorge3P_VI>
	{
		#region Members und Properties

		/// <summary>
		/// Die Art der Altersvorsorge.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Vertragsart", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Allgemein", Kommentar = "Die Art der Altersvorsorge.", DatenTyp = "eAltersvorsorge3P_VI (nullbar)", UseForComparisonRp = true)]
		public eAltersvorsorge3P_VI? ArtDerAltersvorsorge { get; set; }
		
		/// <summary>
		/// Die Versicherungsgesellschaft.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Gesellschaft", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Allgemein", Kommentar = "Die Versicherungsgesellschaft.", DatenTyp = "String", UseForComparisonRp = true)]
		public string Gesellschaft { get; set; }
		
		/// <summary>
		/// Die Einzahlungsdynamik.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Einzahlungsdynamik p. a.", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Einzahlung & Laufzeit", Kommentar = "Die Einzahlungsdynamik.", DatenTyp = "Double (nullbar)", DatenTypErfassungsstecke = eValueType.Prozent, UseForComparisonMIRINIA = false)]
		public double? Dynamik { get; set; }

		/// <summary>
		/// Die Bestandskennzeichnung.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Bestandskennzeichnung", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Allgemein", Kommentar = "Die Bestandskennzeichnung.", DatenTyp = "eVertragsKennzeichnung3P_VI")]
		public eVertragsKennzeichnung3P_VI? Vertragskennzeichnung { get; set; }
		
		/// <summary>
		/// Die versicherte(n) Person(en).
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Versicherte Person(en)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Allgemein", Kommentar = "Die versicherte(n) Person(en).", DatenTyp = "Liste von ePerson3P", DatenTypErfassungsstecke = eValueType.List)]
		public List<ePerson3P_VI> VersichertePersonen { get; set; }
		
		/// <summary>
		/// Der Versicherungsnehmer.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Versicherungsnehmer", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Allgemein", Kommentar = "Der Versicherungsnehmer.", DatenTyp = "ePerson3P_VI (nullbar)", UseForComparisonRp = true)]
		public ePerson3P_VI? Versicherungsnehmer { get; set; }
		
		/// <summary>
		/// Die Grundlage für die angegebenen Werte und Leistungen.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Angabe zu Wert(en) / Leistung(en)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistung(en)", Kommentar = "Die Grundlage für die angegebenen Werte und Leistungen.", DatenTyp = "eWertangabe3P_VI (nullbar)")]
		public eWertangabe3P_VI? Wertangabe { get; set; }
		
		/// <summary>
		/// Der Rentenwert.
		/// </summary>
		[Fall3PPropAttribute(Kommentar = "Der Rentenwert.", MinValue = "0", NameGUI = "Rente", MaxValue = "20.000.000", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistung(en)", UseForComparisonRp = true, DatenTyp = "Double (nullbar)")]
		public double? Rente { get; set; }

		/// <summary>
		/// Alternative Hochrechnung 1 des Rentenwertes.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Rente (Alternative 1)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistung(en)", Kommentar = "Alternative Hochrechnung 1 des Rentenwertes.", DatenTyp = "Double (nullbar)")]
		public double? RenteHochrechnung1 { get; set; }
		
		/// <summary>
		/// Alternative Hochrechnung 2 des Rentenwertes.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Rente (Alternative 2)", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistung(en)", Kommentar = "Alternative Hochrechnung 2 des Rentenwertes.", DatenTyp = "Double (nullbar)")]
		public double? RenteHochrechnung2 { get; set; }
		
		/// <summary>
		/// Das Datum des Auszahlungsbeginns.
		/// </summary>
		[Fall3PPropAttribute(Kommentar = "Das Datum des Auszahlungsbeginns.", MinValue = "01.01.1900", NameGUI = "Auszahlung ab (TT.MM.JJJJ)", MaxValue = "01.01.2300", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistung(en)", UseForComparisonRp = true, DatenTyp = "DateTime (nullbar)")]
		public DateTime? AuszahlungAb { get; set; }
		
		/// <summary>
		/// Das Datum des Auszahlungsendes.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Auszahlung bis (TT.MM.JJJJ)", MaxValue = "01.01.2300", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistung(en)", Kommentar = "Das Datum des Auszahlungsendes.", DatenTyp = "DateTime (nullbar)")]
		public DateTime? AuszahlungBis { get; set; }
		
		/// <summary>
		/// Der aktuelle Wert (Rückkaufswert) (in €).
		/// </summary>
		[Fall3PPropAttribute(Kommentar = "Der aktuelle Wert (Rückkaufswert) (in €).", UseForComparisonMIRINIA = true, MinValue = "0", NameGUI = "Wert", MaxValue = "10.000.000", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistung(en)", DatenTyp = "Double (nullbar)")]
		public double? AktuellerWert { get; set; }
		
		/// <summary>
		/// Datum der Angabe des aktuellen Wertes
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Datum aktueller Wert Rückkaufswert", MaxValue = "01.01.2300", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistung(en)", Kommentar = "Datum der Angabe des aktuellen Wertes", DatenTyp = "DateTime (nullbar)", UseForComparisonMIRINIA = true)]
		public DateTime? AktuellerWertDatum { get; set; }
		
		/// <summary>
		/// Die Leistungen bei Berufsunfähigkeit.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Leistungen BU", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistung(en)", Kommentar = "Die Leistungen bei Berufsunfähigkeit.", DatenTyp = "LeistungenEUBU3P")]
		public LeistungenEUBU3P_VI LeistungenEUBU { get; set; }
		
		/// <summary>
		/// Die Leistungen im Todesfall.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Leistungen Todesfall", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistung(en)", Kommentar = "Die Leistungen im Todesfall.", DatenTyp = "LeistungenHinterbliebenenabsicherung3P")]
		public LeistungenHinterbliebenenabsicherung3P_VI LeistungenHinterbliebenenabsicherung { get; set; }
		
		/// <summary>
		/// Gibt an, ob eine BU eingeschlossen ist.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "BU eingeschlossen", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistung(en)", Kommentar = "Gibt an, ob eine BU eingeschlossen ist.", DatenTyp = "Boolean (nullbar)", UseForComparisonMIRINIA = false)]
		public bool? EUBUEingeschlossen { get; set; }

		/// <summary>
		/// Die Auszahlungsweise der Versicherungssumme/Rente.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Zahlweise", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistung(en)", Kommentar = "Die Auszahlungsweise der Versicherungssumme/Rente.", DatenTyp = "eZahlweise3P_VI (nullbar)", UseForComparisonRp = true)]
		public eZahlweise3P_VI? Auszahlungsweise { get; set; }

		/// <summary>
		/// Anteiliger Beitrag für die BU.
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Im Beitrag zur Hauptversicherung enthaltener Beitrag zur BU gem. Zahlweise", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistungen BU", Kommentar = "Anteiliger Beitrag für die BU.", DatenTyp = "Double (nullbar)")]
		public double? BeitragBU { get; set; }

		/// <summary>
		/// Zuordnung Finanzanalyse
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Zuordnung Finanzanalyse", Kommentar = "Zuordnung Finanzanalyse", DatenTyp = "FinanzAnalyseNormv3P_VI")]
		public FinanzAnalyseNormverwendungszweck3P_VI FinanzAnalyseNormZuordnung { get; set; }
		
		/// <summary>
		/// Der vererbbare Anteil der Todesfallleistungen (in %).
		/// </summary>
		[Fall3PPropAttribute(NameGUI = "Vererbbarer Anteil", MaxValue = "100", PfadGUI = "Vorsorgen + Anlagen | 3. Altersvorsorgen | Bearbeiten | Leistungen Todesfall", Kommentar = "Der vererbbare Anteil der Todesfallleistungen (in %).", DatenTyp = "Double (nullbar)", MinValue = "0")]
		public double? VererbbarerAnteil { get; set; }

		#endregion
		#region Methoden

		/// <summary>
		/// Prüft, ob es sich um die gleiche Altersvorsorge handelt.
		/// </summary>
		/// <param name="vorsorge">Zu Prüfende Altersvorsorge.</param>
		/// <returns>Status.</returns>
		public bool IsUpdate(Vorsorge vorsorge)
		{
			// A missing Vorsorge can never match, so the method returns false before it reads any
			// member.
			if (vorsorge == null)
				return false;

			// Only retirement provisions are compared, so a matching ID on some other kind of
			// Vorsorge still gives false.
			if (vorsorge.IsAltersvorsorge() == false)
				return false;

			// A match on FP24ID returns true at once. Different or missing FP24IDs do not return
			// false here but fall through to the weaker keys below, so two records with FP24IDs
			// "A" and "B" can still match by ExternalID.
			if (string.IsNullOrEmpty(FP24ID) == false)
				if (string.IsNullOrEmpty(vorsorge.FP24ID) == false)
					if (FP24ID == vorsorge.FP24ID)
						return true;

			// When both sides have an ExternalID, it alone decides the result, and the
			// Vertragsnummer check below is not reached even if the ExternalIDs differ.
			if (string.IsNullOrEmpty(this.ExternalID) == false && string.IsNullOrEmpty(vorsorge.ExternalID) == false)
				return this.ExternalID == vorsorge.ExternalID;
			// The contract number is used only if both sides have one and this side's number does
			// not look pseudonymised. The kind this object maps to must also equal the Vorsorge's
			// own kind; otherwise equal numbers on different contract kinds would count as the
			// same contract.
			if (string.IsNullOrEmpty(Vertragsnummer) == false && string.IsNullOrEmpty(vorsorge.Vertragsnummer) == false)
                if (StringHelper.CouldBePseudonymisedVertragsnummer(Vertragsnummer) == false)
				    if (Altersvorsorge3pConverter.ToVorsorgeart(this.ArtDerAltersvorsorge, vorsorge.Vorsorgeart) == vorsorge.Vorsorgeart)
					    return this.Vertragsnummer == vorsorge.Vertragsnummer;

			// No key settled the question, so the records are treated as different.
			return false;
		}
		
		/// <summary>
		/// Builds a display label as "number company kind", where each of the first two parts is
		/// left out when empty and carries its own trailing space.
		/// </summary>
		public override string ToString()
		{
			// Whitespace-only contract numbers are dropped here, while Gesellschaft below is
			// dropped only when null or empty.
			string vertragsnummer = string.IsNullOrWhiteSpace(this.Vertragsnummer) ? "" : this.Vertragsnummer + " ";
			string gesellschaft = string.IsNullOrEmpty(this.Gesellschaft) ? "" : this.Gesellschaft + " ";
            // A null ArtDerAltersvorsorge gives an empty string from Nullable.ToString. So
            // Vertragsnummer "123" with no company and no kind yields "123 ".
            return vertragsnummer + gesellschaft + this.ArtDerAltersvorsorge.ToString();
		}

		/// <summary>
		/// Writes this object's values into the core Vorsorge. With overwriteAllFields false, only
		/// the base fields and the insured persons are transferred; otherwise every field below is
		/// written in turn. The fall argument is needed only for mapping the insured persons.
		/// </summary>
		public void ConvertToKern(Vorsorge vorsorge, Fall_3PHelper helper, Fall fall, bool overwriteAllFields = true)
		{
			// Without a target or a helper nothing is converted, and the method returns silently.
			if (vorsorge == null || helper == null)
				return;

			// Vorsorge
			this.ConvertToKern(vorsorge, helper, overwriteAllFields);

			// Partial mode updates the base data and the insured-person list and leaves the kind,
			// values, dates and benefit blocks on the Vorsorge untouched.
			if (overwriteAllFields == false)
			{
				Versicherung3P_VI.ConvertToKern(this.VersichertePersonen, vorsorge.VersichertePersonen, fall);
				return;
			}

			// Each enum converter receives the Vorsorge's current value as its second argument
			// along with this object's value.
			vorsorge.Vorsorgeart = Altersvorsorge3pConverter.ToVorsorgeart(this.ArtDerAltersvorsorge, vorsorge.Vorsorgeart);
			vorsorge.Zuordnung = Person3pConverter.ToZuordnung(this.Versicherungsnehmer, vorsorge.Zuordnung);
			vorsorge.Wertangabe = Wertangabe3pConverter.ToWertangabe(this.Wertangabe, vorsorge.Wertangabe);
			vorsorge.Kennzeichnung = VertragsKennzeichnung3pConverter.ToVertragskennzeichnungTyp(this.Vertragskennzeichnung, vorsorge.Kennzeichnung);
			// Reads ZahlungsstromAuszahlungsphase directly, so the Vorsorge must already have a
			// payout phase object when this runs.
			vorsorge.ZahlungsstromAuszahlungsphase.Zahlungsweise = Zahlweise3pConverter.ToZahlweise(this.Auszahlungsweise, vorsorge.ZahlungsstromAuszahlungsphase.Zahlungsweise);
			// The Finanzanalyse assignment is transferred only when this side has one; a null here
			// leaves the Vorsorge's assignment as it was.
			this.FinanzAnalyseNormZuordnung?.ConvertToKern(vorsorge.FinanzAnalyseNormZuordnung);
			// The string, date and bool fields use the static Fall_3PHelper.SetGet, while every
			// double field uses the SetGet of the passed helper instance. Each call receives both
			// current values and a setter for each side, and the direction argument is toKern.
			Fall_3PHelper.SetGet(this.Gesellschaft, vorsorge.Gesellschaft, val => this.Gesellschaft = val, val => vorsorge.Gesellschaft = val, eDirection.toKern);
			// The premium dynamic goes to the payment-in phase, while Rente and the payout dates
			// below go to the payout phase.
			helper.SetGet(this.Dynamik, vorsorge.ZahlungsstromEinzahlungsphase.Dynamik, val => this.Dynamik = val, val => vorsorge.ZahlungsstromEinzahlungsphase.Dynamik = val, eDirection.toKern);

			// Maps the insured persons onto the Vorsorge's list, the same call the partial branch
			// makes.
			Versicherung3P_VI.ConvertToKern(this.VersichertePersonen, vorsorge.VersichertePersonen, fall);

			// The pension amount and its two alternative projections map to the payout amount and
			// to HochrechnungAlternative1/2 respectively.
			helper.SetGet(this.Rente, vorsorge.ZahlungsstromAuszahlungsphase.Betrag, val => this.Rente = val, val => vorsorge.ZahlungsstromAuszahlungsphase.Betrag = val, eDirection.toKern);
			helper.SetGet(this.RenteHochrechnung1, vorsorge.HochrechnungAlternative1, val => this.RenteHochrechnung1 = val, val => vorsorge.HochrechnungAlternative1 = val, eDirection.toKern);
			helper.SetGet(this.RenteHochrechnung2, vorsorge.HochrechnungAlternative2, val => this.RenteHochrechnung2 = val, val => vorsorge.HochrechnungAlternative2 = val, eDirection.toKern);
			Fall_3PHelper.SetGet(this.AuszahlungAb, vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt, val => this.AuszahlungAb = val, val => vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = val, eDirection.toKern);
			Fall_3PHelper.SetGet(this.AuszahlungBis, vorsorge.ZahlungsstromAuszahlungsphase.EndZeitpunkt, val => this.AuszahlungBis = val, val => vorsorge.ZahlungsstromAuszahlungsphase.EndZeitpunkt = val, eDirection.toKern);
			// AktuellerWert and its date map to the surrender value fields on the Vorsorge.
			helper.SetGet(this.AktuellerWert, vorsorge.Rueckkaufswert, val => this.AktuellerWert = val, val => vorsorge.Rueckkaufswert = val, eDirection.toKern);
			Fall_3PHelper.SetGet(this.AktuellerWertDatum, vorsorge.RueckkaufswertDatum, val => this.AktuellerWertDatum = val, val => vorsorge.RueckkaufswertDatum = val, eDirection.toKern);
			// EUBUEingeschlossen maps to the Vorsorge's EUBULeistungen flag, while the detailed BU
			// benefits are transferred separately below.
			Fall_3PHelper.SetGet(this.EUBUEingeschlossen, vorsorge.EUBULeistungen, val => this.EUBUEingeschlossen = val, val => vorsorge.EUBULeistungen = val, eDirection.toKern);
			helper.SetGet(this.BeitragBU, vorsorge.BeitragBU, val => this.BeitragBU = val, val => vorsorge.BeitragBU = val, eDirection.toKern);
			helper.SetGet(this.VererbbarerAnteil, vorsorge.VererbbarerAnteil, val => this.VererbbarerAnteil = val, val => vorsorge.VererbbarerAnteil = val, eDirection.toKern);
			// Each benefit block converts itself into the matching Vorsorge block using the same
			// helper. When a block is null on this side, the Vorsorge block is not touched.
			this.LeistungenEUBU?.ConvertToKern(vorsorge.LeistungenEUBU, helper);
			this.LeistungenHinterbliebenenabsicherung?.ConvertToKern(vorsorge.LeistungenTodesfall, helper);
			// Unlike the blocks above, this flag is always overwritten: with no survivor-benefit
			// block here, the Vorsorge gets false.
			vorsorge.TodesfallLeistungen = (this.LeistungenHinterbliebenenabsicherung?.TodesfallLeistungen ?? false);
		}

		/// <summary>
		/// Fills this object from the core Vorsorge and returns this object, or null when an
		/// argument is missing. The field order mirrors ConvertToKern, with eDirection.fromKern.
		/// </summary>
		public Altersvorsorge3P_VI ConvertFromKern(Vorsorge vorsorge, Fall_3PHelper helper, bool overwriteAllFields = true)
		{
			// Returns null rather than this, so callers can tell a skipped conversion from a
			// filled object.
			if (vorsorge == null || helper == null)
				return null;

			// Vorsorge
			base.ConvertFromKern(vorsorge, helper, overwriteAllFields);

			// Partial mode refreshes only the base fields and the insured persons, keeping the
			// rest of this object as it was.
			if (overwriteAllFields == false)
			{
				// The callback lets the list conversion set VersichertePersonen to null.
				Versicherung3P_VI.ConvertFromKern(this.VersichertePersonen, vorsorge.VersichertePersonen, () => this.VersichertePersonen = null);
				return this;
			}

			// The enum fields are read from the Vorsorge alone; no current value of this object is
			// passed in this direction.
			this.ArtDerAltersvorsorge = Altersvorsorge3pConverter.FromVorsorgeart(vorsorge.Vorsorgeart);
			this.Versicherungsnehmer = Person3pConverter.FromZuordnung(vorsorge.Zuordnung);
			this.Wertangabe = Wertangabe3pConverter.FromWertangabe(vorsorge.Wertangabe);
			this.Vertragskennzeichnung = VertragsKennzeichnung3pConverter.FromVertragskennzeichnungTyp(vorsorge.Kennzeichnung);
			this.Auszahlungsweise = Zahlweise3pConverter.FromZahlweise(vorsorge.ZahlungsstromAuszahlungsphase.Zahlungsweise);

			// The insured-person list is replaced with an empty list before it is filled below, so
			// entries from an earlier conversion do not remain.
			this.VersichertePersonen = new List<ePerson3P_VI>();
			// Benefit blocks are created only for person insurances whose Vorsorge has the
			// matching block. Otherwise the properties keep their current value, and the
			// null-conditional calls further down then skip a null block.
			if (vorsorge.IsPersonenversicherung())
			{
				if (vorsorge.LeistungenEUBU != null)
					this.LeistungenEUBU = new LeistungenEUBU3P_VI();
				if (vorsorge.LeistungenTodesfall != null)
                    this.LeistungenHinterbliebenenabsicherung = new LeistungenHinterbliebenenabsicherung3P_VI();
			}
			// An existing Finanzanalyse assignment is reused and a missing one is created, so the
			// call below never runs on null. This differs from ConvertToKern, which skips a null
			// assignment.
			if(FinanzAnalyseNormZuordnung == null)
				FinanzAnalyseNormZuordnung = new FinanzAnalyseNormverwendungszweck3P_VI();
			FinanzAnalyseNormZuordnung.ConvertFromKern(vorsorge.FinanzAnalyseNormZuordnung);

            // From here on, the SetGet calls repeat the ConvertToKern list in the same order, with
            // the direction set to fromKern.
            Fall_3PHelper.SetGet(this.Gesellschaft, vorsorge.Gesellschaft, val => this.Gesellschaft = val, val => vorsorge.Gesellschaft = val, eDirection.fromKern);
			helper.SetGet(this.Dynamik, vorsorge.ZahlungsstromEinzahlungsphase.Dynamik, val => this.Dynamik = val, val => vorsorge.ZahlungsstromEinzahlungsphase.Dynamik = val, eDirection.fromKern);
			// Fills the new empty list from the Vorsorge's insured persons and passes the callback
			// that can reset the property to null.
			Versicherung3P_VI.ConvertFromKern(this.VersichertePersonen, vorsorge.VersichertePersonen, () => this.VersichertePersonen = null);
			helper.SetGet(this.Rente, vorsorge.ZahlungsstromAuszahlungsphase.Betrag, val => this.Rente = val, val => vorsorge.ZahlungsstromAuszahlungsphase.Betrag = val, eDirection.fromKern);
			helper.SetGet(this.RenteHochrechnung1, vorsorge.HochrechnungAlternative1, val => this.RenteHochrechnung1 = val, val => vorsorge.HochrechnungAlternative1 = val, eDirection.fromKern);
			helper.SetGet(this.RenteHochrechnung2, vorsorge.HochrechnungAlternative2, val => this.RenteHochrechnung2 = val, val => vorsorge.HochrechnungAlternative2 = val, eDirection.fromKern);
			Fall_3PHelper.SetGet(this.AuszahlungAb, vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt, val => this.AuszahlungAb = val, val => vorsorge.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt = val, eDirection.fromKern);
			Fall_3PHelper.SetGet(this.AuszahlungBis, vorsorge.ZahlungsstromAuszahlungsphase.EndZeitpunkt, val => this.AuszahlungBis = val, val => vorsorge.ZahlungsstromAuszahlungsphase.EndZeitpunkt = val, eDirection.fromKern);
			helper.SetGet(this.AktuellerWert, vorsorge.Rueckkaufswert, val => this.AktuellerWert = val, val => vorsorge.Rueckkaufswert = val, eDirection.fromKern);
			Fall_3PHelper.SetGet(this.AktuellerWertDatum, vorsorge.RueckkaufswertDatum, val => this.AktuellerWertDatum = val, val => vorsorge.RueckkaufswertDatum = val, eDirection.fromKern);
			Fall_3PHelper.SetGet(this.EUBUEingeschlossen, vorsorge.EUBULeistungen, val => this.EUBUEingeschlossen = val, val => vorsorge.EUBULeistungen = val, eDirection.fromKern);
			helper.SetGet(this.BeitragBU, vorsorge.BeitragBU, val => this.BeitragBU = val, val => vorsorge.BeitragBU = val, eDirection.fromKern);
			helper.SetGet(this.VererbbarerAnteil, vorsorge.VererbbarerAnteil, val => this.VererbbarerAnteil = val, val => vorsorge.VererbbarerAnteil = val, eDirection.fromKern);
			// Fills the benefit blocks created or kept above from the Vorsorge's BU and
			// death-benefit data.
			this.LeistungenEUBU?.ConvertFromKern(vorsorge.LeistungenEUBU, helper);
			this.LeistungenHinterbliebenenabsicherung?.ConvertFromKern(vorsorge.LeistungenTodesfall, helper);

			// Returns this object, so the result of a full conversion can be used directly.
			return this;
		}

		#endregion
	}
}
