/*
 * Holds a recommended number and its accompanying text; both properties store whatever is
 * assigned, without checks or change notification.
 */
namespace Finanzplaner
{
    public sealed class WohnungErgebnisse
    {
        public WohnungErgebnisse() { }

        double empfehlung;
        public double Empfehlung
        {
            get { return empfehlung; }
            set { empfehlung = value; }
        }
        string empfehlungText;
        public string EmpfehlungText
        {
            get { return empfehlungText; }
            set { empfehlungText = value; }
        }
    }

}
