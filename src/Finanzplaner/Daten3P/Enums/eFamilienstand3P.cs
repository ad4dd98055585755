/*
 * Marital statuses with labels; ledig (0) comes first and there is no unset entry, so an unset
 * value reads as ledig.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Ressourcen;
using Newtonsoft.Json;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eFamilienstand3P
    {
        [StringValue("ledig")]
        ledig,

        [StringValue("verheiratet")]
        verheiratet,

        [StringValue("verwitwet")]
        verwitwet,

        [StringValue("geschieden")]
        geschieden,

        [StringValue("getrennt lebend")]
        getrenntLebend,

        /// <summary>
        /// The member name eheaehnlicheGemeinschaft differs from its label "unverheiratet
        /// zusammenlebend", so matching by text must use the label.
        /// </summary>
        [StringValue("unverheiratet zusammenlebend")]
        eheaehnlicheGemeinschaft,

        [StringValue("eingetragene Lebenspartnerschaft")]
        eingetrageneLebenspartnerschaft
    }
}
