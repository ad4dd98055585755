/*
 * Holds one scenario's benefit total, its gap against the reference value, and a breakdown table,
 * which starts out as an empty table.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner;

public class BUTeaserErgebnisseDetails {
    public BUTeaserErgebnisseDetails() {
        Zusammensetzung = new TooltipTableObject();
    }
    
    private double _Leistungen;    
    public double Leistungen {
        get { return _Leistungen; }
        set { _Leistungen = value; }
    }

    private double _Versorgungsluecke;
    public double Versorgungsluecke {
        get { return _Versorgungsluecke; }
        set { _Versorgungsluecke = value; }
    }

    private TooltipTableObject _Zusammensetzung;

    public TooltipTableObject Zusammensetzung {
        get { return _Zusammensetzung; }
        set { _Zusammensetzung = value; }
    }

    /// <summary>
    /// Formats both amounts as euro strings.
    /// </summary>
    public override string ToString() {
        return "Leistungen: " + this.Leistungen.toEuroString() + " Lücke: " +
               this.Versorgungsluecke.toEuroString();
    }
}
