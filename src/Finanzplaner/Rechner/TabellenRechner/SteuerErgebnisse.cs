/*
 * Carries the derived tax values, visibility flags and texts that SteuerEingaben computes for
 * display. Every property with a setter raises a change notification only when the new value
 * differs, so a refresh that rewrites unchanged values stays silent. The two hint texts are
 * read-only and come from a HilfeSteuern instance created in the constructor.
 */
namespace Finanzplaner.Rechner.TabellenRechner
{
  using Finanzplaner.Allgemein;
  /// <summary>
  /// ViewModel für die Darstellung der Steuererebnisse
  /// </summary>
  public sealed class SteuerErgebnisse : Finanzplaner.ViewModel.ViewModelBase
  {
    /// <summary>
    /// Source of the two hint texts; it is created once and never replaced.
    /// </summary>
    private HilfeSteuern hilfeSteuern;

    private string steuerText = "";
    private string steuerTextLang = "";
    private eVisibility zeigeBundesland = eVisibility.Collapsed;
    private double abgeltungssteuersatz;
    private double anteilWertzuwachs;
    private double ertragsanteil;
    /// <summary>
    /// Starts at 15 before any refresh; SteuerEingaben overwrites it from Fondsart on every
    /// refresh.
    /// </summary>
    private double teilfreistellung = 15;
    /// <summary>
    /// All six input-group flags and ZeigeBundesland start Collapsed, so nothing is shown until a
    /// refresh chooses a group.
    /// </summary>
    private eVisibility zeigeHalbeinkuenfteEingaben = eVisibility.Collapsed;
    private eVisibility zeigeSteuerParameter = eVisibility.Collapsed;
    private eVisibility zeigeSteuerErtragsanteil = eVisibility.Collapsed;
    private eVisibility zeigeAbgeltungssteuerEingaben = eVisibility.Collapsed;
    private eVisibility zeigeInvestmentSteuerEingaben = eVisibility.Collapsed;
    private eVisibility zeigeInvestmentSteuerEingaben2 = eVisibility.Collapsed;

    /// <summary>
    /// Public backing field of BeschriftungWertzuwachs; writing it directly skips the change
    /// notification the property raises.
    /// </summary>
    public string _BeschriftungWertzuwachs = "";

    public SteuerErgebnisse()
    {
      this.hilfeSteuern = new HilfeSteuern();
    }

    public string SteuerText
    {
      get { return this.steuerText; }
      set
      {
        // Strings are compared by value, so reassigning identical text raises no notification.
        if (value != this.steuerText)
        {
          this.steuerText = value;
          this.OnPropertyChanged("SteuerText");
        }
      }
    }

    public string SteuerTextLang
    {
      get { return this.steuerTextLang; }
      set
      {
        if (value != this.steuerTextLang)
        {
          this.steuerTextLang = value;
          this.OnPropertyChanged("SteuerTextLang");
        }
      }
    }

    /// <summary>
    /// Read-only pass-through from hilfeSteuern that never raises a notification.
    /// </summary>
    public string HinweisBasisZins
    {
      get { return this.hilfeSteuern.BasisZins; }
    }

    public string HinweisFondsart
    {
      get { return this.hilfeSteuern.Fondsart; }
    }

    /// <summary>
    /// Stored as a percentage by SteuerEingaben, which scales the rate from Rechengroessen by 100.
    /// </summary>
    [XMLParser]
    public double Abgeltungssteuersatz
    {
      get { return this.abgeltungssteuersatz; }
      set
      {
        if (value != this.abgeltungssteuersatz)
        {
          this.abgeltungssteuersatz = value;
          this.OnPropertyChanged("Abgeltungssteuersatz");
        }
      }
    }

    [XMLParser]
    public eVisibility ZeigeBundesland
    {
      set
      {
        if (value != this.zeigeBundesland)
        {
          this.zeigeBundesland = value;
          this.OnPropertyChanged("ZeigeBundesland");
        }
      }
      get { return this.zeigeBundesland; }
    }

    /// <summary>
    /// Written as 100 minus the taxable share, e.g. a share of 30 gives 70.
    /// </summary>
    [XMLParser]
    public double AnteilWertzuwachs
    {
      get { return this.anteilWertzuwachs; }
      set
      {
        if (value != this.anteilWertzuwachs)
        {
          this.anteilWertzuwachs = value;
          this.OnPropertyChanged("AnteilWertzuwachs");
        }
      }
    }

    [XMLParser]
    public double Ertragsanteil
    {
      get { return this.ertragsanteil; }
      set
      {
        if (value != this.ertragsanteil)
        {
          this.ertragsanteil = value;
          this.OnPropertyChanged("Ertragsanteil");
        }
      }
    }

    [XMLParser]
    public double Teilfreistellung
    {
      get { return this.teilfreistellung; }
      set
      {
        if (value != this.teilfreistellung)
        {
          this.teilfreistellung = value;
          this.OnPropertyChanged("Teilfreistellung");
        }
      }
    }

    [XMLParser]
    public eVisibility ZeigeHalbeinkuenfteEingaben
    {
      set
      {
        if (value != this.zeigeHalbeinkuenfteEingaben)
        {
          this.zeigeHalbeinkuenfteEingaben = value;
          this.OnPropertyChanged("ZeigeHalbeinkuenfteEingaben");
        }
      }
      get { return this.zeigeHalbeinkuenfteEingaben; }
    }

    [XMLParser]
    public eVisibility ZeigeSteuerParameter
    {
      set
      {
        if (value != this.zeigeSteuerParameter)
        {
          this.zeigeSteuerParameter = value;
          this.OnPropertyChanged("ZeigeSteuerParameter");
        }
      }
      get { return this.zeigeSteuerParameter; }
    }

    [XMLParser]
    public eVisibility ZeigeSteuerErtragsanteil
    {
      set
      {
        if (value != this.zeigeSteuerErtragsanteil)
        {
          this.zeigeSteuerErtragsanteil = value;
          this.OnPropertyChanged("ZeigeSteuerErtragsanteil");
        }
      }
      get { return this.zeigeSteuerErtragsanteil; }
    }

    [XMLParser]
    public eVisibility ZeigeAbgeltungssteuerEingaben
    {
      set
      {
        if (value != this.zeigeAbgeltungssteuerEingaben)
        {
          this.zeigeAbgeltungssteuerEingaben = value;
          this.OnPropertyChanged("ZeigeAbgeltungssteuerEingaben");
        }
      }
      get { return this.zeigeAbgeltungssteuerEingaben; }
    }

    [XMLParser]
    public eVisibility ZeigeInvestmentSteuerEingaben
    {
      set
      {
        if (value != this.zeigeInvestmentSteuerEingaben)
        {
          this.zeigeInvestmentSteuerEingaben = value;
          this.OnPropertyChanged("ZeigeInvestmentSteuerEingaben");
        }
      }
      get { return this.zeigeInvestmentSteuerEingaben; }
    }

    [XMLParser]
    public eVisibility ZeigeInvestmentSteuerEingaben2
    {
      set
      {
        if (value != this.zeigeInvestmentSteuerEingaben2)
        {
          this.zeigeInvestmentSteuerEingaben2 = value;
          this.OnPropertyChanged("ZeigeInvestmentSteuerEingaben2");
        }
      }
      get { return this.zeigeInvestmentSteuerEingaben2; }
    }

    /// <summary>
    /// Set only for distributing funds; other regimes leave the last label in place.
    /// </summary>
    [XMLParser]
    public string BeschriftungWertzuwachs
    {
      set
      {
        if (value != this._BeschriftungWertzuwachs)
        {
          this._BeschriftungWertzuwachs = value;
          this.OnPropertyChanged("BeschriftungWertzuwachs");
        }
      }
      get { return this._BeschriftungWertzuwachs; }
    }
  }
}
