/*
 * Keeps the web service's copy of company pension and salary inputs and moves it to and from the
 * core Finanzplaner.Kundenverwaltung types. toFinanzplanerKern is a three-way merge: each plain
 * value here is compared with the same value in kopie and written into f only when they differ or
 * force_overwrite is set. Nested objects are first ensured in f and then merged by their own
 * method with force_overwrite false. fromFinanzplanerKern runs the other way and copies every
 * value unconditionally, reusing nested objects already present. bavAngabenHochrechnung follows
 * the same two rules for its four amounts and serves both projections.
 */
using Finanzplaner;
using Finanzplaner.Kundenverwaltung;
using System;

namespace Webservice.Eingaben
{
    /// <summary>
    /// Web service copy of the company pension inputs. Plain values are merged field by field. The
    /// two projections, Krankenversicherung and the five baVVorgaben sets are nested objects,
    /// merged by their own toFinanzplanerKern and allocated on construction.
    /// </summary>
    [Serializable()]
    public class bAVAngaben
    {
        /// <summary>
        /// Each plain field has a same-named counterpart on the core type, and both transfer
        /// methods name every field explicitly, so a field added here is not transferred until a
        /// line is added to toFinanzplanerKern and to fromFinanzplanerKern.
        /// </summary>
        public bool RealDatenVorgeben;
        public bool VergleichsbruttoAusweisen;

        /// <summary>
        /// If a caller sets one of these to null, toFinanzplanerKern resets the matching core
        /// projection to a blank one, whereas fromFinanzplanerKern recreates it here before
        /// copying.
        /// </summary>
        public bavAngabenHochrechnung HochrechnungRente1;
        public bavAngabenHochrechnung HochrechnungRente2;

        /// <summary>
        /// No range check is made on any rate or share in either direction, so negative values or
        /// values above 100 pass through exactly as given.
        /// </summary>
        public double RenditeAnsparphase;
        public double RenditeAnsparphase2;
        public double GarantieRendite;
        public double GarantieRendite2;

        public double RenditeAuszahlungsphase;
        public double RenditeAuszahlungsphase2;

        public double AnteilAuszahlungEinmalig;
        public double AnteilAuszahlungEinmalig2;

        /// <summary>
        /// As with every double here, 0.0 and -0.0 compare equal, so changing one to the other is
        /// not written by toFinanzplanerKern.
        /// </summary>
        public bool BerechneAuswirkungenSV;
        public double BeitragZeitwertkonto;
        public double BeitragZeitwertkontoSonderzahlung;
        public double ZuschussAGZeitwertkonto;
        public double ZeitwertkontoEntnahme;
        public double ZeitwertkontoVerzinsung;

        /// <summary>
        /// Enum values are compared and copied by their underlying number, so a number outside the
        /// defined members is carried over like any other, since neither method checks it.
        /// </summary>
        public eAGZuschussProzent AGZuschussProzentAuswahl;
        public double AGZuschussProzent;

        public eAGZuschussProzent AGZuschussProzentAuswahl2;
        public double AGZuschussProzent2;

        public bool Krankenkassenwechsel;
        public KV Krankenversicherung;
        public bool Kirchenaustritt;

        public double Gehaltserhoehung;
        public double Sonderzahlung;

        public eGehaltsansicht VergleichVorNeuerBav;
        public eGehaltsansicht VergleichVorNeuerBav2;

        /// <summary>
        /// Five separate sets, each transferred on its own. None is derived from another here.
        /// </summary>
        public baVVorgaben neuebAV1;
        public baVVorgaben neuebAV1A;
        public baVVorgaben neuebAV1B;
        public baVVorgaben neuebAV1C;
        public baVVorgaben neuebAV2;

        public eDurchfuehrungsweg_bAV Durchfuehrungsweg;
        public eDurchfuehrungsweg_bAV Durchfuehrungsweg2;

        /// <summary>
        /// The flag and the two Neue_VWL amounts are merged independently, so setting the flag does
        /// not clear the amounts in f here.
        /// </summary>
        public bool bestehendeVWLEntfaellt;
        public double Neue_VWL_AG;
        public double Neue_VWL_AN;

        public bool bAVZuschussAGEntfaellt;

        /// <summary>
        /// Both flags are transferred as plain bools, and neither method acts on them beyond the
        /// transfer.
        /// </summary>
        public bool bAV_VWL_Umschichten;
        public bool bAV_VWL_Umschichten_AGZuschuss;

        public double bAV_ANAnteil;
        public double bAV_ANAnteil2;
        public double bAV_AGAnteil;
        public double bAV_AGAnteil2;

        public double DienstwagenNeupreis;
        public int DienstwagenEntfernungZurArbeitsstaette;
        public double DienstwagenPrivateKostenbeteidigung;

        /// <summary>
        /// Because the constructor runs init, every nested object starts non-null, while the plain
        /// values start at false, 0.0, 0 and the enum value 0.
        /// </summary>
        public bAVAngaben()
        {
            this.init();
        }

        /// <summary>
        /// Calling init again replaces every nested object with a blank one and discards its
        /// values. Plain values are kept.
        /// </summary>
        public void init()
        {
            // These are the Webservice.Eingaben types, and the core types are only created on the
            // f side inside toFinanzplanerKern.
            HochrechnungRente1 = new bavAngabenHochrechnung();
            HochrechnungRente2 = new bavAngabenHochrechnung();
            Krankenversicherung = new Webservice.Eingaben.KV();
            neuebAV1 = new baVVorgaben();
            neuebAV1A = new baVVorgaben();
            neuebAV1B = new baVVorgaben();
            neuebAV1C = new baVVorgaben();
            neuebAV2 = new baVVorgaben();
        }

        /// <summary>
        /// Writes to f only values that differ from kopie, or every top-level value when
        /// force_overwrite is set. kopie and all of its nested objects must be non-null, because
        /// the nested merges read their fields.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Kundenverwaltung.bAVAngaben f, Finanzplaner.Kundenverwaltung.bAVAngaben kopie, bool force_overwrite)
        {
            // Example: kopie false and this true gives f true. If both are false, f keeps whatever
            // it holds, even true.
            if ((force_overwrite || (kopie.RealDatenVorgeben != this.RealDatenVorgeben))) { f.RealDatenVorgeben = this.RealDatenVorgeben ; }
            // With force_overwrite true the || short-circuits, so kopie's plain fields are never
            // read, but kopie itself is still dereferenced to fetch the nested counterparts passed
            // to the nested merges.
            if ((force_overwrite || (kopie.VergleichsbruttoAusweisen != this.VergleichsbruttoAusweisen))) { f.VergleichsbruttoAusweisen = this.VergleichsbruttoAusweisen ; }
            // The nested merge writes into f.HochrechnungRente1, so the target is created before
            // merging.
            if ((f.HochrechnungRente1 == null)) { f.HochrechnungRente1 = new Finanzplaner.Kundenverwaltung.bavAngabenHochrechnung(); }
            // Nested merges always pass false. A forced call still leaves nested values alone
            // where they equal kopie's.
            if ((this.HochrechnungRente1 != null))
            {
                (this.HochrechnungRente1).toFinanzplanerKern(f.HochrechnungRente1, kopie.HochrechnungRente1, false);
            }
            else
            {
                // If this side has no projection, the projection in f is replaced by a blank one
                // rather than kept.
                f.HochrechnungRente1 = new Finanzplaner.Kundenverwaltung.bavAngabenHochrechnung();
            }
            // kopie.HochrechnungRente2 is read only in the merge branch, so when this side is null
            // kopie's projection is not read at all.
            if ((f.HochrechnungRente2 == null)) { f.HochrechnungRente2 = new Finanzplaner.Kundenverwaltung.bavAngabenHochrechnung(); }
            if ((this.HochrechnungRente2 != null))
            {
                (this.HochrechnungRente2).toFinanzplanerKern(f.HochrechnungRente2, kopie.HochrechnungRente2, false);
            }
            else
            {
                f.HochrechnungRente2 = new Finanzplaner.Kundenverwaltung.bavAngabenHochrechnung();
            }
            // Rates compare exactly as doubles, so 3.0 against 3.0000001 counts as a change and is
            // written. A NaN is written on every call.
            if ((force_overwrite || (kopie.RenditeAnsparphase != this.RenditeAnsparphase))) { f.RenditeAnsparphase = this.RenditeAnsparphase ; }
            if ((force_overwrite || (kopie.RenditeAnsparphase2 != this.RenditeAnsparphase2))) { f.RenditeAnsparphase2 = this.RenditeAnsparphase2 ; }
            if ((force_overwrite || (kopie.GarantieRendite != this.GarantieRendite))) { f.GarantieRendite = this.GarantieRendite ; }
            if ((force_overwrite || (kopie.GarantieRendite2 != this.GarantieRendite2))) { f.GarantieRendite2 = this.GarantieRendite2 ; }
            if ((force_overwrite || (kopie.RenditeAuszahlungsphase != this.RenditeAuszahlungsphase))) { f.RenditeAuszahlungsphase = this.RenditeAuszahlungsphase ; }
            if ((force_overwrite || (kopie.RenditeAuszahlungsphase2 != this.RenditeAuszahlungsphase2))) { f.RenditeAuszahlungsphase2 = this.RenditeAuszahlungsphase2 ; }
            // Example with force_overwrite false: kopie 0.3, this 0.3 and f 0.5 leave f at 0.5,
            // while changing this to 0.4 makes f 0.4 whatever f held before.
            if ((force_overwrite || (kopie.AnteilAuszahlungEinmalig != this.AnteilAuszahlungEinmalig))) { f.AnteilAuszahlungEinmalig = this.AnteilAuszahlungEinmalig ; }
            if ((force_overwrite || (kopie.AnteilAuszahlungEinmalig2 != this.AnteilAuszahlungEinmalig2))) { f.AnteilAuszahlungEinmalig2 = this.AnteilAuszahlungEinmalig2 ; }
            if ((force_overwrite || (kopie.BerechneAuswirkungenSV != this.BerechneAuswirkungenSV))) { f.BerechneAuswirkungenSV = this.BerechneAuswirkungenSV ; }
            if ((force_overwrite || (kopie.BeitragZeitwertkonto != this.BeitragZeitwertkonto))) { f.BeitragZeitwertkonto = this.BeitragZeitwertkonto ; }
            if ((force_overwrite || (kopie.BeitragZeitwertkontoSonderzahlung != this.BeitragZeitwertkontoSonderzahlung))) { f.BeitragZeitwertkontoSonderzahlung = this.BeitragZeitwertkontoSonderzahlung ; }
            if ((force_overwrite || (kopie.ZuschussAGZeitwertkonto != this.ZuschussAGZeitwertkonto))) { f.ZuschussAGZeitwertkonto = this.ZuschussAGZeitwertkonto ; }
            if ((force_overwrite || (kopie.ZeitwertkontoEntnahme != this.ZeitwertkontoEntnahme))) { f.ZeitwertkontoEntnahme = this.ZeitwertkontoEntnahme ; }
            if ((force_overwrite || (kopie.ZeitwertkontoVerzinsung != this.ZeitwertkontoVerzinsung))) { f.ZeitwertkontoVerzinsung = this.ZeitwertkontoVerzinsung ; }
            // The choice and its percentage are compared separately, so f can receive a new choice
            // while keeping its own percentage, or the other way round.
            if ((force_overwrite || (kopie.AGZuschussProzentAuswahl != this.AGZuschussProzentAuswahl))) { f.AGZuschussProzentAuswahl = this.AGZuschussProzentAuswahl ; }
            if ((force_overwrite || (kopie.AGZuschussProzent != this.AGZuschussProzent))) { f.AGZuschussProzent = this.AGZuschussProzent ; }
            if ((force_overwrite || (kopie.AGZuschussProzentAuswahl2 != this.AGZuschussProzentAuswahl2))) { f.AGZuschussProzentAuswahl2 = this.AGZuschussProzentAuswahl2 ; }
            if ((force_overwrite || (kopie.AGZuschussProzent2 != this.AGZuschussProzent2))) { f.AGZuschussProzent2 = this.AGZuschussProzent2 ; }
            if ((force_overwrite || (kopie.Krankenkassenwechsel != this.Krankenkassenwechsel))) { f.Krankenkassenwechsel = this.Krankenkassenwechsel ; }
            // Same order as the projections: ensure a target, then merge. If this side has no
            // Krankenversicherung, f gets a blank one.
            if ((f.Krankenversicherung == null)) { f.Krankenversicherung = new Finanzplaner.Kundenverwaltung.KV(); }
            // False is passed as in the other nested merges, so force_overwrite on this call does
            // not force values inside Krankenversicherung.
            if ((this.Krankenversicherung != null))
            {
                (this.Krankenversicherung).toFinanzplanerKern(f.Krankenversicherung, kopie.Krankenversicherung, false);
            }
            else
            {
                f.Krankenversicherung = new Finanzplaner.Kundenverwaltung.KV();
            }
            if ((force_overwrite || (kopie.Kirchenaustritt != this.Kirchenaustritt))) { f.Kirchenaustritt = this.Kirchenaustritt ; }
            // Both amounts are compared and copied as given, and no link to any other field is
            // applied here.
            if ((force_overwrite || (kopie.Gehaltserhoehung != this.Gehaltserhoehung))) { f.Gehaltserhoehung = this.Gehaltserhoehung ; }
            if ((force_overwrite || (kopie.Sonderzahlung != this.Sonderzahlung))) { f.Sonderzahlung = this.Sonderzahlung ; }
            if ((force_overwrite || (kopie.VergleichVorNeuerBav != this.VergleichVorNeuerBav))) { f.VergleichVorNeuerBav = this.VergleichVorNeuerBav ; }
            if ((force_overwrite || (kopie.VergleichVorNeuerBav2 != this.VergleichVorNeuerBav2))) { f.VergleichVorNeuerBav2 = this.VergleichVorNeuerBav2 ; }
            // The five baVVorgaben sets follow the same pattern. A null set here clears the
            // matching set in f to a blank one.
            if ((f.neuebAV1 == null)) { f.neuebAV1 = new Finanzplaner.baVVorgaben(); }
            // As with the projections, kopie.neuebAV1 is only read when this side is non-null.
            if ((this.neuebAV1 != null))
            {
                (this.neuebAV1).toFinanzplanerKern(f.neuebAV1, kopie.neuebAV1, false);
            }
            else
            {
                // Replacing instead of merging discards every value f held in this set, including
                // ones kopie would have shown as unchanged.
                f.neuebAV1 = new Finanzplaner.baVVorgaben();
            }
            if ((f.neuebAV1A == null)) { f.neuebAV1A = new Finanzplaner.baVVorgaben(); }
            // Each set has its own target check and its own kopie counterpart, so a null in one
            // set does not affect the other four.
            if ((this.neuebAV1A != null))
            {
                (this.neuebAV1A).toFinanzplanerKern(f.neuebAV1A, kopie.neuebAV1A, false);
            }
            else
            {
                f.neuebAV1A = new Finanzplaner.baVVorgaben();
            }
            if ((f.neuebAV1B == null)) { f.neuebAV1B = new Finanzplaner.baVVorgaben(); }
            if ((this.neuebAV1B != null))
            {
                (this.neuebAV1B).toFinanzplanerKern(f.neuebAV1B, kopie.neuebAV1B, false);
            }
            else
            {
                f.neuebAV1B = new Finanzplaner.baVVorgaben();
            }
            if ((f.neuebAV1C == null)) { f.neuebAV1C = new Finanzplaner.baVVorgaben(); }
            if ((this.neuebAV1C != null))
            {
                (this.neuebAV1C).toFinanzplanerKern(f.neuebAV1C, kopie.neuebAV1C, false);
            }
            else
            {
                f.neuebAV1C = new Finanzplaner.baVVorgaben();
            }
            if ((f.neuebAV2 == null)) { f.neuebAV2 = new Finanzplaner.baVVorgaben(); }
            if ((this.neuebAV2 != null))
            {
                (this.neuebAV2).toFinanzplanerKern(f.neuebAV2, kopie.neuebAV2, false);
            }
            else
            {
                f.neuebAV2 = new Finanzplaner.baVVorgaben();
            }
            // Each step writes to its own field of f, so the order does not change the result, but
            // an exception part-way, such as from a null kopie projection, leaves f with the
            // earlier steps already applied.
            if ((force_overwrite || (kopie.Durchfuehrungsweg != this.Durchfuehrungsweg))) { f.Durchfuehrungsweg = this.Durchfuehrungsweg ; }
            if ((force_overwrite || (kopie.Durchfuehrungsweg2 != this.Durchfuehrungsweg2))) { f.Durchfuehrungsweg2 = this.Durchfuehrungsweg2 ; }
            if ((force_overwrite || (kopie.bestehendeVWLEntfaellt != this.bestehendeVWLEntfaellt))) { f.bestehendeVWLEntfaellt = this.bestehendeVWLEntfaellt ; }
            if ((force_overwrite || (kopie.Neue_VWL_AG != this.Neue_VWL_AG))) { f.Neue_VWL_AG = this.Neue_VWL_AG ; }
            if ((force_overwrite || (kopie.Neue_VWL_AN != this.Neue_VWL_AN))) { f.Neue_VWL_AN = this.Neue_VWL_AN ; }
            if ((force_overwrite || (kopie.bAVZuschussAGEntfaellt != this.bAVZuschussAGEntfaellt))) { f.bAVZuschussAGEntfaellt = this.bAVZuschussAGEntfaellt ; }
            if ((force_overwrite || (kopie.bAV_VWL_Umschichten != this.bAV_VWL_Umschichten))) { f.bAV_VWL_Umschichten = this.bAV_VWL_Umschichten ; }
            if ((force_overwrite || (kopie.bAV_VWL_Umschichten_AGZuschuss != this.bAV_VWL_Umschichten_AGZuschuss))) { f.bAV_VWL_Umschichten_AGZuschuss = this.bAV_VWL_Umschichten_AGZuschuss ; }
            // The four Anteil fields are merged one by one and none is computed from another here,
            // so changing one leaves the others as they are in f.
            if ((force_overwrite || (kopie.bAV_ANAnteil != this.bAV_ANAnteil))) { f.bAV_ANAnteil = this.bAV_ANAnteil ; }
            if ((force_overwrite || (kopie.bAV_ANAnteil2 != this.bAV_ANAnteil2))) { f.bAV_ANAnteil2 = this.bAV_ANAnteil2 ; }
            if ((force_overwrite || (kopie.bAV_AGAnteil != this.bAV_AGAnteil))) { f.bAV_AGAnteil = this.bAV_AGAnteil ; }
            if ((force_overwrite || (kopie.bAV_AGAnteil2 != this.bAV_AGAnteil2))) { f.bAV_AGAnteil2 = this.bAV_AGAnteil2 ; }
            if ((force_overwrite || (kopie.DienstwagenNeupreis != this.DienstwagenNeupreis))) { f.DienstwagenNeupreis = this.DienstwagenNeupreis ; }
            // The distance is an int, so the comparison is exact.
            if ((force_overwrite || (kopie.DienstwagenEntfernungZurArbeitsstaette != this.DienstwagenEntfernungZurArbeitsstaette))) { f.DienstwagenEntfernungZurArbeitsstaette = this.DienstwagenEntfernungZurArbeitsstaette ; }
            // After this last step f holds the merged state, and nothing is returned or validated.
            if ((force_overwrite || (kopie.DienstwagenPrivateKostenbeteidigung != this.DienstwagenPrivateKostenbeteidigung))) { f.DienstwagenPrivateKostenbeteidigung = this.DienstwagenPrivateKostenbeteidigung ; }
        }
        /// <summary>
        /// Copies every value from f without comparing, including values that toFinanzplanerKern
        /// would skip as unchanged. f and all of its nested objects must be non-null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.bAVAngaben f)
        {
            // A null f throws at this first read, before any field here has changed.
            this.RealDatenVorgeben = f.RealDatenVorgeben;
            this.VergleichsbruttoAusweisen = f.VergleichsbruttoAusweisen;
            // A nested object that was nulled after construction is recreated, so the copy has a
            // target.
            if ((this.HochrechnungRente1 == null)) { this.HochrechnungRente1 = new Webservice.Eingaben.bavAngabenHochrechnung(); }
            (this.HochrechnungRente1).fromFinanzplanerKern(f.HochrechnungRente1);
            // An existing projection is reused and filled in place, so code holding a reference to
            // it sees the new amounts.
            if ((this.HochrechnungRente2 == null)) { this.HochrechnungRente2 = new Webservice.Eingaben.bavAngabenHochrechnung(); }
            (this.HochrechnungRente2).fromFinanzplanerKern(f.HochrechnungRente2);
            this.RenditeAnsparphase = f.RenditeAnsparphase;
            this.RenditeAnsparphase2 = f.RenditeAnsparphase2;
            this.GarantieRendite = f.GarantieRendite;
            this.GarantieRendite2 = f.GarantieRendite2;
            this.RenditeAuszahlungsphase = f.RenditeAuszahlungsphase;
            this.RenditeAuszahlungsphase2 = f.RenditeAuszahlungsphase2;
            this.AnteilAuszahlungEinmalig = f.AnteilAuszahlungEinmalig;
            this.AnteilAuszahlungEinmalig2 = f.AnteilAuszahlungEinmalig2;
            this.BerechneAuswirkungenSV = f.BerechneAuswirkungenSV;
            this.BeitragZeitwertkonto = f.BeitragZeitwertkonto;
            this.BeitragZeitwertkontoSonderzahlung = f.BeitragZeitwertkontoSonderzahlung;
            this.ZuschussAGZeitwertkonto = f.ZuschussAGZeitwertkonto;
            this.ZeitwertkontoEntnahme = f.ZeitwertkontoEntnahme;
            this.ZeitwertkontoVerzinsung = f.ZeitwertkontoVerzinsung;
            this.AGZuschussProzentAuswahl = f.AGZuschussProzentAuswahl;
            this.AGZuschussProzent = f.AGZuschussProzent;
            this.AGZuschussProzentAuswahl2 = f.AGZuschussProzentAuswahl2;
            this.AGZuschussProzent2 = f.AGZuschussProzent2;
            this.Krankenkassenwechsel = f.Krankenkassenwechsel;
            // The same in-place reuse applies as for the projections, and only a null field gets a
            // fresh object.
            if ((this.Krankenversicherung == null)) { this.Krankenversicherung = new Webservice.Eingaben.KV(); }
            (this.Krankenversicherung).fromFinanzplanerKern(f.Krankenversicherung);
            this.Kirchenaustritt = f.Kirchenaustritt;
            this.Gehaltserhoehung = f.Gehaltserhoehung;
            this.Sonderzahlung = f.Sonderzahlung;
            this.VergleichVorNeuerBav = f.VergleichVorNeuerBav;
            this.VergleichVorNeuerBav2 = f.VergleichVorNeuerBav2;
            if ((this.neuebAV1 == null)) { this.neuebAV1 = new Webservice.Eingaben.baVVorgaben(); }
            (this.neuebAV1).fromFinanzplanerKern(f.neuebAV1);
            if ((this.neuebAV1A == null)) { this.neuebAV1A = new Webservice.Eingaben.baVVorgaben(); }
            (this.neuebAV1A).fromFinanzplanerKern(f.neuebAV1A);
            if ((this.neuebAV1B == null)) { this.neuebAV1B = new Webservice.Eingaben.baVVorgaben(); }
            (this.neuebAV1B).fromFinanzplanerKern(f.neuebAV1B);
            if ((this.neuebAV1C == null)) { this.neuebAV1C = new Webservice.Eingaben.baVVorgaben(); }
            (this.neuebAV1C).fromFinanzplanerKern(f.neuebAV1C);
            if ((this.neuebAV2 == null)) { this.neuebAV2 = new Webservice.Eingaben.baVVorgaben(); }
            (this.neuebAV2).fromFinanzplanerKern(f.neuebAV2);
            // Example: fromFinanzplanerKern(f) followed without edits by toFinanzplanerKern(f, f,
            // false) writes no plain value, since each compares equal to itself, and only a NaN
            // would be rewritten because NaN never equals itself.
            this.Durchfuehrungsweg = f.Durchfuehrungsweg;
            this.Durchfuehrungsweg2 = f.Durchfuehrungsweg2;
            this.bestehendeVWLEntfaellt = f.bestehendeVWLEntfaellt;
            this.Neue_VWL_AG = f.Neue_VWL_AG;
            this.Neue_VWL_AN = f.Neue_VWL_AN;
            this.bAVZuschussAGEntfaellt = f.bAVZuschussAGEntfaellt;
            this.bAV_VWL_Umschichten = f.bAV_VWL_Umschichten;
            this.bAV_VWL_Umschichten_AGZuschuss = f.bAV_VWL_Umschichten_AGZuschuss;
            this.bAV_ANAnteil = f.bAV_ANAnteil;
            this.bAV_ANAnteil2 = f.bAV_ANAnteil2;
            this.bAV_AGAnteil = f.bAV_AGAnteil;
            this.bAV_AGAnteil2 = f.bAV_AGAnteil2;
            this.DienstwagenNeupreis = f.DienstwagenNeupreis;
            this.DienstwagenEntfernungZurArbeitsstaette = f.DienstwagenEntfernungZurArbeitsstaette;
            this.DienstwagenPrivateKostenbeteidigung = f.DienstwagenPrivateKostenbeteidigung;
        }
    }

    /// <summary>
    /// Projected amounts for one pension. All four stay zero until set.
    /// </summary>
    [Serializable()]
    public class bavAngabenHochrechnung
    {
        public double Ablaufleistung;
        public double GeschaetzteRente;
        public double GarantieAblaufleistung;
        public double Garantierente;

        /// <summary>
        /// Because init does nothing, construction leaves the four amounts at 0.0 and a later init
        /// call resets nothing.
        /// </summary>
        public bavAngabenHochrechnung()
        {
            this.init();
        }

        public void init()
        {
        }
        /// <summary>
        /// Same merge rule for each of the four amounts. bAVAngaben calls this with force_overwrite
        /// false, so only changed amounts reach f.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Kundenverwaltung.bavAngabenHochrechnung f, Finanzplaner.Kundenverwaltung.bavAngabenHochrechnung kopie, bool force_overwrite )
        {
            // Example: kopie.Ablaufleistung 10000 and this 12000 write 12000 to f, while with this
            // also at 10000 f keeps its own value, even if that is 8000.
            if ((force_overwrite || (kopie.Ablaufleistung != this.Ablaufleistung))) { f.Ablaufleistung = this.Ablaufleistung ; }
            if ((force_overwrite || (kopie.GeschaetzteRente != this.GeschaetzteRente))) { f.GeschaetzteRente = this.GeschaetzteRente ; }
            if ((force_overwrite || (kopie.GarantieAblaufleistung != this.GarantieAblaufleistung))) { f.GarantieAblaufleistung = this.GarantieAblaufleistung ; }
            // Each amount is decided on its own, so f can end with a mix of its old amounts and
            // this side's amounts.
            if ((force_overwrite || (kopie.Garantierente != this.Garantierente))) { f.Garantierente = this.Garantierente ; }
        }
        /// <summary>
        /// Copies all four amounts without comparing. f must be non-null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.bavAngabenHochrechnung f)
        {
            // A null f throws here before any amount changes, and bAVAngaben.fromFinanzplanerKern
            // passes f.HochrechnungRente1 and f.HochrechnungRente2 without a null check.
            this.Ablaufleistung = f.Ablaufleistung;
            this.GeschaetzteRente = f.GeschaetzteRente;
            this.GarantieAblaufleistung = f.GarantieAblaufleistung;
            this.Garantierente = f.Garantierente;
        }
    }
}
