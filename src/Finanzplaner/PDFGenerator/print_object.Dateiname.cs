using System.IO;
using System.Linq;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.PDFGenerator
{
    public partial class print_object
    {
        /// <summary>
        /// File name (without extension) of a printout for a case: the print object's name and
        /// the customer's name, e.g. "Kapitalkonto_Mustermann_Max"; characters a file name may not
        /// hold are left out.
        /// </summary>
        public static string StaticCreateDefaultFilename(Fall fall, string defaultFilename)
        {
            string name = defaultFilename ?? "";
            if (fall != null && fall.Kunde != null)
            {
                foreach (string part in new[] { fall.Kunde.Nachname, fall.Kunde.Vorname })
                    if (!string.IsNullOrWhiteSpace(part))
                        name += "_" + part.Trim();
            }
            char[] invalid = Path.GetInvalidFileNameChars();
            return new string(name.Where(c => !invalid.Contains(c)).ToArray());
        }
    }
}
