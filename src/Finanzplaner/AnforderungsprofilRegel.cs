/*
 * Holds one requirement-profile rule: a number, a text and six results, which the full constructor
 * builds from integer codes through ErgebnisAnforderungsprofilConverter.
 */
namespace Finanzplaner
{
#pragma warning disable SA1649 // File name should match first type name
    internal sealed class AnforderungsprofilRegel
#pragma warning restore SA1649 // File name should match first type name
    {
        public int Nummer;
        public string Text;
        /// <summary>
        /// Always allocated with six slots, so the parameterless constructor leaves every entry at
        /// the enum's default value until it is set.
        /// </summary>
        public eErgebnisAnforderungsprofil[] Ergebnisse = new eErgebnisAnforderungsprofil[6];

        public AnforderungsprofilRegel()
        {
        }

        public AnforderungsprofilRegel(int nummer, string text, eAntwortAnforderungsprofil antwort, int ergebnis1, int ergebnis2, int ergebnis3, int ergebnis4, int ergebnis5, int ergebnis6)
        {
            this.Nummer = nummer;
            this.Text = text;
            // Each integer code goes to the slot at the same position: ergebnis1 fills index 0,
            // and so on through ergebnis6 at index 5.
            this.Ergebnisse[0] = ErgebnisAnforderungsprofilConverter.ConvertFromInt(ergebnis1);
            this.Ergebnisse[1] = ErgebnisAnforderungsprofilConverter.ConvertFromInt(ergebnis2);
            this.Ergebnisse[2] = ErgebnisAnforderungsprofilConverter.ConvertFromInt(ergebnis3);
            this.Ergebnisse[3] = ErgebnisAnforderungsprofilConverter.ConvertFromInt(ergebnis4);
            this.Ergebnisse[4] = ErgebnisAnforderungsprofilConverter.ConvertFromInt(ergebnis5);
            this.Ergebnisse[5] = ErgebnisAnforderungsprofilConverter.ConvertFromInt(ergebnis6);
        }
    }
}
