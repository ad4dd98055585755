using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Anlagetyp einer privaten oder betrieblichen Altersvorsorge
    /// </summary>
    public enum eAnlagetyp
	{
		/// <summary>
		/// Anlagetyp britisch
		/// </summary>
		[StringValue("britisch")]
		britisch = 0,
        /// <summary>
        /// Anlagetyp fondsgebunden
        /// </summary>
        [StringValue("fondsgebunden")]
        fondsgebunden = 1,
        /// <summary>
        /// klassisch
        /// </summary>
        [StringValue("klassisch")]
        klassisch = 2

    }
}
