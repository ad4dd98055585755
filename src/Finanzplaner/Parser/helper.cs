/*
 * Groups mutable working state in public fields: a string stack, a level counter, collected type
 * names, entries, complex type entries and a writing flag.
 */
using Finanzplaner.Allgemein;
using System.Collections.Generic;

namespace Finanzplaner.Parser
{
    public sealed class helper
    {
        public Stack<string> stacky = new Stack<string>();

        public int level;

        public List<string> complex_types = new List<string>();

        public List<entry> liste = new List<entry>();

        public List<complex_type_entry> complex_type_entries = new List<complex_type_entry>();

        public bool writing_type;
    }
}
