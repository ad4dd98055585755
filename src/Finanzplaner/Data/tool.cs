/*
 * Holds the list of Tool entries in one settable Tools property, marked with the XMLParser
 * attribute.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using System.Collections.Generic;

namespace Finanzplaner.Data
{
    /// <summary>
    /// Liste der Tools.
    /// </summary>
    internal sealed class tool
    {
        public tool()
        {
        }

        [XMLParser(0, 1, "")]
        public List<Tool> Tools
        {
            get;
            set;
        }
    }
}
