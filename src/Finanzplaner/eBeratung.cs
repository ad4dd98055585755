using Finanzplaner.Allgemein;

namespace Finanzplaner
{
	/// <summary>
	/// Beratung wann anzubieten?
	/// </summary>
	public enum eBeratung
	{
		/// <summary>
		/// noch nicht beantwortet
		/// </summary>
		[StringValue("nicht beantwortet")]
		nichtBeantwortet=0,
		/// <summary>
		/// aktuell
		/// </summary>
		[StringValue("aktuell durchgeführt werden")]
		aktuell = 1,
		/// <summary>
		/// später
		/// </summary>
		[StringValue("später durchgeführt werden")]
		später = 2,
		/// <summary>
		/// nicht
		/// </summary>
		[StringValue("nicht durchgeführt werden")]
		nicht = 3,
        /// <summary>
        /// anderweitig beauftragt
        /// </summary>
        [StringValue("vom Kunden anderweitig beauftragt werden")]
        anderweitig =4
        }
}
