/*
 * Holds a breakdown of other spending into seven double amounts. Each amount is stored in a
 * private field and returned unchanged by its property, and Fall3PProp marks every property with
 * UseForComparisonMIRINIA = false.
 */
namespace Finanzplaner.Daten3P.VI.FinoPSD2Cockpit
{
    public class PSD2CockpitSonstigeAusgaben3P_VI
    {
        private double lebensmittel;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Lebensmittel { get => lebensmittel; set => lebensmittel = value; }

        private double mobilitaet;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Mobilitaet { get => mobilitaet; set => mobilitaet = value; }

        private double freizeit;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Freizeit { get => freizeit; set => freizeit = value; }

        private double kleidung;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Kleidung { get => kleidung; set => kleidung = value; }

        private double sonstiges;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Sonstiges { get => sonstiges; set => sonstiges = value; }

        /// <summary>
        /// Bargeldauszahlungen is one more plain amount beside the categories. No setter checks
        /// sign or range, so a negative or NaN value is kept as given.
        /// </summary>
        private double bargeldauszahlungen;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Bargeldauszahlungen { get => bargeldauszahlungen; set => bargeldauszahlungen = value; }

        private double urlaub;

        [Fall3PProp(UseForComparisonMIRINIA = false)]
        public double Urlaub { get => urlaub; set => urlaub = value; }
    }
}
