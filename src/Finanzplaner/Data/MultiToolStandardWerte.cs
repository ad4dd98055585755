/*
 * Holds three editable description texts, defaulting to "Berechnung 1" to "Berechnung 3", each
 * tagged XMLParser(0, 1) and raising a ViewModelBase change notification only when its value
 * really changes.
 */
using Finanzplaner.ViewModel;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Data {
	public sealed class MultiToolStandardWerte : ViewModelBase {

		public MultiToolStandardWerte() {
		}

		string emBeschreibung1 = "Berechnung 1";
		[XMLParser(0, 1)]
		public string Beschreibung1 {
			get { return emBeschreibung1; }
			set {
				// The comparison is ordinal, so assigning an equal text fires no OnPropertyChanged
				// and bound views refresh only on real edits.
				if (value != emBeschreibung1) {
					emBeschreibung1 = value;
					OnPropertyChanged("Beschreibung1");
				}
			}
		}

		string emBeschreibung2 = "Berechnung 2";
		[XMLParser(0, 1)]
		public string Beschreibung2 {
			get { return emBeschreibung2; }
			set {
				if (value != emBeschreibung2) {
					emBeschreibung2 = value;
					OnPropertyChanged("Beschreibung2");
				}
			}
		}

		string emBeschreibung3 = "Berechnung 3";
		[XMLParser(0, 1)]
		public string Beschreibung3 {
			get { return emBeschreibung3; }
			set {
				if (value != emBeschreibung3) {
					emBeschreibung3 = value;
					OnPropertyChanged("Beschreibung3");
				}
			}
		}
	}
}
