/*
 * Holds the projection figures of one salary-calculator result as plain public fields so that it
 * can be serialized. Instances start out empty, and one call to fromFinanzplanerKern then fills
 * every field from the matching Finanzplaner.Rechner object by direct assignment.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of the projection of the salary calculator.
    /// </summary>
    [Serializable]
    public class GehaltsrechnerKomplettErgebnisHochrechnung
    {
        /// <summary>
        /// Uses the core library's enum type, so the value is carried over unchanged, with no
        /// mapping step.
        /// </summary>
        public Finanzplaner.eDurchfuehrungsweg_bAV Durchfuehrungsweg;
        public string Beschriftung;
        public double SummeBeitraege;
        public double SummeNettoBeitraege;
        public string SummeNettoBeitraegeTTT;
        public double GeschaetzteAblaufleistung;
        public double GeschaetzteGarantieAblaufleistung;
        public double GeschaetzteRente;
        public double GeschaetzteRenteUnisex;
        public double GeschaetzteGarantieRente;
        public double AnteilEinmalauszahlung;
        public double AnteilEinmalauszahlungGarantiert;

        /// <summary>
        /// Leaves the numbers at 0 and the strings and texts at null until fromFinanzplanerKern has
        /// run.
        /// </summary>
        public GehaltsrechnerKomplettErgebnisHochrechnung()
        {

        }

        /// <summary>
        /// Copies the results of f (which must not be null); charts and other display objects are
        /// not carried over.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.GehaltsrechnerKomplettErgebnisHochrechnung f)
        {
            // Every field is assigned independently, so the order of these lines does not matter.
            // Strings are immutable, so sharing their references with the source is harmless.
            Durchfuehrungsweg = f.Durchfuehrungsweg;
            Beschriftung = f.Beschriftung;
            SummeBeitraege = f.SummeBeitraege;
            SummeNettoBeitraege = f.SummeNettoBeitraege;
            SummeNettoBeitraegeTTT = f.SummeNettoBeitraegeTTT;
            GeschaetzteAblaufleistung = f.GeschaetzteAblaufleistung;
            GeschaetzteGarantieAblaufleistung = f.GeschaetzteGarantieAblaufleistung;
            GeschaetzteRente = f.GeschaetzteRente;
            GeschaetzteRenteUnisex = f.GeschaetzteRenteUnisex;
            GeschaetzteGarantieRente = f.GeschaetzteGarantieRente;
            AnteilEinmalauszahlung = f.AnteilEinmalauszahlung;
            AnteilEinmalauszahlungGarantiert = f.AnteilEinmalauszahlungGarantiert;
        }
    }
}
