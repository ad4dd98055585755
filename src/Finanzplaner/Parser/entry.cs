/*
 * Describes one entry by type and name, with a list flag and parser attributes that are never left
 * null.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Parser
{
    public sealed class entry
    {
        public entry(string type_, string name_, XMLParserAttribute attributes_ = null,bool is_list_=false)
        {
            type = type_;

            name = name_;

            is_list = is_list_;

            attributes = attributes_;

            // If no attributes are passed, a default XMLParserAttribute(0, 1, "") is built, so
            // later reads need no null check.
            if(attributes == null)
            {
                attributes = new XMLParserAttribute(0, 1, "");
            }
        }
        public string type;

        public string name;

        public bool is_list;

        public XMLParserAttribute attributes;
    }
}
