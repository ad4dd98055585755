/*
 * Declares five label kinds, numbered one to five, plus undefined.
 */
namespace Finanzplaner.PdfSharp {
    public enum eBarLabelType {
        /// <summary>
        /// An unassigned field of this enum type holds zero, which is undefined.
        /// </summary>
        undefined = 0,
        Euro = 1,
        EuroOhneCent = 2,
        EuroWithAutoTextTop = 3,
        EuroWithAutoTextTopOhneCent = 4,
        EuroWithAutoTextTopOhneCentOhneEuroSymbol = 5
    }
}
