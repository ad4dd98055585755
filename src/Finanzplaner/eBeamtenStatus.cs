using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Rechtsverhältnis
    /// </summary>
    public enum eBeamtenStatus
	{
		/// <summary>
		/// keine Angabe
		/// </summary>
		[StringValue("keine Angabe")]
		keineAngabe = 0,
		/// <summary>
		/// auf Lebenszeit
		/// </summary>
		[StringValue("auf Lebenszeit")]
		aufLebenszeit = 1,
		/// <summary>
		/// auf Zeit
		/// </summary>
		[StringValue("auf Zeit")]
		aufZeit = 2,
		/// <summary>
		/// auf Probe
		/// </summary>
		[StringValue("auf Probe")]
		aufProbe = 3,
		/// <summary>
		/// auf Widerruf
		/// </summary>
		[StringValue("auf Widerruf")]
		aufWiderruf = 4
	}
}
