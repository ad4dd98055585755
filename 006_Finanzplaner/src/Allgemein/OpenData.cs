using System;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// A case file found for the open dialog's list (and the FENMELIA lookup file): client,
    /// place, file, description and the case's hash, as read quickly from the file.
    /// </summary>
    public sealed class OpenData
    {
        public OpenData()
        {
            Name = "";
            Vorname = "";
            Firma = "";
            PLZ = "";
            Ort = "";
            Datei = "";
            Beschreibung = "";
            HashWert = "";
        }

        public string Name { get; set; }
        public string Vorname { get; set; }
        public string Firma { get; set; }
        public string PLZ { get; set; }
        public string Ort { get; set; }

        /// <summary>
        /// Full path of the case file.
        /// </summary>
        public string Datei { get; set; }

        public string Beschreibung { get; set; }

        /// <summary>
        /// Hash of the case, to find the same case under another file name.
        /// </summary>
        public string HashWert { get; set; }

        public DateTime LetzteÄnderung { get; set; }
    }
}
