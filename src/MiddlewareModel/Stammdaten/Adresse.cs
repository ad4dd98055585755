using Finanzplaner.SharedEnums.Enums.DordeTec;
using System.Text;

namespace MiddlewareModel.Stammdaten
{
    /// <summary>
    /// Address with public fields; StrasseHausnummer splits and joins street and house number.
    /// </summary>
    public class Adresse
    {
        public string PLZ;

        public string Ort;

        public string Strasse;

        public string Hausnummer;

        public eLand Land;

        public string StrasseHausnummer
        {
            // Throws NullReferenceException if Strasse or Hausnummer is null; with an empty
            // Hausnummer the trailing space is trimmed off.
            get { StringBuilder sb = new StringBuilder(); sb.Append(this.Strasse.Trim()).Append(' ').Append(this.Hausnummer.Trim()); return sb.ToString().Trim(); }
            set
            {
                string eingabe = value?.Trim();
                if (string.IsNullOrEmpty(eingabe))
                {
                    this.Strasse = "";
                    this.Hausnummer = "";
                    return;
                }

                // Search backwards for the last space that is followed by a digit, e.g. "Am Hang 3
                // a" gives "Am Hang" and "3 a".
                int suchEnde = eingabe.Length - 1;
                int i;
                while (true)
                {
                    i = eingabe.Trim().LastIndexOf(' ', suchEnde);
                    if (i < 0)
                    {
                        // im gesamten String gibt es kein Leerzeichen!
                        this.Strasse = eingabe;
                        this.Hausnummer = "";
                        return;
                    }

                    // A space at the very end cannot occur here, because the input is already trimmed, so
                    // i + 1 always lies inside the string.
                    if (char.IsDigit(eingabe, i + 1)) break;

                    // das Zeichen nach i ist wohl kein Teil der Hausnummer: dann weitersuchen:
                    suchEnde = i - 1;
                }

                this.Strasse = eingabe.Substring(0, i);
                this.Hausnummer = eingabe.Substring(i + 1);
            }
        }
    }
}
