/*
 * Tax treatments that a payout can be given, from tax-free through the flat withholding tax to
 * fund taxation, with explicit values 0 to 7.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eVorsorgeSteuerartAuszahlung
    {
        /// <summary>
        /// bitteAuswaehlen is 0, so it is the value of an unset field. Its label tells the user
        /// that without a choice the payout counts as fully taxable.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("auswählen, sonst voll steuerpfl.")]
        bitteAuswaehlen = 0,
        [Finanzplaner.Allgemein.StringValue("steuerfrei")]
        steuerfrei = 1,
        [Finanzplaner.Allgemein.StringValue("Progressionsvorbehalt")]  
        Progressionsvorbehalt = 2,
        [Finanzplaner.Allgemein.StringValue("individuelle Besteuerung")]  
        individuelleBesteuerung = 3,
        [Finanzplaner.Allgemein.StringValue("Abgeltungssteuer")]   
        Abgeltungssteuer = 4,
        [Finanzplaner.Allgemein.StringValue("geschätze Nettoauszahlung")]  
        GeschaetzteNettoauszahlung = 5,
        [Finanzplaner.Allgemein.StringValue("Fondsbesteuerung ab 2018 (thesaurierend)")] 
        FondsbesteuerungAb2018 = 6,
        [Finanzplaner.Allgemein.StringValue("Fondsbesteuerung ab 2018 (ausschüttend)")] 
        FondsbesteuerungAb2018Ausschuettend = 7,
    }


}
