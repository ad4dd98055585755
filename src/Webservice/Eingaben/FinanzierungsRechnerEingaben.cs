/*
 * Holds the web service's loan-financing input as a serializable object of public fields and
 * converts it to and from the core Finanzplaner.Finanzierungsrechner.FinanzierungsRechnerEingaben.
 * fromFinanzplanerKern copies every field from a core object, rebuilds the special-repayment list
 * and fills the nested tax and fixed-rate-term objects in place. toFinanzplanerKern goes the other
 * way as a three-way merge: a field is written to the target only when force_overwrite is set or
 * the value here differs from the baseline kopie, so core values the caller left unchanged in this
 * object survive. Special repayments, tax inputs and the fixed-rate term follow their own rules
 * inside that method.
 */
using Finanzplaner;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.Rechner.TabellenRechner;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;

namespace Webservice.Eingaben
{
    /// <summary>
    /// Public fields only, so every field below is part of the serialized shape; a field added,
    /// renamed or removed here must be matched in both conversion methods, which map the core type
    /// field by field.
    /// </summary>
    [Serializable]
    public class FinanzierungsRechnerEingaben
    {
        /// <summary>
        /// Delegates to init so the three reference-typed nested members are non-null right after
        /// construction.
        /// </summary>
        public FinanzierungsRechnerEingaben()
        {
            init();
        }
        /// <summary>
        /// Replaces the special-repayment list, tax inputs and fixed-rate term with new empty
        /// instances; calling it on a used object discards their contents while every scalar field
        /// keeps its value.
        /// </summary>
        public void init()
        {
            this.Sondertilgungen = new List<FinanzierungsRechnerSondertilgung>();
            this.Steuern = new SteuerEingaben();
            this.Dauer_der_Sollzinsbindung = new Alter();
        }
        public string FP24ID;
        public string Beschreibung;
        public Finanzplaner.eDarlehenTyp DarlehenTyp;
        public int ImmobilienID;
        public string Darlehensnummer;
        public string Darlehensgeber;
        public string Darlehensnehmer;
        public string Darlehenszweck;
        /// <summary>
        /// Rebuilt as a whole in both conversion directions, never merged entry by entry.
        /// </summary>
        public List<FinanzierungsRechnerSondertilgung> Sondertilgungen;
        public double RestschuldDIN;
        public DateTime RestschuldDatum;
        public DateTime Datum_Kapitalauszahlung;
        public bool AnsparvertragBeruecksichtigen;
        public double RenditeAnsparung;
        public bool AnsparrateVorgeben;
        public double Ansparrate;
        public bool Aktiv;
        public DateTime Datum_Endfaelligkeit;
        /// <summary>
        /// Converted through its own toFinanzplanerKern and fromFinanzplanerKern rather than copied
        /// by reference.
        /// </summary>
        public Webservice.Eingaben.SteuerEingaben Steuern;
        public double Darlehen;
        public double zugesagterDispositionskredite;
        public double InanspruchgenommenerDispositionskredit;
        public double Buergschaft;
        public double RestSchuld;
        public double SollZinssatz;
        /// <summary>
        /// Compared by its Jahre and Monate in toFinanzplanerKern, not by reference.
        /// </summary>
        public Alter Dauer_der_Sollzinsbindung;
        public DateTime EndeDerSollzinsbindung;
        public double Sollzins_nach_Bindung;
        public bool Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten;
        public double Rate_nach_Ende_Sollzinsbindungsdauer;
        public bool RateAnpassen;
        public DateTime RatenAnpassung1Ab;
        public DateTime RatenAnpassung2Ab;
        public double RatenAnpassung1Betrag;
        public double RatenAnpassung2Betrag;
        public double TilgungSatz;
        public string Notizen;
        public int Laufzeit_in_Monaten;
        public Finanzplaner.eVorgabeRückzahlung Art_der_Rueckzahlung;
        public double Annuitaet;
        public DateTime Datum_erster_Ratenzahlung;
        public Finanzplaner.eZahlungsweise Zahlungsweise_Annuitaet;
        public Finanzplaner.eZahlungsweise Zahlungsweise_Zinsabschluesse;
        public DateTime Datum_erster_Zinsabschluss;
        public double Disagio;
        public double Fixe_Gebuehren;
        public DateTime Datum_erster_Fixe_Gebuehrenverrechnung;
        public Finanzplaner.eZahlungsweise Zahlungsweise_Fixe_Gebuehren;
        public double Variable_Gebuehren;
        public DateTime Datum_erster_Gebuehrenverrechnung;
        public Finanzplaner.eZahlungsweise Zahlungsweise_Gebuehren;
        public double SteuerlichAnsetzbar;
        public Finanzplaner.eZuordnung Zuordnung;
        public int ID;
        public int Objekt;
        public DateTime Datum_erster_Steuer_Verrechnung;
        public string DordeTecID;
        public string ExternalID;
        /// <summary>
        /// Writes this object into core object f, using kopie as the baseline of what f held when
        /// the caller last read it. For each scalar field the value is written when force_overwrite
        /// is true or when it differs from kopie's; otherwise f keeps its own value. Example:
        /// kopie.Darlehen 100000, f.Darlehen 120000: with Darlehen here 100000 nothing is written
        /// and f keeps 120000; with 90000 f gets 90000. kopie and kopie.Dauer_der_Sollzinsbindung
        /// must be non-null, since both are dereferenced unconditionally.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Finanzierungsrechner.FinanzierungsRechnerEingaben f, Finanzplaner.Finanzierungsrechner.FinanzierungsRechnerEingaben kopie, bool force_overwrite)
        {
            // String fields compare by value with !=, so equal text in different instances counts
            // as unchanged, while null on one side and text on the other counts as changed.
            if (force_overwrite || (kopie.FP24ID != this.FP24ID)) { f.FP24ID = this.FP24ID; }
            if (force_overwrite || (kopie.Beschreibung != this.Beschreibung)) { f.Beschreibung = this.Beschreibung; }
            if (force_overwrite || (kopie.DarlehenTyp != this.DarlehenTyp)) { f.DarlehenTyp = this.DarlehenTyp; }
            if (force_overwrite || (kopie.ImmobilienID != this.ImmobilienID)) { f.ImmobilienID = this.ImmobilienID; }
            if (force_overwrite || (kopie.Darlehensnummer != this.Darlehensnummer)) { f.Darlehensnummer = this.Darlehensnummer; }
            if (force_overwrite || (kopie.Darlehensgeber != this.Darlehensgeber)) { f.Darlehensgeber = this.Darlehensgeber; }
            if (force_overwrite || (kopie.Darlehensnehmer != this.Darlehensnehmer)) { f.Darlehensnehmer = this.Darlehensnehmer; }
            if (force_overwrite || (kopie.Darlehenszweck != this.Darlehenszweck)) { f.Darlehenszweck = this.Darlehenszweck; }
            // Special repayments ignore force_overwrite and the kopie baseline: f's list is
            // created if missing, emptied, and refilled with one new core object per entry here,
            // so any entry present only in f is lost.
            if (f.Sondertilgungen == null) { f.Sondertilgungen = new FpList<Finanzplaner.Finanzierungsrechner.FinanzierungsRechnerSondertilgung>(); }
            f.Sondertilgungen.Clear();
            // With a null list here, f ends up with an empty list instead of keeping its old
            // entries.
            if (this.Sondertilgungen != null)
            {
                for (int i = 0; i < this.Sondertilgungen.Count; i++)
                {
                    Finanzplaner.Finanzierungsrechner.FinanzierungsRechnerSondertilgung sondertilgung = new Finanzplaner.Finanzierungsrechner.FinanzierungsRechnerSondertilgung();
                    // The new core object is passed as both target and baseline together with
                    // force_overwrite true, so every field of the entry is copied.
                    this.Sondertilgungen[i].toFinanzplanerKern(sondertilgung, sondertilgung, true);
                    f.Sondertilgungen.Add(sondertilgung);
                }
            }
            // Doubles are compared exactly, so any difference from kopie, even one from rounding,
            // causes a write; a NaN never equals itself and is therefore always written.
            if (force_overwrite || (kopie.RestschuldDIN != this.RestschuldDIN)) { f.RestschuldDIN = this.RestschuldDIN; }
            // DateTime equality compares ticks only, so a value differing from kopie just in Kind
            // counts as unchanged and is not written.
            if (force_overwrite || (kopie.RestschuldDatum != this.RestschuldDatum)) { f.RestschuldDatum = this.RestschuldDatum; }
            if (force_overwrite || (kopie.Datum_Kapitalauszahlung != this.Datum_Kapitalauszahlung)) { f.Datum_Kapitalauszahlung = this.Datum_Kapitalauszahlung; }
            if (force_overwrite || (kopie.AnsparvertragBeruecksichtigen != this.AnsparvertragBeruecksichtigen)) { f.AnsparvertragBeruecksichtigen = this.AnsparvertragBeruecksichtigen; }
            if (force_overwrite || (kopie.RenditeAnsparung != this.RenditeAnsparung)) { f.RenditeAnsparung = this.RenditeAnsparung; }
            if (force_overwrite || (kopie.AnsparrateVorgeben != this.AnsparrateVorgeben)) { f.AnsparrateVorgeben = this.AnsparrateVorgeben; }
            if (force_overwrite || (kopie.Ansparrate != this.Ansparrate)) { f.Ansparrate = this.Ansparrate; }
            if (force_overwrite || (kopie.Aktiv != this.Aktiv)) { f.Aktiv = this.Aktiv; }
            if (force_overwrite || (kopie.Datum_Endfaelligkeit != this.Datum_Endfaelligkeit)) { f.Datum_Endfaelligkeit = this.Datum_Endfaelligkeit; }
            // Ensures f.Steuern exists before the nested call writes into it.
            if (f.Steuern == null) { f.Steuern = new Finanzplaner.Rechner.TabellenRechner.SteuerEingaben(); }
            // Tax inputs merge against kopie.Steuern with force_overwrite fixed to false, so even
            // a forced overwrite copies only tax fields that differ from the baseline; with no tax
            // inputs here, f receives a fresh empty object instead.
            if (this.Steuern != null) { this.Steuern.toFinanzplanerKern(f.Steuern, kopie.Steuern, false); }
            else { f.Steuern = new Finanzplaner.Rechner.TabellenRechner.SteuerEingaben(); }
            if (force_overwrite || (kopie.Darlehen != this.Darlehen)) { f.Darlehen = this.Darlehen; }
            if (force_overwrite || (kopie.zugesagterDispositionskredite != this.zugesagterDispositionskredite)) { f.zugesagterDispositionskredite = this.zugesagterDispositionskredite; }
            if (force_overwrite || (kopie.InanspruchgenommenerDispositionskredit != this.InanspruchgenommenerDispositionskredit)) { f.InanspruchgenommenerDispositionskredit = this.InanspruchgenommenerDispositionskredit; }
            if (force_overwrite || (kopie.Buergschaft != this.Buergschaft)) { f.Buergschaft = this.Buergschaft; }
            if (force_overwrite || (kopie.RestSchuld != this.RestSchuld)) { f.RestSchuld = this.RestSchuld; }
            if (force_overwrite || (kopie.SollZinssatz != this.SollZinssatz)) { f.SollZinssatz = this.SollZinssatz; }
            // Guarantees f.Dauer_der_Sollzinsbindung is never left null by this method.
            if (f.Dauer_der_Sollzinsbindung == null) { f.Dauer_der_Sollzinsbindung = new Finanzplaner.Alter(); }
            // The fixed-rate term ignores force_overwrite: a new core Alter built from Jahre and
            // Monate replaces f's only when either part differs from kopie's. Example: 10 years 0
            // months here and in kopie leaves f untouched even if f holds 15 years; 10 years 6
            // months here replaces it.
            if (this.Dauer_der_Sollzinsbindung != null) { if (this.Dauer_der_Sollzinsbindung.Jahre != kopie.Dauer_der_Sollzinsbindung.Jahre || this.Dauer_der_Sollzinsbindung.Monate != kopie.Dauer_der_Sollzinsbindung.Monate) { f.Dauer_der_Sollzinsbindung = new Finanzplaner.Alter(Dauer_der_Sollzinsbindung.Jahre, Dauer_der_Sollzinsbindung.Monate); } }
            else { f.Dauer_der_Sollzinsbindung = new Finanzplaner.Alter(); }
            if (force_overwrite || (kopie.EndeDerSollzinsbindung != this.EndeDerSollzinsbindung)) { f.EndeDerSollzinsbindung = this.EndeDerSollzinsbindung; }
            if (force_overwrite || (kopie.Sollzins_nach_Bindung != this.Sollzins_nach_Bindung)) { f.Sollzins_nach_Bindung = this.Sollzins_nach_Bindung; }
            if (force_overwrite || (kopie.Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten != this.Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten)) { f.Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten = this.Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten; }
            if (force_overwrite || (kopie.Rate_nach_Ende_Sollzinsbindungsdauer != this.Rate_nach_Ende_Sollzinsbindungsdauer)) { f.Rate_nach_Ende_Sollzinsbindungsdauer = this.Rate_nach_Ende_Sollzinsbindungsdauer; }
            if (force_overwrite || (kopie.RateAnpassen != this.RateAnpassen)) { f.RateAnpassen = this.RateAnpassen; }
            if (force_overwrite || (kopie.RatenAnpassung1Ab != this.RatenAnpassung1Ab)) { f.RatenAnpassung1Ab = this.RatenAnpassung1Ab; }
            if (force_overwrite || (kopie.RatenAnpassung2Ab != this.RatenAnpassung2Ab)) { f.RatenAnpassung2Ab = this.RatenAnpassung2Ab; }
            if (force_overwrite || (kopie.RatenAnpassung1Betrag != this.RatenAnpassung1Betrag)) { f.RatenAnpassung1Betrag = this.RatenAnpassung1Betrag; }
            if (force_overwrite || (kopie.RatenAnpassung2Betrag != this.RatenAnpassung2Betrag)) { f.RatenAnpassung2Betrag = this.RatenAnpassung2Betrag; }
            if (force_overwrite || (kopie.TilgungSatz != this.TilgungSatz)) { f.TilgungSatz = this.TilgungSatz; }
            if (force_overwrite || (kopie.Notizen != this.Notizen)) { f.Notizen = this.Notizen; }
            if (force_overwrite || (kopie.Laufzeit_in_Monaten != this.Laufzeit_in_Monaten)) { f.Laufzeit_in_Monaten = this.Laufzeit_in_Monaten; }
            // Enum fields compare by underlying value, so only a different member triggers a
            // write.
            if (force_overwrite || (kopie.Art_der_Rueckzahlung != this.Art_der_Rueckzahlung)) { f.Art_der_Rueckzahlung = this.Art_der_Rueckzahlung; }
            if (force_overwrite || (kopie.Annuitaet != this.Annuitaet)) { f.Annuitaet = this.Annuitaet; }
            if (force_overwrite || (kopie.Datum_erster_Ratenzahlung != this.Datum_erster_Ratenzahlung)) { f.Datum_erster_Ratenzahlung = this.Datum_erster_Ratenzahlung; }
            if (force_overwrite || (kopie.Zahlungsweise_Annuitaet != this.Zahlungsweise_Annuitaet)) { f.Zahlungsweise_Annuitaet = this.Zahlungsweise_Annuitaet; }
            if (force_overwrite || (kopie.Zahlungsweise_Zinsabschluesse != this.Zahlungsweise_Zinsabschluesse)) { f.Zahlungsweise_Zinsabschluesse = this.Zahlungsweise_Zinsabschluesse; }
            if (force_overwrite || (kopie.Datum_erster_Zinsabschluss != this.Datum_erster_Zinsabschluss)) { f.Datum_erster_Zinsabschluss = this.Datum_erster_Zinsabschluss; }
            if (force_overwrite || (kopie.Disagio != this.Disagio)) { f.Disagio = this.Disagio; }
            if (force_overwrite || (kopie.Fixe_Gebuehren != this.Fixe_Gebuehren)) { f.Fixe_Gebuehren = this.Fixe_Gebuehren; }
            if (force_overwrite || (kopie.Datum_erster_Fixe_Gebuehrenverrechnung != this.Datum_erster_Fixe_Gebuehrenverrechnung)) { f.Datum_erster_Fixe_Gebuehrenverrechnung = this.Datum_erster_Fixe_Gebuehrenverrechnung; }
            if (force_overwrite || (kopie.Zahlungsweise_Fixe_Gebuehren != this.Zahlungsweise_Fixe_Gebuehren)) { f.Zahlungsweise_Fixe_Gebuehren = this.Zahlungsweise_Fixe_Gebuehren; }
            if (force_overwrite || (kopie.Variable_Gebuehren != this.Variable_Gebuehren)) { f.Variable_Gebuehren = this.Variable_Gebuehren; }
            if (force_overwrite || (kopie.Datum_erster_Gebuehrenverrechnung != this.Datum_erster_Gebuehrenverrechnung)) { f.Datum_erster_Gebuehrenverrechnung = this.Datum_erster_Gebuehrenverrechnung; }
            if (force_overwrite || (kopie.Zahlungsweise_Gebuehren != this.Zahlungsweise_Gebuehren)) { f.Zahlungsweise_Gebuehren = this.Zahlungsweise_Gebuehren; }
            if (force_overwrite || (kopie.SteuerlichAnsetzbar != this.SteuerlichAnsetzbar)) { f.SteuerlichAnsetzbar = this.SteuerlichAnsetzbar; }
            if (force_overwrite || (kopie.Zuordnung != this.Zuordnung)) { f.Zuordnung = this.Zuordnung; }
            // Identifier fields pass the same change test as data fields, so an ID changed here is
            // written into f like any other value.
            if (force_overwrite || (kopie.ID != this.ID)) { f.ID = this.ID; }
            if (force_overwrite || (kopie.Objekt != this.Objekt)) { f.Objekt = this.Objekt; }
            if (force_overwrite || (kopie.Datum_erster_Steuer_Verrechnung != this.Datum_erster_Steuer_Verrechnung)) { f.Datum_erster_Steuer_Verrechnung = this.Datum_erster_Steuer_Verrechnung; }
            if (force_overwrite || (kopie.DordeTecID != this.DordeTecID)) { f.DordeTecID = this.DordeTecID; }
            if (force_overwrite || (kopie.ExternalID != this.ExternalID)) { f.ExternalID = this.ExternalID; }
        }
        /// <summary>
        /// Overwrites every field here from core object f with no change test, making this object a
        /// full mirror of f. f and f.Sondertilgungen must be non-null, since the list is enumerated
        /// directly; nested tax and fixed-rate-term objects are reused when present and filled
        /// through their own fromFinanzplanerKern.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Finanzierungsrechner.FinanzierungsRechnerEingaben f)
        {
            this.FP24ID = f.FP24ID;
            this.Beschreibung = f.Beschreibung;
            this.DarlehenTyp = f.DarlehenTyp;
            this.ImmobilienID = f.ImmobilienID;
            this.Darlehensnummer = f.Darlehensnummer;
            this.Darlehensgeber = f.Darlehensgeber;
            this.Darlehensnehmer = f.Darlehensnehmer;
            this.Darlehenszweck = f.Darlehenszweck;
            // Created if missing and then cleared, so afterwards the list holds exactly one new
            // web-service entry per core entry, in the same order.
            if (this.Sondertilgungen == null) { this.Sondertilgungen = new List<FinanzierungsRechnerSondertilgung>(); }
            this.Sondertilgungen.Clear();
            foreach (var item in f.Sondertilgungen)
            {
                FinanzierungsRechnerSondertilgung item_tmp = new FinanzierungsRechnerSondertilgung();
                item_tmp.fromFinanzplanerKern(item);
                this.Sondertilgungen.Add(item_tmp);
            }
            this.RestschuldDIN = f.RestschuldDIN;
            this.RestschuldDatum = f.RestschuldDatum;
            this.Datum_Kapitalauszahlung = f.Datum_Kapitalauszahlung;
            this.AnsparvertragBeruecksichtigen = f.AnsparvertragBeruecksichtigen;
            this.RenditeAnsparung = f.RenditeAnsparung;
            this.AnsparrateVorgeben = f.AnsparrateVorgeben;
            this.Ansparrate = f.Ansparrate;
            this.Aktiv = f.Aktiv;
            this.Datum_Endfaelligkeit = f.Datum_Endfaelligkeit;
            // Created only when missing; an existing instance is updated in place, so any other
            // holder of that reference sees the new values.
            if (this.Steuern == null) { this.Steuern = new Webservice.Eingaben.SteuerEingaben(); }
            this.Steuern.fromFinanzplanerKern(f.Steuern);
            this.Darlehen = f.Darlehen;
            this.zugesagterDispositionskredite = f.zugesagterDispositionskredite;
            this.InanspruchgenommenerDispositionskredit = f.InanspruchgenommenerDispositionskredit;
            this.Buergschaft = f.Buergschaft;
            this.RestSchuld = f.RestSchuld;
            this.SollZinssatz = f.SollZinssatz;
            // Same reuse rule as the tax inputs: the existing object is filled in place.
            if (this.Dauer_der_Sollzinsbindung == null) { this.Dauer_der_Sollzinsbindung = new Alter(); }
            this.Dauer_der_Sollzinsbindung.fromFinanzplanerKern(f.Dauer_der_Sollzinsbindung);
            this.EndeDerSollzinsbindung = f.EndeDerSollzinsbindung;
            this.Sollzins_nach_Bindung = f.Sollzins_nach_Bindung;
            this.Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten = f.Rate_am_Ende_der_Sollzinsbindungsdauer_beibehalten;
            this.Rate_nach_Ende_Sollzinsbindungsdauer = f.Rate_nach_Ende_Sollzinsbindungsdauer;
            this.RateAnpassen = f.RateAnpassen;
            this.RatenAnpassung1Ab = f.RatenAnpassung1Ab;
            this.RatenAnpassung2Ab = f.RatenAnpassung2Ab;
            this.RatenAnpassung1Betrag = f.RatenAnpassung1Betrag;
            this.RatenAnpassung2Betrag = f.RatenAnpassung2Betrag;
            this.TilgungSatz = f.TilgungSatz;
            this.Notizen = f.Notizen;
            this.Laufzeit_in_Monaten = f.Laufzeit_in_Monaten;
            this.Art_der_Rueckzahlung = f.Art_der_Rueckzahlung;
            this.Annuitaet = f.Annuitaet;
            this.Datum_erster_Ratenzahlung = f.Datum_erster_Ratenzahlung;
            this.Zahlungsweise_Annuitaet = f.Zahlungsweise_Annuitaet;
            this.Zahlungsweise_Zinsabschluesse = f.Zahlungsweise_Zinsabschluesse;
            this.Datum_erster_Zinsabschluss = f.Datum_erster_Zinsabschluss;
            this.Disagio = f.Disagio;
            this.Fixe_Gebuehren = f.Fixe_Gebuehren;
            this.Datum_erster_Fixe_Gebuehrenverrechnung = f.Datum_erster_Fixe_Gebuehrenverrechnung;
            this.Zahlungsweise_Fixe_Gebuehren = f.Zahlungsweise_Fixe_Gebuehren;
            this.Variable_Gebuehren = f.Variable_Gebuehren;
            this.Datum_erster_Gebuehrenverrechnung = f.Datum_erster_Gebuehrenverrechnung;
            this.Zahlungsweise_Gebuehren = f.Zahlungsweise_Gebuehren;
            this.SteuerlichAnsetzbar = f.SteuerlichAnsetzbar;
            this.Zuordnung = f.Zuordnung;
            // IDs are copied like plain values, so this object carries the same identity as f.
            this.ID = f.ID;
            this.Objekt = f.Objekt;
            this.Datum_erster_Steuer_Verrechnung = f.Datum_erster_Steuer_Verrechnung;
            this.DordeTecID = f.DordeTecID;
            this.ExternalID = f.ExternalID;
        }
    }
}
