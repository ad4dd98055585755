using Finanzplaner.Allgemein;

namespace Finanzplaner.Data
{
    /// <summary>
    /// The header of a case file (/Finanzplaner/General): the version of the file layout, which
    /// XMlWriterReader uses to bring older cases up to date, and whether the parts of the case
    /// are linked by Guid rather than by number.
    /// </summary>
    public sealed class General
    {
        /// <summary>
        /// Version of the current file layout. Its third part is the number the conversion of
        /// old cases compares with (its last step is for files below 1152).
        /// </summary>
        public const string AktuelleVersion = "2019.1.1152.0";

        [XMLParser()]
        public string Version { get; set; } = AktuelleVersion;

        [XMLParser()]
        public string UsedGuidsInsteadOfIds { get; set; } = "true";
    }
}
