/*
 * Holds a flat, serializable set of input values that mirrors Finanzplaner.Kundenverwaltung.KV and
 * copies them in both directions. fromFinanzplanerKern overwrites all 27 fields from a core
 * object. toFinanzplanerKern writes back selectively: a field reaches the target only when
 * force_overwrite is set or its value differs from the same field on a second core object that
 * serves as the comparison baseline. A caller can fill this object from one core instance, edit
 * it, and then push only the edited values onto another.
 */
using Finanzplaner;
using System;

namespace Webservice.Eingaben
{
    /// <summary>
    /// Every field is public, so a new field must be added to both copy methods below as well.
    /// Otherwise it is stored here but never reaches or leaves the core object.
    /// </summary>
    [Serializable()]
    public class KV
    {
        public double FGKV_BeitragKV;
        public double FGKV_BeitragPflege;
        public bool FGKV_AnspruchKrankentagegeld;
        public eKrankenversicherung Versicherungstyp;
        public bool SteuerfreierArbeitgeberAnteil;
        public eFGKVGrenze FGKVGrenze;
        public bool GGF_KV_In_Gehaltsabrechnung;
        public eFGKVAusweisBeitraege FGKVAuweisenIn;

        public double GKV_Beitragssatz;
        public bool GKV_inkl_KTG;
        public double GKV_ZusatzbeitragProzent;
        public double GKV_Zusatzbeitrag;
        public bool GKV_KinderlosAb23;

        public double PKV_ArbeitgeberZuschuss;
        public bool PKV_AufteilungBasisKomfortBekannt;
        public double PKV_BeitragBasisKomfort;
        public double PKV_BeitragBasisleistungen;
        public double PKV_BeitragKomfortleistungen;
        public double PKV_BeitragPflege;
        public double PKV_Entlastung_im_Alter;
        public double PKV_Entlastung_KTG;
        public double PKV_Selbstbehalt;
        public double PKV_Beitragsrueckerstattung;

        public double UmlageSatz1;
        public double UmlageSatz2;

        public double BeihilfeSatz;
        public string Beschreibung;

        /// <summary>
        /// Leaves every field at its default: 0 for numbers, false for flags, the zero value of
        /// each enum and null for Beschreibung. init adds nothing to that.
        /// </summary>
        public KV()
        {
            init();
        }

        public void init()
        {
        }

        /// <summary>
        /// Writes this object's value into f when force_overwrite is true or when the value differs
        /// from kopie's. Fields that match kopie leave f's current value untouched, even if f
        /// itself holds something else. For example, with kopie.UmlageSatz1 = 1.5, this.UmlageSatz1
        /// = 1.5 and f.UmlageSatz1 = 2.0, f keeps 2.0 unless force_overwrite is set. Because ||
        /// short-circuits, kopie is never read when force_overwrite is true and may then be null. f
        /// is only dereferenced when at least one write happens.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.Kundenverwaltung.KV f, Finanzplaner.Kundenverwaltung.KV kopie, bool force_overwrite)
        {
            // Doubles are compared exactly, so 0.1 + 0.2 counts as different from 0.3 and gets
            // written. A NaN is always unequal to itself, so a NaN field is written on every call.
            if (force_overwrite || kopie.FGKV_BeitragKV != FGKV_BeitragKV) { f.FGKV_BeitragKV = FGKV_BeitragKV; }

            if (force_overwrite || kopie.FGKV_BeitragPflege != FGKV_BeitragPflege) { f.FGKV_BeitragPflege = FGKV_BeitragPflege; }

            if (force_overwrite || kopie.FGKV_AnspruchKrankentagegeld != FGKV_AnspruchKrankentagegeld) { f.FGKV_AnspruchKrankentagegeld = FGKV_AnspruchKrankentagegeld; }

            // Enum values compare by their underlying number, so any change of selection,
            // including back to the zero value, is detected and written.
            if (force_overwrite || kopie.Versicherungstyp != Versicherungstyp) { f.Versicherungstyp = Versicherungstyp; }

            if (force_overwrite || kopie.SteuerfreierArbeitgeberAnteil != SteuerfreierArbeitgeberAnteil) { f.SteuerfreierArbeitgeberAnteil = SteuerfreierArbeitgeberAnteil; }

            if (force_overwrite || kopie.FGKVGrenze != FGKVGrenze) { f.FGKVGrenze = FGKVGrenze; }

            if (force_overwrite || kopie.GGF_KV_In_Gehaltsabrechnung != GGF_KV_In_Gehaltsabrechnung) { f.GGF_KV_In_Gehaltsabrechnung = GGF_KV_In_Gehaltsabrechnung; }

            if (force_overwrite || kopie.FGKVAuweisenIn != FGKVAuweisenIn) { f.FGKVAuweisenIn = FGKVAuweisenIn; }

            if (force_overwrite || kopie.GKV_Beitragssatz != GKV_Beitragssatz) { f.GKV_Beitragssatz = GKV_Beitragssatz; }

            if (force_overwrite || kopie.GKV_inkl_KTG != GKV_inkl_KTG) { f.GKV_inkl_KTG = GKV_inkl_KTG; }

            if (force_overwrite || kopie.GKV_ZusatzbeitragProzent != GKV_ZusatzbeitragProzent) { f.GKV_ZusatzbeitragProzent = GKV_ZusatzbeitragProzent; }

            if (force_overwrite || kopie.GKV_Zusatzbeitrag != GKV_Zusatzbeitrag) { f.GKV_Zusatzbeitrag = GKV_Zusatzbeitrag; }

            if (force_overwrite || kopie.GKV_KinderlosAb23 != GKV_KinderlosAb23) { f.GKV_KinderlosAb23 = GKV_KinderlosAb23; }

            if (force_overwrite || kopie.PKV_ArbeitgeberZuschuss != PKV_ArbeitgeberZuschuss) { f.PKV_ArbeitgeberZuschuss = PKV_ArbeitgeberZuschuss; }

            if (force_overwrite || kopie.PKV_AufteilungBasisKomfortBekannt != PKV_AufteilungBasisKomfortBekannt) { f.PKV_AufteilungBasisKomfortBekannt = PKV_AufteilungBasisKomfortBekannt; }

            if (force_overwrite || kopie.PKV_BeitragBasisKomfort != PKV_BeitragBasisKomfort) { f.PKV_BeitragBasisKomfort = PKV_BeitragBasisKomfort; }

            if (force_overwrite || kopie.PKV_BeitragBasisleistungen != PKV_BeitragBasisleistungen) { f.PKV_BeitragBasisleistungen = PKV_BeitragBasisleistungen; }

            if (force_overwrite || kopie.PKV_BeitragKomfortleistungen != PKV_BeitragKomfortleistungen) { f.PKV_BeitragKomfortleistungen = PKV_BeitragKomfortleistungen; }

            if (force_overwrite || kopie.PKV_BeitragPflege != PKV_BeitragPflege) { f.PKV_BeitragPflege = PKV_BeitragPflege; }

            if (force_overwrite || kopie.PKV_Entlastung_im_Alter != PKV_Entlastung_im_Alter) { f.PKV_Entlastung_im_Alter = PKV_Entlastung_im_Alter; }

            if (force_overwrite || kopie.PKV_Entlastung_KTG != PKV_Entlastung_KTG) { f.PKV_Entlastung_KTG = PKV_Entlastung_KTG; }

            if (force_overwrite || kopie.PKV_Selbstbehalt != PKV_Selbstbehalt) { f.PKV_Selbstbehalt = PKV_Selbstbehalt; }

            if (force_overwrite || kopie.PKV_Beitragsrueckerstattung != PKV_Beitragsrueckerstattung) { f.PKV_Beitragsrueckerstattung = PKV_Beitragsrueckerstattung; }

            if (force_overwrite || kopie.UmlageSatz1 != UmlageSatz1) { f.UmlageSatz1 = UmlageSatz1; }

            if (force_overwrite || kopie.UmlageSatz2 != UmlageSatz2) { f.UmlageSatz2 = UmlageSatz2; }

            if (force_overwrite || kopie.BeihilfeSatz != BeihilfeSatz) { f.BeihilfeSatz = BeihilfeSatz; }

            // String != in C# compares contents, not references. null and "" count as different,
            // so switching between them is written to f.
            if (force_overwrite || kopie.Beschreibung != Beschreibung) { f.Beschreibung = Beschreibung; }

        }

        /// <summary>
        /// Copies every field without comparison, overwriting whatever this object held. A null f
        /// throws on the first read, before any field changes.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.KV f)
        {
            this.FGKV_BeitragKV = f.FGKV_BeitragKV;
            this.FGKV_BeitragPflege = f.FGKV_BeitragPflege;
            this.FGKV_AnspruchKrankentagegeld = f.FGKV_AnspruchKrankentagegeld;
            this.Versicherungstyp = f.Versicherungstyp;
            this.SteuerfreierArbeitgeberAnteil = f.SteuerfreierArbeitgeberAnteil;
            this.FGKVGrenze = f.FGKVGrenze;
            this.GGF_KV_In_Gehaltsabrechnung = f.GGF_KV_In_Gehaltsabrechnung;
            this.FGKVAuweisenIn = f.FGKVAuweisenIn;
            this.GKV_Beitragssatz = f.GKV_Beitragssatz;
            this.GKV_inkl_KTG = f.GKV_inkl_KTG;
            this.GKV_ZusatzbeitragProzent = f.GKV_ZusatzbeitragProzent;
            this.GKV_Zusatzbeitrag = f.GKV_Zusatzbeitrag;
            this.GKV_KinderlosAb23 = f.GKV_KinderlosAb23;
            this.PKV_ArbeitgeberZuschuss = f.PKV_ArbeitgeberZuschuss;
            this.PKV_AufteilungBasisKomfortBekannt = f.PKV_AufteilungBasisKomfortBekannt;
            this.PKV_BeitragBasisKomfort = f.PKV_BeitragBasisKomfort;
            this.PKV_BeitragBasisleistungen = f.PKV_BeitragBasisleistungen;
            this.PKV_BeitragKomfortleistungen = f.PKV_BeitragKomfortleistungen;
            this.PKV_BeitragPflege = f.PKV_BeitragPflege;
            this.PKV_Entlastung_im_Alter = f.PKV_Entlastung_im_Alter;
            this.PKV_Entlastung_KTG = f.PKV_Entlastung_KTG;
            this.PKV_Selbstbehalt = f.PKV_Selbstbehalt;
            this.PKV_Beitragsrueckerstattung = f.PKV_Beitragsrueckerstattung;

            this.UmlageSatz1 = f.UmlageSatz1;
            this.UmlageSatz2 = f.UmlageSatz2;
            this.BeihilfeSatz = f.BeihilfeSatz;

            this.Beschreibung = f.Beschreibung;
        }
        
    }
}
