/*
 * Holds one complex type's short and full names, with the entries listed under it.
 */
using System.Collections.Generic;

namespace Finanzplaner.Parser
{
    public sealed class complex_type_entry
    {
        public complex_type_entry(string type_name_, string type_fullname_)
        {
            type_name = type_name_;
            type_fullname = type_fullname_;

        }


        public string type_name;

        public string type_fullname;

        /// <summary>
        /// Starts empty; entries are appended to it from outside.
        /// </summary>
        public List<entry> liste = new List<entry>();
    }
}
