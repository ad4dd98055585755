using System;

using Finanzplaner.Daten3P.VI.Comparer;


namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// Metadata for each exchanged property: the GUI location and name, the allowed range, and
    /// which comparisons take it into account. MinValue and MaxValue are plain text, for example
    /// "20.000.000" with dots as group separators.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class Fall3PPropAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Fall3PPropAttribute"/> class.
        /// </summary>
        public Fall3PPropAttribute()
        {
            // Properties take part in the MIRINIA comparison unless they explicitly set
            // UseForComparisonMIRINIA = false. The VS, BIORisc, Bav and Rp flags stay false unless
            // set.
            UseForComparisonMIRINIA = true;
        }

        /// <summary>
        /// Ordnerpfad im MIRINIA GUI-Client
        /// </summary>
        /// <value>
        /// Der Ordnerpfad zur Property.
        /// </value>
        public string PfadGUI { get; set; }

        /// <summary>
        /// Name im MIRINIA GUI-Client
        /// </summary>
        /// <value>
        /// Der Property-Name im GUI.
        /// </value>
        public string NameGUI { get; set; }

        /// <summary>
        /// Die minimal zulässige Eingabe
        /// </summary>
        /// <value>
        /// Den minimalen Wert der Property.
        /// </value>
        public string MinValue { get; set; }

        /// <summary>
        /// Die maximal zulässige Eingabe
        /// </summary>
        /// <value>
        /// Den maximalen Wert der Property.
        /// </value>
        public string MaxValue { get; set; }

        /// <summary>
        /// Formatierung / Bedeutung der Property
        /// </summary>
        public string DatenTyp { get; set; }

        /// <summary>
        /// Default / Zuordnung im Erfassungsstrecken-GUI
        /// </summary>
        public eValueType DatenTypErfassungsstecke { get; set; }

        /// <summary>
        /// Erklaerung der Property
        /// </summary>
        public string Kommentar { get; set; }

        /// <summary>
        /// Gets or sets best will bedeuten in diesem Property werden die Werden von 3P hin- und hergeschickt aber nicht von iFP beim Vergleich betrachtet.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use for comparison].
        /// </value>
        public bool UseForComparisonMIRINIA { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use for comparison VS].
        /// </summary>
        public bool UseForComparisonVS { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use for comparison BIO risc].
        /// </summary>
        public bool UseForComparisonBIORisc { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use for comparison BAV].
        /// </summary>
        public bool UseForComparisonBav { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use for comparison RP].
        /// </summary>
        public bool UseForComparisonRp { get; set; }
    }
}
