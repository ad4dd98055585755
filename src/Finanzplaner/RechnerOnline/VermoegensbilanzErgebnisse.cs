/*
 * Carries the figures of an asset balance as a plain data object: asset categories, liabilities,
 * the gross, liability and net totals, and a text label. Unlike the view models around it, it does
 * not derive from ViewModelBase, raises no change notification and performs no checks, so each
 * property simply stores and returns its field. It also computes nothing. Bruttovermoegen,
 * SummeVerbindlichkeiten and Nettovermoegen are stored values that whoever fills the object must
 * set alongside the parts.
 */
using System.Xml.Serialization;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.RechnerOnline;

namespace Finanzplaner.RechnerOnline
{
    public class VermoegensbilanzErgebnisse
    {
        /// <summary>
        /// Every amount starts at 0.0 and the label starts at null until set.
        /// </summary>
        private double barVermoegen;
        private double kapitalanlagen;
        private double bausparVermoegen;
        private double lebensRentenversicherungen;
        private double wertpapiervermoegen;
        private double immobilienVermoegen;
        private double immobilienVermoegenFremdgenutzt;
        private double immobilienVermoegenEigengenutzt;
        private double sonstigeVermoegenswerte;
        private double beteiligungen;
        private double fahrzeuge;
        private double sonstiges;
        private double nichtBilanzierteRenten;
        private double bruttoVermoegen;
        private double dispositionsKredite;
        private double konsumentenkredite;
        private double immobiliendarlehen;
        private double immobiliendarlehenEigengenutzt;
        private double immobiliendarlehenFremdgenutzt;
        private double sonstigeDarlehen;
        private double summeVerbindlichkeiten;
        private double nettoVermögen;
        private string beschriftungVermoegen;
        /// <summary>
        /// Empty parameterless constructor, so an instance is created blank and filled property by
        /// property.
        /// </summary>
        public VermoegensbilanzErgebnisse()
        {
        }
        public double Barvermoegen { get { return barVermoegen; } set { barVermoegen = value; } }
        public double Kapitalanlagen { get { return kapitalanlagen; } set { kapitalanlagen = value; } }
        public double Bausparvermoegen { get { return bausparVermoegen; } set { bausparVermoegen = value; } }
        public double LebensRentenversicherungen { get { return lebensRentenversicherungen; } set { lebensRentenversicherungen = value; } }
        public double Wertpapiervermoegen { get { return wertpapiervermoegen; } set { wertpapiervermoegen = value; } }
        public double ImmobilienVermoegen { get { return immobilienVermoegen; } set { immobilienVermoegen = value; } }
        public double ImmobilienVermoegenFremdgenutzt { get { return immobilienVermoegenFremdgenutzt; } set { immobilienVermoegenFremdgenutzt = value; } }
        public double ImmobilienVermoegenEigengenutzt { get { return immobilienVermoegenEigengenutzt; } set { immobilienVermoegenEigengenutzt = value; } }
        public double SonstigeVermoegenswerte { get { return sonstigeVermoegenswerte; } set { sonstigeVermoegenswerte = value; } }
        public double Beteiligungen { get { return beteiligungen; } set { beteiligungen = value; } }
        public double Fahrzeuge { get { return fahrzeuge; } set { fahrzeuge = value; } }
        /// <summary>
        /// Sonstige reads and writes the field sonstiges.
        /// </summary>
        public double Sonstige { get { return sonstiges; } set { sonstiges = value; } }
        /// <summary>
        /// NichtBilanzierbarePositionen is backed by the field nichtBilanzierteRenten, so the
        /// property and field names differ.
        /// </summary>
        public double NichtBilanzierbarePositionen { get { return nichtBilanzierteRenten; } set { nichtBilanzierteRenten = value; } }
        /// <summary>
        /// Stored as given. No code here checks that it equals the sum of the asset properties
        /// above.
        /// </summary>
        public double Bruttovermoegen { get { return bruttoVermoegen; } set { bruttoVermoegen = value; } }
        public double Dispositionskredite { get { return dispositionsKredite; } set { dispositionsKredite = value; } }
        public double Konsumentenkredite { get { return konsumentenkredite; } set { konsumentenkredite = value; } }
        public double Immobiliendarlehen { get { return immobiliendarlehen; } set { immobiliendarlehen = value; } }
        public double ImmobiliendarlehenEigengenutzt { get { return immobiliendarlehenEigengenutzt; } set { immobiliendarlehenEigengenutzt = value; } }
        public double ImmobiliendarlehenFremdgenutzt { get { return immobiliendarlehenFremdgenutzt; } set { immobiliendarlehenFremdgenutzt = value; } }
        public double SonstigeDarlehen { get { return sonstigeDarlehen; } set { sonstigeDarlehen = value; } }
        /// <summary>
        /// Stored as given, without summing Dispositionskredite, Konsumentenkredite, the
        /// Immobiliendarlehen figures or SonstigeDarlehen.
        /// </summary>
        public double SummeVerbindlichkeiten { get { return summeVerbindlichkeiten; } set { summeVerbindlichkeiten = value; } }
        /// <summary>
        /// Also stored as given. For example, setting Bruttovermoegen to 300000 and
        /// SummeVerbindlichkeiten to 120000 leaves Nettovermoegen at whatever was last assigned,
        /// not 180000.
        /// </summary>
        public double Nettovermoegen { get { return nettoVermögen; } set { nettoVermögen = value; } }
        /// <summary>
        /// A plain string with no default text, so it stays null until assigned.
        /// </summary>
        public string BeschriftungVermoegen { get { return beschriftungVermoegen; } set { beschriftungVermoegen = value; } }
    }
}
