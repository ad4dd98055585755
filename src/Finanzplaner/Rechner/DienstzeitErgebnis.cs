/*
 * Holds the computed duration of a service period, starting at 0 and notifying only on real
 * changes.
 */
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner;
public sealed class DienstzeitErgebnis : ViewModelBase {
    public DienstzeitErgebnis() {
    }

    private int _Dauer = 0;
    public int Dauer {
        get { return _Dauer; }
        set {
            if (value != _Dauer) {
                _Dauer = value;
                OnPropertyChanged("Dauer");
            }
        }
    }
}
