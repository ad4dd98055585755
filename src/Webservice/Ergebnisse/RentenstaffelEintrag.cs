/*
 * Serializable result class with a parameterless constructor, paired with the core
 * Finanzplaner.RentenStaffelEintrag type.
 */
using System;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class RentenStaffelEintrag
    {
        public RentenStaffelEintrag()
        {
        }

        public void fromFinanzplanerKern(Finanzplaner.RentenStaffelEintrag f)
        {
        }
    }
}
