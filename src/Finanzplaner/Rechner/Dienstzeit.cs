/*
 * Stores one service period as a view model: start and end dates plus two weekly-hour figures,
 * both defaulting to 40. Each setter raises a change notification only when the value actually
 * changes. The four inputs carry the XMLParser attribute, while the result object does not.
 */
using Finanzplaner.ViewModel;
using System;

namespace Finanzplaner.Rechner;
public sealed class Dienstzeit : ViewModelBase {
    public Dienstzeit() {
        Ergebnis = new DienstzeitErgebnis();
    }

    /// <summary>
    /// Copies the four inputs only. The copy keeps the fresh, empty result that its constructor
    /// creates.
    /// </summary>
    public Dienstzeit DeepCopy() {
        Dienstzeit tmpKopie = new Dienstzeit();
        tmpKopie.Beginn = Beginn;
        tmpKopie.Ende = Ende;
        tmpKopie.Stundenarbeitswoche = Stundenarbeitswoche;
        tmpKopie.Wochenstunden = Wochenstunden;
        return tmpKopie;
    }

    private DienstzeitErgebnis _Ergebnis;
    public DienstzeitErgebnis Ergebnis {
        get { return _Ergebnis; }
        set { _Ergebnis = value; }
    }

    private DateTime _Beginn;
    [Finanzplaner.Allgemein.XMLParser(0, 1, "")]
    public DateTime Beginn {
        get { return _Beginn; }
        set {
            if (value != _Beginn) {
                _Beginn = value;
                OnPropertyChanged("Beginn");
            }
        }
    }

    private DateTime _Ende;
    [Finanzplaner.Allgemein.XMLParser(0, 1, "")]
    public DateTime Ende {
        get { return _Ende; }
        set {
            if (value != _Ende) {
                _Ende = value;
                OnPropertyChanged("Ende");
            }
        }
    }

    private double _Wochenstunden = 40;
    [Finanzplaner.Allgemein.XMLParser(0, 1, "")]
    public double Wochenstunden {
        get { return _Wochenstunden; }
        set {
            if (value != _Wochenstunden) {
                _Wochenstunden = value;
                OnPropertyChanged("Wochenstunden");
            }
        }
    }

    private double _Stundenarbeitswoche = 40;
    [Finanzplaner.Allgemein.XMLParser(0, 1, "")]
    public double Stundenarbeitswoche {
        get { return _Stundenarbeitswoche; }
        set {
            if (value != _Stundenarbeitswoche) {
                _Stundenarbeitswoche = value;
                OnPropertyChanged("Stundenarbeitswoche");
            }
        }
    }
}
