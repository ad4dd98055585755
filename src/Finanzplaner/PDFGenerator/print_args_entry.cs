using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// One selectable section of a printout: its title (description), whether it is checked (selected),
    /// the lowest program version that offers it, whether the print options show it, and for a
    /// group its entries (args; null for a single section).
    /// </summary>
    public sealed class print_args_entry
    {
        public string description;
        public bool selected;
        public List<print_args_entry> args;

        public eFPVersion MinVersion { get; set; } = eFPVersion.Basic;

        /// <summary>False for a hidden section: it keeps its default and is not offered for choice.</summary>
        public bool Show { get; set; } = true;

        public print_args_entry(string description, bool selected)
        {
            this.description = description;
            this.selected = selected;
        }

        public print_args_entry(string description, bool selected, List<print_args_entry> args)
            : this(description, selected)
        {
            this.args = args;
        }

        public print_args_entry(string description, bool selected, eFPVersion minVersion)
            : this(description, selected)
        {
            MinVersion = minVersion;
        }

        public print_args_entry(string description, bool selected, eFPVersion minVersion, List<print_args_entry> args)
            : this(description, selected, args)
        {
            MinVersion = minVersion;
        }
    }
}
