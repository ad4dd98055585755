/*
 * Ranks how necessary an insurance is, from existenzsichernd down to entbehrlich, each with a
 * German label.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public enum eVersicherungKlassifizierung
    { 
        /// <summary>
        /// undefiniert is 0 and so the default, which means an unranked value carries a prompt text
        /// rather than a rank.
        /// </summary>
        [StringValue("bitte auswählen")]
        undefiniert = 0,
        [StringValue("existenzsichernd")]
        existenzsichernd = 1,
        [StringValue("wichtig")]
        wichtig = 2,
        [StringValue("empfehlenswert")]
        empfehlenswert = 3,
        [StringValue("entbehrlich")]
        entbehrlich = 4
    }
}
