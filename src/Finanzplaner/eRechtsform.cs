/*
 * Lists four legal forms, each paired through StringValue with a German text, valued 0 to 3 in
 * declaration order.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eRechtsform
    {
        [StringValue("Einzelunternehmen")]
        Einzelunternehmen,
        [StringValue("Personengesellschaft")]
        Personengesellschaft,
        [StringValue("Kapitalgesellschaft ")]
        Kapitalgesellschaft,
        [StringValue("Juristische Person des öffentlichen Rechts")]
        JuristischePerson
       
    }
}
