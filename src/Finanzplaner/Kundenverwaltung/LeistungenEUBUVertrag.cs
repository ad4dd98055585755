/*
 * Stores one contract's benefit figures as pass-through properties over private fields, with no
 * checks, derivation or copying, so every value a caller assigns is returned exactly as set.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Allgemein;
namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Plain holder for one contract's benefit figures. Unlike the ViewModelBase types, it raises
    /// no change notifications.
    /// </summary>
    public class LeistungenEUBUVertrag
    {
        private string vertragsart;
        private string gesellschaft;
        private double dynamikImLeistungsfall;
        private double leistungGarantiert;
        private double leistungMitUebverschuessen;
        private double leistungGarantiertMitDynamik;
        private double leistungMitUebverschuessenMitDynamik;
        private eEMLeistung leistungAb;
        /// <summary>
        /// The two Alter fields get no initializer and the empty constructor assigns nothing, so
        /// both hold the default of Alter until a caller sets them.
        /// </summary>
        private Alter versicherungsdauer;
        private Alter leistungsdauer;
        public LeistungenEUBUVertrag()
        {
        }
        /// <summary>
        /// Vertragsart and Gesellschaft start as null and store null or empty strings unchanged.
        /// </summary>
        public string Vertragsart { get { return vertragsart; } set { vertragsart = value; } }
        public string Gesellschaft { get { return gesellschaft; } set { gesellschaft = value; } }
        public double DynamikImLeistungsfall { get { return dynamikImLeistungsfall; } set { dynamikImLeistungsfall = value; } }
        public double LeistungGarantiert { get { return leistungGarantiert; } set { leistungGarantiert = value; } }
        /// <summary>
        /// The property is spelled LeistungMitUebverschussen while its field is
        /// leistungMitUebverschuessen, so a text search for one spelling misses the other.
        /// </summary>
        public double LeistungMitUebverschussen { get { return leistungMitUebverschuessen; } set { leistungMitUebverschuessen = value; } }
        /// <summary>
        /// The MitDynamik values are stored separately. Nothing here derives them from
        /// LeistungGarantiert, LeistungMitUebverschussen or DynamikImLeistungsfall.
        /// </summary>
        public double LeistungGarantiertMitDynamik { get { return leistungGarantiertMitDynamik; } set { leistungGarantiertMitDynamik = value; } }
        public double LeistungMitUebverschussenMitDynamik { get { return leistungMitUebverschuessenMitDynamik; } set { leistungMitUebverschuessenMitDynamik = value; } }

        /// <summary>
        /// LeistungAb starts at the zero value of eEMLeistung, since nothing assigns it on
        /// construction.
        /// </summary>
        public eEMLeistung LeistungAb { get { return leistungAb; } set { leistungAb = value; } }
        public Alter Versicherungsdauer { get { return versicherungsdauer; } set { versicherungsdauer = value; } }
        public Alter Leistungsdauer { get { return leistungsdauer; } set { leistungsdauer = value; } }
    }
}
