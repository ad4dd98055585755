namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Text resources of the retirement planning print: Res.CurrentCulture.Str(key) gives the
    /// label for the user's language. The program ships German texts only.
    /// </summary>
    internal static class Res
    {
        private static readonly ResTexte _deutsch = new ResTexte();

        /// <summary>
        /// The texts for the current culture (German for every culture).
        /// </summary>
        internal static ResTexte CurrentCulture
        {
            get { return _deutsch; }
        }
    }
}
