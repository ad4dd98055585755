namespace Finanzplaner.Schnittstellen.Fino
{
    /// <summary>
    /// Each field is null when its key is missing.
    /// </summary>
    public class Logo
    {
        public string svg { get; set; }

        /// <summary>
        /// Logo als SVG in Base64
        /// </summary>
        public string svgBase64 { get; set; }

        public string url { get; set; }
    }
}
