/*
 * Holds the outputs of the summary calculation: the monthly net target, lifetime net earnings, one
 * detail object per scenario (benefits, gap, breakdown table) and two pie-chart data sets. The
 * constructor creates all ten detail objects, so the calculation can set their properties
 * directly. GruendeM and GruendeW are not created here and stay null until the calculation assigns
 * them.
 */
using Finanzplaner.Charts;
using Finanzplaner.InvestitionsRechner;

namespace Finanzplaner.Rechner;
public class BUTeaserErgebnisse {
    public BUTeaserErgebnisse() {
        Lohnfortzahlung = new BUTeaserErgebnisseDetails();
        Krankengeld = new BUTeaserErgebnisseDetails();
        EWRHalb = new BUTeaserErgebnisseDetails();
        EWRVoll = new BUTeaserErgebnisseDetails();
        KrankengeldNachOptimierung = new BUTeaserErgebnisseDetails();
        EWRHalbNachOptimierung = new BUTeaserErgebnisseDetails();
        EWRVollNachOptimierung = new BUTeaserErgebnisseDetails();
        LebensarbeitseinkommenEWRHalb = new BUTeaserErgebnisseDetails();
        LebensarbeitseinkommenEWRVoll = new BUTeaserErgebnisseDetails();
        LebensarbeitseinkommenOhneGesetzlichenAnspruch = new BUTeaserErgebnisseDetails();
    }

    /// <summary>
    /// Monthly net target, rounded to whole units; every monthly gap is derived from it.
    /// </summary>
    private double _Versorgungsziel;
    public double Versorgungsziel {
        get { return _Versorgungsziel; }
        set { _Versorgungsziel = value; }
    }
    
    /// <summary>
    /// Lifetime net earnings; the reference value for the three Lebensarbeitseinkommen scenarios
    /// below.
    /// </summary>
    private double _Lebensarbeitseinkommen;
    public double Lebensarbeitseinkommen {
        get { return _Lebensarbeitseinkommen; }
        set { _Lebensarbeitseinkommen = value; }
    }

    private BUTeaserErgebnisseDetails _Lohnfortzahlung;
    public BUTeaserErgebnisseDetails Lohnfortzahlung {
        get { return _Lohnfortzahlung; }
        set { _Lohnfortzahlung = value; }
    }

    private BUTeaserErgebnisseDetails _Krankengeld;
    public BUTeaserErgebnisseDetails Krankengeld {
        get { return _Krankengeld; }
        set { _Krankengeld = value; }
    }

    private BUTeaserErgebnisseDetails _EWRHalb;

    public BUTeaserErgebnisseDetails EWRHalb {
        get { return _EWRHalb; }
        set { _EWRHalb = value; }
    }

    private BUTeaserErgebnisseDetails _EWRVoll;
    public BUTeaserErgebnisseDetails EWRVoll {
        get { return _EWRVoll; }
        set { _EWRVoll = value; }
    }

    /// <summary>
    /// The NachOptimierung entries hold the same figures recomputed in the after-change mode.
    /// </summary>
    private BUTeaserErgebnisseDetails _KrankengeldNachOptimierung;
    public BUTeaserErgebnisseDetails KrankengeldNachOptimierung {
        get { return _KrankengeldNachOptimierung; }
        set { _KrankengeldNachOptimierung = value; }
    }

    private BUTeaserErgebnisseDetails _EWRHalbNachOptimierung;
    public BUTeaserErgebnisseDetails EWRHalbNachOptimierung {
        get { return _EWRHalbNachOptimierung; }
        set { _EWRHalbNachOptimierung = value; }
    }

    private BUTeaserErgebnisseDetails _EWRVollNachOptimierung;
    public BUTeaserErgebnisseDetails EWRVollNachOptimierung {
        get { return _EWRVollNachOptimierung; }
        set { _EWRVollNachOptimierung = value; }
    }

    private BUTeaserErgebnisseDetails _LebensarbeitseinkommenEWRHalb;
    public BUTeaserErgebnisseDetails LebensarbeitseinkommenEWRHalb {
        get { return _LebensarbeitseinkommenEWRHalb; }
        set { _LebensarbeitseinkommenEWRHalb = value; }
    }

    private BUTeaserErgebnisseDetails _LebensarbeitseinkommenEWRVoll;
    public BUTeaserErgebnisseDetails LebensarbeitseinkommenEWRVoll {
        get { return _LebensarbeitseinkommenEWRVoll; }
        set { _LebensarbeitseinkommenEWRVoll = value; }
    }

    private BUTeaserErgebnisseDetails _LebensarbeitseinkommenOhneGesetzlichenAnspruch;
    public BUTeaserErgebnisseDetails LebensarbeitseinkommenOhneGesetzlichenAnspruch {
        get { return _LebensarbeitseinkommenOhneGesetzlichenAnspruch; }
        set { _LebensarbeitseinkommenOhneGesetzlichenAnspruch = value; }
    }

    /// <summary>
    /// Pie-chart data handed through from the pension result without modification.
    /// </summary>
    private PieChartDaten _GruendeM;
    public PieChartDaten GruendeM {
        get { return _GruendeM; }
        set { _GruendeM = value; }
    }

    private PieChartDaten _GruendeW;
    public PieChartDaten GruendeW {
        get { return _GruendeW; }
        set { _GruendeW = value; }
    }
}
