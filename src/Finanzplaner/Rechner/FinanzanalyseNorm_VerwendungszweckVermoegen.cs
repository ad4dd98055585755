/*
 * Holds one record pairing an FP24ID number with a Person and a Verwendungszweck string; setters
 * store values as given without checks, so unset strings stay null and FP24ID stays 0.
 */
namespace Finanzplaner.Rechner
{
    public sealed class FinanzanalyseNorm_VerwendungszweckVermoegen
    {
        public FinanzanalyseNorm_VerwendungszweckVermoegen()
        {

        }
       int _fp24ID;
        public int FP24ID
        {
            get { return _fp24ID; }
            set { _fp24ID = value; }
        }

        string _person;
        public string Person
        {
            get { return _person; }
            set { _person = value; }
        }

        string _verwzweck;
        public string Verwendungszweck
        {
            get { return _verwzweck; }
            set { _verwzweck = value; }
        }

    }
}
