/*
 * View model that exposes the current case and its retirement-planning inputs from the XmlDataWPF
 * singleton and sets the close button text.
 */
using Finanzplaner.ViewModel;
using Finanzplaner.WPF;

namespace Finanzplaner.WPF.Controls
{
	/// <summary>
	/// ViewModel für ctrlDisplay
	/// </summary>
	internal sealed class DisplayViewModel : ViewModelBaseGUI
	{
		#region Felder
		/// <summary>
		/// Stored once at construction, so Fall keeps this object even if Eingaben.Fall is replaced
		/// later.
		/// </summary>
		Kundenverwaltung.Fall _fall;
		#endregion
		#region Kostruktor
		public DisplayViewModel()
		{
			_fall = XmlDataWPF.Instance.Eingaben.Fall;
			this.CloseText = "Übernehmen";
		}
		#endregion
		#region Eigenschaften
		public Kundenverwaltung.Fall Fall { get { return _fall; } }
		/// <summary>
		/// Read through the singleton on each access, unlike Fall.
		/// </summary>
		public RuhestandsplanungEingaben RuhestandsplanungEingaben { get { return XmlDataWPF.Instance.Eingaben.Fall.EingabenRuhestandsplanung; } }
		#endregion

	}
}
