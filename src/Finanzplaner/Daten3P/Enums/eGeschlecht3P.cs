/*
 * Two sexes labelled "Herr" and "Frau", the same labels as in eAnrede3P. Here Maennlich is 0 while
 * eAnrede3P.Herr is 1, so a numeric cast between the two enums turns Maennlich into undefiniert.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Ressourcen;
using Newtonsoft.Json;

namespace Finanzplaner.Daten3P.Enums
{
    public enum eGeschlecht3P
    {
        [StringValue("Herr")]
        Maennlich,

        [StringValue("Frau")]
        Weiblich
    }
}
