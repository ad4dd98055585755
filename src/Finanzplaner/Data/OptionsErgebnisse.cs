/*
 * Keeps result display options: a hint visibility flag that starts Collapsed and notifies on
 * change, and a disclaimer text that starts null.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Data {
	public sealed class OptionsErgebnisse : ViewModelBase {

		public OptionsErgebnisse() {
		}

		string disclaimerDicker = null;

		eVisibility eZeigeHinweisDicker = eVisibility.Collapsed;
		public eVisibility ZeigeHinweisDicker {
			get { return eZeigeHinweisDicker; }
			set {
				if (value != eZeigeHinweisDicker) {
					eZeigeHinweisDicker = value;
					OnPropertyChanged("ZeigeHinweisDicker");
				}
			}
		}

		public string DisclaimerDicker {
			get {
				return disclaimerDicker;
			}
			// Unlike ZeigeHinweisDicker, this setter stores any value, null included, without
			// raising OnPropertyChanged.
			set {
				
				disclaimerDicker = value;
			}
		}



	}
}
