/*
 * Holds one enumeration's name and its members, each with a name, a converted name and an
 * internal-use flag.
 */
using System.Collections.Generic;

namespace Finanzplaner.Rechner.Data.Verwaltung.Parser
{
    public class OneEnum
    {
        public string Name;
        public List<EnumMember> Members = new List<EnumMember>();
    }

    public class EnumMember
    {
        public string Name;
        public string NameConverted;
        public bool InternalUseOnly;
    }

}
