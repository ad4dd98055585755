/*
 * Result model for a wealth analysis that views bind to. The constructor builds fixed reference
 * data: a yearly government debt series, a monthly purchasing-power index, a fixed
 * money-versus-real-assets pie and a life-insurance portfolio pie for one year. The model also
 * holds four asset splits, which BuildChartsAufteilungAssets turns into pie charts. The split
 * properties create an empty split lazily when first read and raise change notification when set.
 * All other properties are plain fields that raise no notification. Because the charts read the
 * splits only when they are built, they must be rebuilt after the split amounts change.
 */
using System;
using System.Collections.Generic;
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.Charts;
using Finanzplaner.ViewModel;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.VSA
{
  public sealed class VSAErgebnis : ViewModelBase
  {
    /// <summary>
    /// One entry per year from 1950 to 2023, filled in FillDefizite_Kaufkraft.
    /// </summary>
    private List<Deficit> _Defizite;
    /// <summary>
    /// Monthly index values starting at 100, filled in FillDefizite_Kaufkraft.
    /// </summary>
    private List<Kaufkraft> _Kaufkraft;

    private PieChartDaten _AusgabenStruktur;

    private PieChartDaten _AufteilungGeldSachwerte;
    private PieChartDaten _AufteilungLV;
    private PieChartDaten _AufteilungVermoegenspositionenAsset;
    private PieChartDaten _AufteilungVersicherungsvermoegenAsset;
    private PieChartDaten _AufteilungRenteneinnahmenAsset;
    private PieChartDaten _AufteilungGesamtvermoegenFazitIdeal;
    private BarChartDescription _ChartStaatsverschuldung;
    private BarChartDescription _ChartInflation;
    private VSATexte _Texte;
    private string _Fazit;
    private double _StVSteigerung;
    private double _ZinsenSteigerung;
    private string _Beschriftung1;
    private string _Beschriftung2;
    private string _Beschriftung3;
    private eVisibility _ShowVermoegenWarning;
    private eVisibility _ShowVersicherungsWarning;
    private VSAErgebnisVermoegensaufteilung _Vermoegensaufteilung_Liquide;
    private VSAErgebnisVermoegensaufteilung _Vermoegensaufteilung_Liquide_und_Versicherung;
    private VSAErgebnisVermoegensaufteilung _Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten;
    private VSAErgebnisVermoegensaufteilung _Vermoegensaufteilung_Ideal;

    public VSAErgebnis()
    {
      Texte = new VSATexte();
      FillDefizite_Kaufkraft();


      AusgabenStruktur = new PieChartDaten();
      AufteilungGeldSachwerte = new PieChartDaten();
      AufteilungGeldSachwerte.Titel1 = "Aufteilung in Geld und Sachwerte (Nominal- und Realwerte)";
      AufteilungGeldSachwerte.Titel2 = "(disponibles Vermögen ohne Immobilien Unternehmensbeteiligungen, Rentenanwartschaften)";
      AufteilungGeldSachwerte.Quelle = "Quelle: Deutsche Bundesbank, BVI";

      // The five red money-value slices sum to 36+21+10+5+5 = 77 and the four green real-value
      // slices to 7+7+5+4 = 23, so the hard-coded shares add up to 100.
      AufteilungGeldSachwerte.AddElement("Bargeld, Sichteinlagen\nTermingeld, Sparbuch", 36, fpColors.Red);
      AufteilungGeldSachwerte.AddElement("Geldwerte in Vers.", 21, fpColors.Red);
      AufteilungGeldSachwerte.AddElement("Festverz. Wertpap.", 10, fpColors.Red);
      AufteilungGeldSachwerte.AddElement("Geldmarktfonds", 5, fpColors.Red);
      AufteilungGeldSachwerte.AddElement("sonst. Geldwerte", 5, fpColors.Red);
      AufteilungGeldSachwerte.AddElement("sonst. Sachwerte", 7, new fpColor(0, 128, 0));
      AufteilungGeldSachwerte.AddElement("Aktien", 7, new fpColor(0, 128, 0));
      AufteilungGeldSachwerte.AddElement("Sachwerte, Fonds", 5, new fpColor(0, 128, 0));
      AufteilungGeldSachwerte.AddElement("Sachwerte,\nVersicherung", 4, new fpColor(0, 128, 0));

      // This single year feeds both the chart title and the lookup in StrukturKapitalanlagenLV, so
      // changing it keeps the title and data consistent.
      int jahr = 2022;

      AufteilungLV = new PieChartDaten();
      AufteilungLV.Titel1 = "Portfoliobestandteile der dt. Lebensversicherung " + jahr.ToString();
      AufteilungLV.Titel2 = "(konventioneller Deckungsstock)";
      AufteilungLV.Quelle = "Quelle: GDV, BaFin";
      // The returned object supplies one share per asset class; the five slices below take them in
      // a fixed order, with red for Renten and shades of green for the rest.
      var wert = StrukturKapitalanlagenLV.GetAnlageVErteilung(jahr);

      AufteilungLV.AddElement("Renten", wert.AnteilRenten, fpColors.Red);
      AufteilungLV.AddElement("Immobilien", wert.AnteilImmobilien, new fpColor(5, 108, 5));
      AufteilungLV.AddElement("Aktien", wert.AnteilAktien, new fpColor(5, 78, 5));
      AufteilungLV.AddElement("Beteiligungen", wert.AnteilBeteiligungen, new fpColor(5, 58, 5));
      AufteilungLV.AddElement("Sonstige", wert.AnteilSonstige, new fpColor(5, 42, 5));
    }


    public List<Deficit> Defizite { get { return _Defizite; } set { _Defizite = value; } }
    public List<Kaufkraft> Kaufkraft { get { return _Kaufkraft; } set { _Kaufkraft = value; } }
    public PieChartDaten AusgabenStruktur { get { return _AusgabenStruktur; } set { _AusgabenStruktur = value; } }
    public PieChartDaten AufteilungGeldSachwerte { get { return _AufteilungGeldSachwerte; } set { _AufteilungGeldSachwerte = value; } }
    public PieChartDaten AufteilungLV { get { return _AufteilungLV; } set { _AufteilungLV = value; } }
    public PieChartDaten AufteilungVermoegenspositionenAsset { get { return _AufteilungVermoegenspositionenAsset; } set { _AufteilungVermoegenspositionenAsset = value; } }
    public PieChartDaten AufteilungVersicherungsvermoegenAsset { get { return _AufteilungVersicherungsvermoegenAsset; } set { _AufteilungVersicherungsvermoegenAsset = value; } }
    public PieChartDaten AufteilungRenteneinnahmenAsset { get { return _AufteilungRenteneinnahmenAsset; } set { _AufteilungRenteneinnahmenAsset = value; } }
    public PieChartDaten AufteilungGesamtvermoegenFazitIdeal { get { return _AufteilungGesamtvermoegenFazitIdeal; } set { _AufteilungGesamtvermoegenFazitIdeal = value; } }
    public BarChartDescription ChartStaatsverschuldung { get { return _ChartStaatsverschuldung; } set { _ChartStaatsverschuldung = value; } }
    public BarChartDescription ChartInflation { get { return _ChartInflation; } set { _ChartInflation = value; } }
    public VSATexte Texte { get { return _Texte; } set { _Texte = value; } }
    public string Fazit { get { return _Fazit; } set { _Fazit = value; } }
    /// <summary>
    /// Backed by _StVSteigerung, and Zinszuwachs below by _ZinsenSteigerung; the field names differ
    /// from the property names.
    /// </summary>
    public double ErhoehungStaatsverschuldung { get { return _StVSteigerung; } set { _StVSteigerung = value; } }
    public double Zinszuwachs { get { return _ZinsenSteigerung; } set { _ZinsenSteigerung = value; } }
    public string Beschriftung1 { get { return _Beschriftung1; } set { _Beschriftung1 = value; } }
    public string Beschriftung2 { get { return _Beschriftung2; } set { _Beschriftung2 = value; } }
    public string Beschriftung3 { get { return _Beschriftung3; } set { _Beschriftung3 = value; } }

    public eVisibility ShowVermoegenWarning { get { return _ShowVermoegenWarning; } set { _ShowVermoegenWarning = value; } }
    public eVisibility ShowVersicherungsWarning { get { return _ShowVersicherungsWarning; } set { _ShowVersicherungsWarning = value; } }

    /// <summary>
    /// Read-only constant text with no backing field, so binding to it never changes.
    /// </summary>
    public string VermögenVersicherungWarning { get { return "Achtung, die Summe der Werte ergibt nicht 100%!"; } }

    /// <summary>
    /// Builds both time series anew; the constructor calls it once, and calling it again replaces
    /// the lists rather than appending to them.
    /// </summary>
    private void FillDefizite_Kaufkraft()
    {
      Defizite = new List<Deficit>();
      // The loop is inclusive on both ends, giving 74 entries. Each value is scaled by 0.001 and
      // rounded to one decimal, so a raw value of 1234567 becomes 1234.6, and the year is stored
      // as its string label.
      for (int i = 1950; i <= 2023; i++)
      {
        Defizite.Add(new Deficit(Math.Round(Rechengroessen.Staatsverschuldung(i) * 0.001, 1), i.ToString()));
      }

      var vpi = new Verbraucherpreisindex();
      Kaufkraft = new List<Kaufkraft>();
      var date = new DateTime(2000, 01, 01);
      double wert = 100;
      var ende = new DateTime(2021, 01, 01);
      // Runs monthly from January 2000 while the date is before January 2021, which gives 21 × 12
      // = 252 entries; each entry stores the value before that month's inflation is applied, so
      // the first is exactly 100.
      while (date < ende)
      {
        Kaufkraft.Add(new Kaufkraft(date, wert));

        // The monthly index value is treated as a percentage, so a rate of 0.2 turns 100 into 100
        // / 1.002 ≈ 99.80 for the next month.
        wert = wert / (1 + (vpi.GetWert(date, eInflationswerteTyp.Monatswerte) * 0.01));

        date = date.AddMonths(1);
      }
    }

    /// <summary>
    /// Fill the four splits before calling this. The getters create empty splits when none were
    /// set, which would give charts with all-zero slices. Each chart is a new object built from the
    /// values read at call time, and these chart properties raise no change notification.
    /// </summary>
    public void BuildChartsAufteilungAssets()
    {
      AufteilungVermoegenspositionenAsset = BuildChartAufteilung(Vermoegensaufteilung_Liquide);
      AufteilungVersicherungsvermoegenAsset = BuildChartAufteilung(Vermoegensaufteilung_Liquide_und_Versicherung);
      AufteilungRenteneinnahmenAsset = BuildChartAufteilung(Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten);
      AufteilungGesamtvermoegenFazitIdeal = BuildChartAufteilung(Vermoegensaufteilung_Ideal);
    }

    /// <summary>
    /// Passes the absolute amounts, not percentages, as slice values; slices always come in the
    /// same order with fixed colours and no titles.
    /// </summary>
    private PieChartDaten BuildChartAufteilung(VSAErgebnisVermoegensaufteilung Ergebnis)
    {
      PieChartDaten Chart = new PieChartDaten();
      Chart.AddElement("Nominalwert", Ergebnis.Anteil_Nominalkapital, new fpColor(164, 5, 5));
      Chart.AddElement("Produktivkapital", Ergebnis.Anteil_Produktivkapital, new fpColor(5, 58, 5));
      Chart.AddElement("Rohstoffe", Ergebnis.Anteil_Rohstoffe, new fpColor(5, 78, 5));
      Chart.AddElement("IntrinsischeWerte", Ergebnis.Anteil_intrinsische_Werte, new fpColor(5, 108, 5));

      return Chart;
    }

    /// <summary>
    /// On first read the getter assigns through the setter, so reading an unset split also raises
    /// PropertyChanged for it.
    /// </summary>
    public VSAErgebnisVermoegensaufteilung Vermoegensaufteilung_Liquide
    {
      get
      {
        if (_Vermoegensaufteilung_Liquide is null)
        {
          Vermoegensaufteilung_Liquide = new VSAErgebnisVermoegensaufteilung();
        }
        return _Vermoegensaufteilung_Liquide;
      }
      set
      {
        _Vermoegensaufteilung_Liquide = value;
        OnPropertyChanged(nameof(Vermoegensaufteilung_Liquide));
      }
    }
    public VSAErgebnisVermoegensaufteilung Vermoegensaufteilung_Liquide_und_Versicherung
    {
      get
      {
        if (_Vermoegensaufteilung_Liquide_und_Versicherung is null)
        {
          Vermoegensaufteilung_Liquide_und_Versicherung = new VSAErgebnisVermoegensaufteilung();
        }

        return _Vermoegensaufteilung_Liquide_und_Versicherung;
      }
      set
      {
        _Vermoegensaufteilung_Liquide_und_Versicherung = value;
        OnPropertyChanged(nameof(Vermoegensaufteilung_Liquide_und_Versicherung));
      }
    }
    public VSAErgebnisVermoegensaufteilung Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten
    {
      get
      {
        if (_Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten is null)
        {
          Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten = new VSAErgebnisVermoegensaufteilung();
        }
        return _Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten;
      }
      set
      {
        _Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten = value;
        OnPropertyChanged(nameof(Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten));
      }
    }
    public VSAErgebnisVermoegensaufteilung Vermoegensaufteilung_Ideal
    {
      get
      {
        if (_Vermoegensaufteilung_Ideal is null)
        {
          Vermoegensaufteilung_Ideal = new VSAErgebnisVermoegensaufteilung();
        }

        return _Vermoegensaufteilung_Ideal;
      }
      set
      {
        // Only this split skips notification when the same reference is assigned again; the other
        // three setters notify on every assignment.
        if (value == _Vermoegensaufteilung_Ideal) return;
        _Vermoegensaufteilung_Ideal = value;
        OnPropertyChanged(nameof(Vermoegensaufteilung_Ideal));
      }
    }

    /// <summary>
    /// The liquid assets counted in the analysis (Vorsorgen, Immobilien, Vermögenswerte), one
    /// entry each; VSA.Berechnen fills it.
    /// </summary>
    public List<VSAEintrag> ListeLiquidesvermoegen { get; set; } = new List<VSAEintrag>();

    /// <summary>
    /// The insurance assets (Deckungskapital) counted in the analysis; VSA.Berechnen fills it.
    /// </summary>
    public List<VSAEintrag> ListeVersicherungsvermoegen { get; set; } = new List<VSAEintrag>();
  }

  /// <summary>
  /// One point of the purchasing-power series; in FillDefizite_Kaufkraft, Jahr holds the first day
  /// of a month, not just a year.
  /// </summary>
  public sealed class Kaufkraft
  {
    private DateTime _Jahr;
    private double _Wert;

    public Kaufkraft(DateTime Jahr, double pWert)
    {
      _Jahr = Jahr;
      _Wert = pWert;
    }

    public DateTime Jahr { get { return _Jahr; } set { _Jahr = value; } }
    public double Value { get { return _Wert; } set { _Wert = value; } }
  }

  /// <summary>
  /// One point of the debt series; the value comes first in the constructor and the year label is
  /// optional.
  /// </summary>
  public sealed class Deficit
  {
    private string _Jahr;
    private double _Wert;

    public Deficit(double pWert, string Jahr = "")
    {
      _Jahr = Jahr;
      _Wert = pWert;
    }

    public string Jahr { get { return _Jahr; } set { _Jahr = value; } }
    public double Value { get { return _Wert; } set { _Wert = value; } }
  }
}
