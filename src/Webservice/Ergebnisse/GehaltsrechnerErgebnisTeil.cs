/*
 * Holds the figures of one part of a payroll as public double fields, so that a
 * GehaltsrechnerErgebnis can carry four such parts through serialization. The parameterless
 * constructor sets nothing, which leaves every field at 0. fromFinanzplanerKern then copies each
 * figure from the matching core part, one assignment per field, with no rounding or recalculation.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of one part (employee or employer side) of a payroll.
    /// </summary>
    [Serializable]
    public class GehaltsrechnerErgebnisTeil
    {
        /// <summary>
        /// All 28 fields are doubles. A field without an assignment in fromFinanzplanerKern reads 0
        /// on a new instance and keeps its old value on a reused one.
        /// </summary>
        public double Steuer_Brutto;
        public double SV_Brutto;
        public double RV_Brutto;
        public double AV_Brutto;
        public double KV_Brutto;
        public double PV_Brutto;
        public double Lohnsteuer;
        public double Solidaritaetszuschlag;
        public double Kirchensteuer;
        public double Pauschalsteuer;
        public double PauschalsteuerAG15;
        public double RV_Beitrag;
        public double AV_Beitrag;
        public double KV_Beitrag;
        public double PV_Beitrag;
        public double UmlageU1;
        public double UmlageU2;
        public double UmlageU3;
        public double Berufsgenossenschaftsbeitrag;
        public double SOKA_BAU_Buero;
        public double SOKA_BAU_Gewerbliche_AN;
        public double ZVKBeitragAG;
        public double SOKA_BAU;
        public double GeltwerterVorteilAG;
        public double NettoZuschussAG;
        public double PKVZuschussAG;
        public double steuerrechtliche_Abzuege;
        public double SV_rechtliche_Abzuege;

        /// <summary>
        /// Leaves all fields at 0. GehaltsrechnerErgebnis creates its four parts through this
        /// constructor before filling them.
        /// </summary>
        public GehaltsrechnerErgebnisTeil()
        {

        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.GehaltsrechnerErgebnisTeil f)
        {
            // A null f throws NullReferenceException here, before any field changes.
            // GehaltsrechnerErgebnis checks each source part for null before calling this method.
            Steuer_Brutto = f.Steuer_Brutto;
            SV_Brutto = f.SV_Brutto;
            RV_Brutto = f.RV_Brutto;
            AV_Brutto = f.AV_Brutto;
            KV_Brutto = f.KV_Brutto;
            PV_Brutto = f.PV_Brutto;
            Lohnsteuer = f.Lohnsteuer;
            Solidaritaetszuschlag = f.Solidaritaetszuschlag;
            Kirchensteuer = f.Kirchensteuer;
            Pauschalsteuer = f.Pauschalsteuer;
            PauschalsteuerAG15 = f.PauschalsteuerAG15;
            RV_Beitrag = f.RV_Beitrag;
            AV_Beitrag = f.AV_Beitrag;
            KV_Beitrag = f.KV_Beitrag;
            PV_Beitrag = f.PV_Beitrag;
            UmlageU1 = f.UmlageU1;
            UmlageU2 = f.UmlageU2;
            UmlageU3 = f.UmlageU3;
            Berufsgenossenschaftsbeitrag = f.Berufsgenossenschaftsbeitrag;
            SOKA_BAU_Buero = f.SOKA_BAU_Buero;
            SOKA_BAU_Gewerbliche_AN = f.SOKA_BAU_Gewerbliche_AN;
            ZVKBeitragAG = f.ZVKBeitragAG;
            SOKA_BAU = f.SOKA_BAU;
            GeltwerterVorteilAG = f.GeltwerterVorteilAG;
            NettoZuschussAG = f.NettoZuschussAG;
            PKVZuschussAG = f.PKVZuschussAG;
            // The two deduction subtotals are copied as given, not recomputed from Lohnsteuer,
            // RV_Beitrag and the other tax and contribution fields above.
            steuerrechtliche_Abzuege = f.steuerrechtliche_Abzuege;
            SV_rechtliche_Abzuege = f.SV_rechtliche_Abzuege;
        }
    }
}
