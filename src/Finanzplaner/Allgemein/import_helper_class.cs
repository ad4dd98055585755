/*
 * Pairs an identifier, empty by default, with a list of file names that starts out empty.
 */
using System.Collections.Generic;

namespace Finanzplaner.Allgemein
{
    public sealed class import_helper_class
    {
        public string id;
        public List<string> filenames;

        public import_helper_class()
        {
            this.filenames = new List<string>();
            this.id = string.Empty;
        }
    }
}
