/*
 * Six intermediary statuses, each text citing a GewO paragraph, valued from 0 for
 * Versicherungsmakler to 5 for Finanzanlagenvermittler.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eVermittlerstatus
    {
        [StringValue("Versicherungsmakler (§34d GewO)")]
        Versicherungsmakler,
        [StringValue("Versicherungsvertreter (ungebunden) (§34d GewO)")]
        Versicherungsvertreter_ungebunden,
        /// <summary>
        /// These two members are told apart in text by the §34d subsection they cite, Abs. 4 for
        /// the bound agent and Abs 3 for the product-accessory one.
        /// </summary>
        [StringValue("Gebundener Versicherungsvertreter (§34d Abs. 4 GewO)")]
        Gebundener_Versicherungsvertreter,
        [StringValue("Produktakzessorischer Versicherungsvertreter (§34d Abs 3 GewO)")]
        Produktakzessorischer_Versicherungsvetreter,
        [StringValue("Versicherungsberater (§34e GewO)")]
        Versicherungsberater,
        [StringValue("Finanzanlagenvermittler (§34f GewO)")]
        Finanzanlagenvermittler
    }
}
