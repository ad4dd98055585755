/*
 * Holds KV result values copied from Finanzplaner.Kundenverwaltung.KVErgebnisse. These are two
 * bool enable switches, eVisibility flags, GKV_BeitragssatzGesamt and a set of PKV contribution
 * amounts, several of which come in _vor_Ruhestand and _Alter_60 variants. fromFinanzplanerKern
 * assigns each field one to one, with no calculation or nested objects.
 */
using System;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class KVErgebnisse
    {
        #region Felder

        public bool KinderlosAb23Enabled;
        public Finanzplaner.eVisibility ZeigeKinderlosAb23;
        public double GKV_BeitragssatzGesamt;
        public Finanzplaner.eVisibility ZeigeFGKVOptionen;
        public Finanzplaner.eVisibility ZeigeFGKVOptionenAN;
        public Finanzplaner.eVisibility Zeige_FGKV_Mindestgrenze;
        public bool SteuerfreiAGEnabled;
        public Finanzplaner.eVisibility ZeigeKVEingaben;
        public Finanzplaner.eVisibility ZeigeBeihilfeSatz;
        public Finanzplaner.eVisibility ZeigePKV;
        public Finanzplaner.eVisibility ZeigeGKV;
        /// <summary>
        /// PKV_GesamtBeitrag and PKV_BeitragKVGesamt are stored as given. Nothing here checks that
        /// the part amounts below add up to them.
        /// </summary>
        public double PKV_GesamtBeitrag;
        public double PKV_BeitragKVGesamt;
        public double PKV_BeitragKomfortleistungen_vor_Ruhestand;
        public double PKV_BeitragBasisleistungen_vor_Ruhestand;
        public double PKV_BeitragKVGesamt_vor_Ruhestand;
        public double PKV_BeitragPflege_vor_Ruhestand;
        public double PKV_BeitragBasisleistungen_Alter_60;
        public double PKV_BeitragKomfortleistungen_Alter_60;
        public double PKV_BeitragKVGesamt_Alter_60;
        public double PKV_BeitragPflege_Alter_60;

        #endregion

        #region Methoden

        /// <summary>
        /// f must not be null. The class has no constructor, so an instance that has never been
        /// mapped holds false, zero and the default eVisibility value.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.KVErgebnisse f)
        {
            KinderlosAb23Enabled = f.KinderlosAb23Enabled;
            ZeigeKinderlosAb23 = f.ZeigeKinderlosAb23;
            GKV_BeitragssatzGesamt = f.GKV_BeitragssatzGesamt;
            ZeigeFGKVOptionen = f.ZeigeFGKVOptionen;
            ZeigeFGKVOptionenAN = f.ZeigeFGKVOptionenAN;
            Zeige_FGKV_Mindestgrenze = f.Zeige_FGKV_Mindestgrenze;
            SteuerfreiAGEnabled = f.SteuerfreiAGEnabled;
            ZeigeKVEingaben = f.ZeigeKVEingaben;
            ZeigeBeihilfeSatz = f.ZeigeBeihilfeSatz;
            ZeigePKV = f.ZeigePKV;
            ZeigeGKV = f.ZeigeGKV;
            PKV_GesamtBeitrag = f.PKV_GesamtBeitrag;
            PKV_BeitragKVGesamt = f.PKV_BeitragKVGesamt;
            PKV_BeitragKomfortleistungen_vor_Ruhestand = f.PKV_BeitragKomfortleistungen_vor_Ruhestand;
            PKV_BeitragBasisleistungen_vor_Ruhestand = f.PKV_BeitragBasisleistungen_vor_Ruhestand;
            PKV_BeitragKVGesamt_vor_Ruhestand = f.PKV_BeitragKVGesamt_vor_Ruhestand;
            PKV_BeitragPflege_vor_Ruhestand = f.PKV_BeitragPflege_vor_Ruhestand;
            PKV_BeitragBasisleistungen_Alter_60 = f.PKV_BeitragBasisleistungen_Alter_60;
            PKV_BeitragKomfortleistungen_Alter_60 = f.PKV_BeitragKomfortleistungen_Alter_60;
            PKV_BeitragKVGesamt_Alter_60 = f.PKV_BeitragKVGesamt_Alter_60;
            PKV_BeitragPflege_Alter_60 = f.PKV_BeitragPflege_Alter_60;
            
        }

        #endregion
    }
}
