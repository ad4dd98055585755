namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Print settings for the seizure-protection report: the report has a cover page option only
    /// (chart and the text of §§ 851c and 851d ZPO always print).
    /// </summary>
    public sealed class pfaendungsschutz_print_object : print_object
    {
        public pfaendungsschutz_print_object() : base()
        {
            DefaultFilename = "Pfändungsschutz";
            _print_args_list.AddRange(InitDeckblattInhaltsverzeichnis(true, false));
        }
    }
}
