using System.Collections.Generic;

namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// The printout of all calculator results of a case in one document: one group per calculator.
    /// A group's entries are the calculator's own print object's entries (the same list), so checking
    /// them in the tree sets that print object, its cover page and table of contents included.
    /// </summary>
    public sealed class combined_print_object : print_object
    {
        private readonly List<print_object> _print_objects = new List<print_object>();

        public combined_print_object() : base()
        {
            DefaultFilename = "Gesamtausdruck";
        }

        /// <summary>The calculators' print objects, in the order they are printed.</summary>
        public IReadOnlyList<print_object> PrintObjects => _print_objects;

        public void Add(string title, print_object po)
        {
            _print_objects.Add(po);
            _print_args_list.Add(new print_args_entry(title, true, po.PrintArgsList));
        }
    }
}
