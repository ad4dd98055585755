using System;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// One case file in the list of cases to open: whose case it is, where the file lies, when it
    /// was last changed and the hash of its content.
    /// </summary>
    public sealed class OpenData
    {
        public string Name { get; set; } = string.Empty;

        public string Vorname { get; set; } = string.Empty;

        public string Firma { get; set; } = string.Empty;

        public string PLZ { get; set; } = string.Empty;

        public string Ort { get; set; } = string.Empty;

        public string Beschreibung { get; set; } = string.Empty;

        public DateTime LetzteÄnderung { get; set; }

        /// <summary>
        /// Full path of the case file.
        /// </summary>
        public string Datei { get; set; } = string.Empty;

        public string HashWert { get; set; } = string.Empty;
    }
}
