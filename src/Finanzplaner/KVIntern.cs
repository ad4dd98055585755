
/*
 * Stores health insurance settings as public fields: private (PKV_) contribution amounts,
 * statutory (GKV_) rates and child data, and employer-side flags and levy rates. Clear resets each
 * field to its default, and DeepCopy clones the object memberwise. All fields are value types,
 * enums or an immutable string, so the copy shares no mutable state with the original.
 */
namespace Finanzplaner
{
    public sealed class KVIntern : IDeepCopy<KVIntern>
    {
        public eKrankenversicherung Versicherungstyp = eKrankenversicherung.Pflicht;
        public string Beschreibung = "";

        public double PKV_BeitragBasisleistungen;
        public double PKV_BeitragKomfortleistungen;
        public double PKV_BeitragPflege;
        public double PKV_GesamtBeitrag;
        public double PKV_BeitragKVGesamt;

        public int GKV_AnzahlKinderUnter25;
        public double GKV_Beitragssatz;
        public bool GKV_KinderlosAb23;
        public double GKV_Zusatzbeitrag;

        public double GKV_ZusatzbeitragProzent;

        public bool SteuerfreierArbeitgeberAnteil;

        public eFGKVGrenze FGKVGrenze;
        public eFGKVAusweisBeitraege FGKVAuweisenIn;
        public double UmlageSatz1;
        public double UmlageSatz2;

        public bool GGF_KV_In_Gehaltsabrechnung;

        /// <summary>
        /// .ctor
        /// </summary>
        public KVIntern()
        {

        }

        /// <summary>
        /// DEFAULTS wiederherstellen
        /// </summary>
        public void Clear()
        {
            this.Beschreibung = "";
            this.Versicherungstyp = eKrankenversicherung.Pflicht;

            this.PKV_BeitragBasisleistungen = 0;
            this.PKV_BeitragKomfortleistungen = 0;
            this.PKV_BeitragPflege = 0;
            this.PKV_GesamtBeitrag = 0;
            this.PKV_BeitragKVGesamt = 0;

            this.GKV_AnzahlKinderUnter25 = 0;
            this.GKV_Beitragssatz = 0;
            this.GKV_KinderlosAb23 = false;
            this.GKV_Zusatzbeitrag = 0;
            this.GKV_ZusatzbeitragProzent = 0;

            // These defaults differ from those of a freshly constructed instance, where both flags
            // start false and the two FGKV enums hold their zero value, so call Clear to get the
            // values set here.
            this.SteuerfreierArbeitgeberAnteil = true;

            this.UmlageSatz1 = 0;
            this.UmlageSatz2 = 0;
            this.FGKVAuweisenIn = eFGKVAusweisBeitraege.SteuerSozialversicherung;
            this.FGKVGrenze = eFGKVGrenze.Grenze75;

            this.GGF_KV_In_Gehaltsabrechnung = true;
        }

        public void FromKV()
        {
            
        }

        /// <summary>
        /// Deep copy
        /// </summary>
        /// <returns></returns>
        public KVIntern DeepCopy()
        {
            // MemberwiseClone copies each field's value directly, so any reference-type field
            // added later would be shared between the original and the copy.
            return (KVIntern)this.MemberwiseClone();
        }
    }
}
