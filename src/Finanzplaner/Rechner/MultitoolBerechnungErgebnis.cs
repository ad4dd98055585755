/*
 * Holds the results and display state of one capital or savings calculation for a bound view: the
 * yearly rows, their totals, result labels and values, fixed help texts, and visibility flags for
 * the input and result sections. A calculation fills Jahre, SummeJahre and the scalar totals.
 * Diagramm and GetDataTable then read those same rows to build a bar chart and a tabular export.
 * Every setter except the one for Jahre stores the value and raises PropertyChanged only when it
 * differs from the stored one. The chart and the table are built again on each call, with nothing
 * cached between calls.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.ViewModel;
using System.Collections.Generic;
using System.ComponentModel;

namespace Finanzplaner.Rechner
{
  /// <summary>
  /// Declares its own PropertyChanged event next to the ViewModelBase base, and every notifying
  /// setter in this class goes through RaisePropertyChanged to fire it.
  /// </summary>
  public sealed class MultitoolBerechnungErgebnis : ViewModelBase, INotifyPropertyChanged
  {
    #region PropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Raises PropertyChanged for the given property name with this object as sender; when nobody
    /// has subscribed, the null check turns the call into a no-op.
    /// </summary>
    private void RaisePropertyChanged(string p_name)
    {
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new PropertyChangedEventArgs(p_name));
      }
    }


    #endregion

    #region Constructor

    /// <summary>
    /// Creates an empty year list, an empty totals row and an empty tax list. Diagramm and
    /// GetDataTable can therefore run before any calculation: the chart gets empty sequences, and
    /// the table gets only the column-name row and the total row.
    /// </summary>
    public MultitoolBerechnungErgebnis()
    {
      this.Jahre = new List<KapitalberechnungJahr>();
      this.SummeJahre = new KapitalberechnungJahr();
      this.SteuerListe = new List<string>();
    }

    #endregion

    #region Public - Properties

    /// <summary>
    /// The change check compares list references, because List does not overload the operator.
    /// Assigning a different list with the same items still notifies, but adding or removing items
    /// in the current list does not.
    /// </summary>
    public List<string> SteuerListe
    {
      get { return this.m_steuerListe; }
      set 
      { 
        if (value != this.m_steuerListe)
        {
          this.m_steuerListe = value;
          this.RaisePropertyChanged("SteuerListe");
        }
      }
    }

 
    /// <summary>
    /// HinweisTER and the help-text properties down to HinweisSparrateDynamik return fixed German
    /// text with CRLF line breaks. They have no setter and never raise PropertyChanged.
    /// </summary>
    public string HinweisTER
    {
      get { return "Hier können Sie die TER (Total Expense Ratio) erfassen. Diese enthält die Verwaltungs-\r\nsowie Managementgebühren. Die Kosten werden vom gebildeten Kapital berechnet\r\nNicht enthalten sind weitere Kosten wie z. B. Ausgabeaufschläge,\r\nBank- Depotgebühren, Performance-Gebühren und Transaktionskosten.\r\nDiese müssen separat erfasst werden."; }
    }

    public string HinweisSonstigeKosten
    {
      get { return "Hier können Sie zusätzlich zur TER und Ausgabeaufschlägen anfallende Kosten erfassen.\r\nDies sind z .B. Transaktionskosten, Market Impact Kosten, Performancegebühren."; }
    }

    public string HinweisBetakostenSparrate
    {
      // The Agio example is prose only: 100 / 1.05 = 95.238…, shown as 95,24, which leaves 4,76 as
      // cost. Nothing in this class computes it.
      get { return "Hier können Sie Ausgabeaufschläge (Agio) berücksichtigen.\r\nAus einer monatlichen Rate von 100,00 € wird bei einem Agio von 5%\r\n95,24 € (100,00 € / 1,05) als Nettoeinzahlung berücksichtigt.\r\nEs fallen dann monatlich 100,00 € - 95,24 € = 4,76 € an Kosten an."; }
    }

    public string HinweisBezeichnung
    {
      get { return "Hier können Sie eine Bezeichnung vorgeben, die es Ihnen später erleichtert, die darunter stehende\r\nBerechnung zuzuordnen z .B. bei Berechnung der Ablaufleistung dreier Finanzprodukte: KLV,\r\nInvestmentfonds, Sparkonto."; }
    }

    public string HinweisAnfangskapital
    {
      get { return "Tragen Sie hier das Anfangskapital vor Kosten und Steuern ein."; }
    }

    public string HinweisRendite
    {
      get { return "Hier tragen Sie stets die - aus Angebotsunterlagen oder Beispielrechnungen der Produktanbieter\r\nbzw. aus eigener Einschätzung - verfügbaren Renditen p.a. ein. Beachten Sie bitte, dass Sie sich\r\nnur in Deutschland und nur bei Krediten darauf verlassen können, dass die Renditeangaben von\r\nProduktanbietern der Maßgabe der Effektivzinsberechnung nach § 6 PAngV entsprechen!"; }
    }

    public string HinweisSparrate
    {
      get { return "Geben Sie hier die Sparrate vor Kosten und Steuern\r\nanalog zur gewählten Zahlweise ein."; }
    }

    public string HinweisZahlweise
    {
      get { return "Geben Sie hier die Zahlweise für unterjährige Zahlungen ein."; }
    }

    public string HinweisSparrateDynamik
    {
      get { return "Geben Sie hier die Steigerung regelmäßiger Zahlungen als Prozentsatz an, der nach jeweils\r\nx Jahren angewandt wird."; }
    }

    /// <summary>
    /// Strings compare by value here, so assigning equal text, even as a different string instance,
    /// raises no notification.
    /// </summary>
    public string SteuerText
    {
      get { return this.m_steuerText; }
      set 
      {
        if (value != this.m_steuerText)
        {
          this.m_steuerText = value;
          this.RaisePropertyChanged("SteuerText");
        }
      }
    }

    /// <summary>
    /// The change check is an exact double comparison. Because NaN != NaN is true, assigning NaN
    /// raises a notification every time, even when NaN is already stored.
    /// </summary>
    public double Teilfreistellung
    {
      get { return this.m_teilfreistellung; }
      set 
      {
        if (value != this.m_teilfreistellung)
        {
          this.m_teilfreistellung = value;
          this.RaisePropertyChanged("Teilfreistellung");
        }
      }
    }

    public BarChartDescription Diagramm
    {
      get
      {
        // Each read builds a new chart, so every binding refresh runs the loop over Jahre again.
        BarChartDescription ret = new BarChartDescription();

        BarSequence kapital = new BarSequence("Kapital", BarSequence.eBarSequenceOnlineColor.blue);
        BarSequence zinsen = new BarSequence("Summe Zinsen", BarSequence.eBarSequenceOnlineColor.red);
        BarSequence steuern = new BarSequence("Summe Steuern", BarSequence.eBarSequenceOnlineColor.green);
        BarSequence einzahlungen = new BarSequence("Summe Einzahlung", BarSequence.eBarSequenceOnlineColor.cyan);
        BarSequence kosten = new BarSequence("Summe Kosten", BarSequence.eBarSequenceOnlineColor.orange);

        XAxisTextSequence xAxis = new XAxisTextSequence();

        // Each year adds one value to each of the five sequences and one label to the x axis, all
        // in list order, so position i in every sequence belongs to the same year. For example,
        // three years give each sequence three values and the axis three labels. A null Jahre
        // throws here.
        foreach (KapitalberechnungJahr entry in this.Jahre)
        {
          // Capital uses the year-end amount, while the other four bars use the year's Summe
          // fields.
          kapital.Add(entry.Kapital_Ende);
          zinsen.Add(entry.SummeZinsen);
          steuern.Add(entry.SummeSteuern);
          einzahlungen.Add(entry.SummeEinzahlung);
          kosten.Add(entry.SummeKosten);
          xAxis.Add(entry.Jahr.ToString());

        }

        // The sequences are added in a fixed order, and the axis labels come after them.
        ret.Add(kapital);
        ret.Add(zinsen);
        ret.Add(steuern);
        ret.Add(einzahlungen);
        ret.Add(kosten);

        ret.Add(xAxis);

        // Trimming runs before the vertical values are calculated, and both run only after every
        // sequence and the axis have been added.
        ret.RemoveEmptyStuff();
        ret.CalculateVerticalValuesList();

        return ret;
      }
    }

    /// <summary>
    /// This setter raises no notification, and the getter returns the live list that Diagramm and
    /// GetDataTable also read. Replacing the list or adding rows reaches bound views only when they
    /// read Jahre or Diagramm again.
    /// </summary>
    public List<KapitalberechnungJahr> Jahre
    {
      get { return this.m_jahre; }
      set { this.m_jahre = value; }
    }

    /// <summary>
    /// GetDataTable reads Kosten_auf_Einzahlung, Zinsen, Steuern and Kosten_auf_Kapital from this
    /// row for its total line, so setting it to null makes that call throw.
    /// </summary>
    public KapitalberechnungJahr SummeJahre
    {
      get { return this.m_summe; }
      set 
      { 
        if (value != this.m_summe)
        {
          this.m_summe = value;
          this.RaisePropertyChanged("SummeJahre");
        }
      }
    }

    public string HinweisText
    {
      get { return this.m_hinweisText; }
      set 
      {
        if (value != this.m_hinweisText)
        {
          this.m_hinweisText = value;
          this.RaisePropertyChanged("HinweisText");
        }
      }
    }

    public string HinweisTextSteuern
    {
      get { return this.m_hinweisSteuern; }
      set 
      {
        if (value != this.m_hinweisSteuern)
        {
          this.m_hinweisSteuern = value;
          this.RaisePropertyChanged("HinweisTextSteuern");
        }
      }
    }

    /// <summary>
    /// Creates a new HilfeSteuern on every read and returns its BasisZins text. HinweisFondsart
    /// below does the same for Fondsart.
    /// </summary>
    public string HinweisBasisZins
    {
      get
      {
        HilfeSteuern steuern = new HilfeSteuern();
        return steuern.BasisZins;
      }
    }

    public string HinweisFondsart
    {
      get
      {
        HilfeSteuern steuern = new HilfeSteuern();
        return steuern.Fondsart;
      }
    }

    /// <summary>
    /// The backing field starts as null, unlike most other string fields, which start as
    /// string.Empty.
    /// </summary>
    public string ErgebnisBeschriftung
    {
      get { return this.m_ergebnisBeschriftung; }
      set 
      {
        if (value != this.m_ergebnisBeschriftung)
        {
          this.m_ergebnisBeschriftung = value;
          this.RaisePropertyChanged("ErgebnisBeschriftung");
        }
      }
    }

    public string ErgebnisWert
    {
      get { return this.m_ergebnisWert; }
      set 
      { 
        if(value != this.m_ergebnisWert)
        {
          this.m_ergebnisWert = value;
          this.RaisePropertyChanged("ErgebnisWert");
        }
      }
    }

    public double Ergebnis
    {
      get { return this.m_ergebnis; }
      set 
      {
        if (value != this.m_ergebnis)
        {
          this.m_ergebnis = value;
          this.RaisePropertyChanged("Ergebnis");
        }
      }
    }

    public string BeschriftungKapital
    {
      get { return this.m_beschriftungKapital; }
      set 
      { 
        if (value != this.m_beschriftungKapital)
        {
          this.m_beschriftungKapital = value;
          this.RaisePropertyChanged("BeschriftungKapital");
        }
      }
    }

    public string BeschriftungSparrate
    {
      get { return this.m_beschriftungSparrate; }
      set 
      {
        if (value != this.m_beschriftungSparrate)
        {
          this.m_beschriftungSparrate = value;
          this.RaisePropertyChanged("BeschriftungSparrate");
        }
      }
    }

    public double SummeKosten
    {
      get { return this.m_summeKosten; }
      set 
      {
        if (value != this.m_summeKosten)
        {
          this.m_summeKosten = value;
          this.RaisePropertyChanged("SummeKosten");
        }
      }
    }

    /// <summary>
    /// GetDataTable writes this value, not the Einzahlung of SummeJahre, into the Einzahlung /
    /// Auszahlung column of the total row.
    /// </summary>
    public double SummeEinzahlung
    {
      get { return this.m_summeEinzahlung; }
      set 
      {
        if (value != this.m_summeEinzahlung)
        {
          this.m_summeEinzahlung = value;
          this.RaisePropertyChanged("SummeEinzahlung");
        }
      }
    }

    public double SummePosEinzahlung
    {
      get { return this.m_SummePosEinzahlung; }
      set 
      {
        if (value != this.m_SummePosEinzahlung)
        {
          this.m_SummePosEinzahlung = value;
          this.RaisePropertyChanged("SummePosEinzahlung");
        }
      }
    }

    public double Ertragsanteil
    {
      get { return this.m_ertragsanteil; }
      set 
      {
        if (value != this.m_ertragsanteil)
        {
          this.m_ertragsanteil = value;
          this.RaisePropertyChanged("Ertragsanteil");
        }
      }
    }

    /// <summary>
    /// Its backing field starts at -1 rather than the double default of 0.
    /// </summary>
    public double AnteilWertzuwachs
    {
      get { return this.m_anteilWertzuwachs; }
      set 
      {
        if (value != this.m_anteilWertzuwachs)
        {
          this.m_anteilWertzuwachs = value;
          this.RaisePropertyChanged("AnteilWertzuwachs");
        }
      }
    }

    /// <summary>
    /// Raises the notification with an empty property name. By INotifyPropertyChanged convention,
    /// that tells listeners any property on the object may have changed, so every binding re-reads.
    /// The backing field starts at 26.375.
    /// </summary>
    public double Abgeltungssteuersatz
    {
      get { return this.m_abgeltungssteuersatz; }
      set 
      {
        if (value != this.m_abgeltungssteuersatz)
        {
          this.m_abgeltungssteuersatz = value;
          this.RaisePropertyChanged("");
        }
      }
    }


    /// <summary>
    /// The Zeige properties hold visibility values for the view's sections. All of them start at
    /// the default value of eVisibility except ZeigeTTTInflationsRechner, which starts as
    /// Collapsed.
    /// </summary>
    public eVisibility ZeigeZahlweise
    {
      get { return this.m_zeigeZahlweise; }
      set 
      {
        if (value != this.m_zeigeZahlweise)
        {
          this.m_zeigeZahlweise = value;
          this.RaisePropertyChanged("ZeigeZahlweise");
        }
      }
    }

    public eVisibility ZeigeRenditeEingabe
    {
      get { return this.m_zeigeRenditeEingabe; }
      set 
      {
        if (value != this.m_zeigeRenditeEingabe)
        {
          this.m_zeigeRenditeEingabe = value;
          this.RaisePropertyChanged("ZeigeRenditeEingabe");
        }
      }
    }

    public eVisibility ZeigeEndkapitalEingabe
    {
      get { return this.m_zeigeEndkapitalEingabe; }
      set 
      {
        if (value != this.m_zeigeEndkapitalEingabe)
        {
          this.m_zeigeEndkapitalEingabe = value;
          this.RaisePropertyChanged("ZeigeEndkapitalEingabe");
        }
      }
    }

    public eVisibility ZeigeSparrateEingabe
    {
      get { return this.m_zeigeSparrateEingabe; }
      set 
      {
        if (value != this.m_zeigeSparrateEingabe)
        {
          this.m_zeigeSparrateEingabe = value;
          this.RaisePropertyChanged("ZeigeSparrateEingabe");
        }
      }
    }

    public eVisibility ZeigeAnfangskapitalEingabe
    {
      get { return this.m_zeigeAnfangskapitalEingabe; }
      set 
      {
        if (value != this.m_zeigeAnfangskapitalEingabe)
        {
          this.m_zeigeAnfangskapitalEingabe = value;
          this.RaisePropertyChanged("ZeigeAnfangskapitalEingabe");
        }
      }
    }

    public eVisibility ZeigeEinmalanlageKosten
    {
      get { return this.m_zeigeEinmalanlageKosten; }
      set 
      {
        if (value != this.m_zeigeEinmalanlageKosten)
        {
          this.m_zeigeEinmalanlageKosten = value;
          this.RaisePropertyChanged("ZeigeEinmalanlageKosten");
        }
      }
    }

    public eVisibility ZeigeSparrateEingaben
    {
      get { return this.m_zeigeSparrateEingaben; }
      set 
      {
        if (value != this.m_zeigeSparrateEingaben)
        {
          this.m_zeigeSparrateEingaben = value;
          this.RaisePropertyChanged("ZeigeSparrateEingaben");
        }
      }
    }

    public eVisibility ZeigeSparratenDynamikIntervall
    {
      get { return this.m_zeigeSparratenDynamikIntervall; }
      set 
      {
        if (value != this.m_zeigeSparratenDynamikIntervall)
        {
          this.m_zeigeSparratenDynamikIntervall = value;
          this.RaisePropertyChanged("ZeigeSparratenDynamikIntervall");
        }
      }
    }

    public eVisibility ZeigeSteuerParameter
    {
      get { return this.m_zeigeSteuerParameter; }
      set 
      { 
        if (value != this.m_zeigeSteuerParameter)
        {
          this.m_zeigeSteuerParameter = value;
          this.RaisePropertyChanged("ZeigeSteuerParameter");
        }
      }
    }

    public eVisibility ZeigeRestkapital
    {
      get { return this.m_zeigeRestkapital; }
      set 
      {
        if (value != this.m_zeigeRestkapital)
        {
          this.m_zeigeRestkapital = value;
          this.RaisePropertyChanged("ZeigeRestkapital");
        }
      }
    }

    public eVisibility ZeigeSummeEinzahlungen
    {
      get { return this.m_zeigeSummeEinzahlungen; }
      set 
      {
        if (value != this.m_zeigeSummeEinzahlungen)
        {
          this.m_zeigeSummeEinzahlungen = value;
          this.RaisePropertyChanged("ZeigeSummeEinzahlungen");
        }
      }
    }

    public eVisibility ZeigeKapitalbedarf
    {
      get
      {
        return this.m_zeigeKapitalbedarf;
      }
      set
      {
        if (value != this.m_zeigeKapitalbedarf)
        {
          this.m_zeigeKapitalbedarf = value;
          this.RaisePropertyChanged("ZeigeKapitalbedarf");
        }
      }
    }

    public eVisibility ZeigeBerechnungsdauer
    {
      get { return this.m_zeigeBerechnungsdauer; }
      set 
      {
        if (value != this.m_zeigeBerechnungsdauer)
        {
          this.m_zeigeBerechnungsdauer = value;
          this.RaisePropertyChanged("ZeigeBerechnungsdauer");
        }
      }
    }

    public eVisibility ZeigeEinzahlungsundBerechnungsdauer
    {
      get { return this.m_zeigeEinzahlungsundBerechnungsdauer; }
      set 
      {
        if (value != this.m_zeigeEinzahlungsundBerechnungsdauer)
        {
          this.m_zeigeEinzahlungsundBerechnungsdauer = value;
          this.RaisePropertyChanged("ZeigeEinzahlungsundBerechnungsdauer");
        }
      }
    }

    public eVisibility ZeigeEinzahlungsdauer
    {
      get { return this.m_zeigeEinzahlungsdauer; }
      set 
      {
        if (value != this.m_zeigeEinzahlungsdauer)
        {
          this.m_zeigeEinzahlungsdauer = value;
          this.RaisePropertyChanged("ZeigeEinzahlungsdauer");
        }
      }
    }

		public eVisibility ZeigeInflationsEingaben
		{
			get { return this.m_zeigeInflationsEingaben; }
			set
			{
				if (value != this.m_zeigeInflationsEingaben)
				{
					this.m_zeigeInflationsEingaben = value;
					this.RaisePropertyChanged("ZeigeInflationsEingaben");
				}
			}
		}

		public eVisibility ZeigeNormaleBerechnung
    {
      get { return this.m_zeigeNormaleBerechnung; }
      set 
      {
        if (value != this.m_zeigeNormaleBerechnung)
        {
          this.m_zeigeNormaleBerechnung = value;
          this.RaisePropertyChanged("ZeigeNormaleBerechnung");
        }
      }
    }

    public eVisibility ZeigeSummeEinzahlung
    {
      get { return this.m_zeigeSummeEinzahlung; }
      set
      {
        if (value != this.m_zeigeSummeEinzahlung)
        {
          this.m_zeigeSummeEinzahlung = value;
          this.RaisePropertyChanged("ZeigeSummeEinzahlung");
        }
      }
    }


    public eVisibility ZeigeTTTInflationsRechner
    {
      get { return this.m_zeigeTTTInflationsRechner; }
      set
      {
        if (value != this.m_zeigeTTTInflationsRechner)
        {
          this.m_zeigeTTTInflationsRechner = value;
          this.RaisePropertyChanged("ZeigeTTTInflationsRechner");
        }
      }
    }

		#endregion
		#region Public - Methods

		/// <summary>
		/// Builds a nine-column text table from the backing year list and totals. The argument
		/// becomes TableName as given.
		/// </summary>
		public FipoDataTable GetDataTable(string _name)
    {
      FipoDataTable table = new FipoDataTable() { TableName = _name };
      table.Columns.Add("Jahr");
      table.Columns.Add("Rate");
      table.Columns.Add("Einzahlung / Auszahlung");
      table.Columns.Add("Kosten (alpha-/ beta-Kosten), Verwaltungskosten");
      table.Columns.Add("Kapital am Jahresanfang");
      table.Columns.Add("Zinsen");
      table.Columns.Add("Steuern");
      table.Columns.Add("Kosten (gamma-/ K-Kosten), TER, Sonstige Kosten");
      table.Columns.Add("Kapital am Jahresende");

      // The first data row repeats the column names, so that text appears as an ordinary row in
      // the table, above the year rows.
      table.Rows.Add("Jahr", "Rate", "Einzahlung / Auszahlung", "Kosten (alpha-/ beta-Kosten), Verwaltungskosten", "Kapital am Jahresanfang", "Zinsen", "Steuern", "Kosten (gamma-/ K-Kosten), TER, Sonstige Kosten", "Kapital am Jahresende");

      // Each year becomes one row in the column order above. The year is plain text, and every
      // amount is formatted with toEuroString. A null list throws here.
      foreach (KapitalberechnungJahr j in this.m_jahre)
      {
        table.Rows.Add(j.Jahr.ToString(), j.Rate.toEuroString(), j.Einzahlung.toEuroString(), j.Kosten_auf_Einzahlung.toEuroString(), j.Kapital_Anfang.toEuroString(), j.Zinsen.toEuroString(),
          j.Steuern.toEuroString(), j.Kosten_auf_Kapital.toEuroString(), j.Kapital_Ende.toEuroString());
      }

      // The total row leaves Rate and both capital columns empty. For example, two years produce
      // four rows: the names, the two years, and this total.
      table.Rows.Add("Summe", "", this.m_summeEinzahlung.toEuroString(), this.m_summe.Kosten_auf_Einzahlung.toEuroString(), "", this.m_summe.Zinsen.toEuroString(), this.m_summe.Steuern.toEuroString(), this.m_summe.Kosten_auf_Kapital.toEuroString(), "");

      return table;
    }

    #endregion

    #region Private - Fields

    private List<string> m_steuerListe;
    private string m_steuerText = string.Empty;
    private double m_teilfreistellung;
    private List<KapitalberechnungJahr> m_jahre;
    private KapitalberechnungJahr m_summe;
    private string m_hinweisText = string.Empty;
    private string m_ergebnisBeschriftung;
    private double m_ergebnis;
    private string m_beschriftungKapital = string.Empty;
    private string m_beschriftungSparrate = string.Empty;
    private string m_ergebnisWert = string.Empty;
    private double m_summeKosten;
    private double m_summeEinzahlung;
    private string m_hinweisSteuern = string.Empty;
    private double m_SummePosEinzahlung;
    private double m_ertragsanteil;
    private double m_anteilWertzuwachs = -1;
    private double m_abgeltungssteuersatz = 26.375;
    private eVisibility m_zeigeZahlweise;
    private eVisibility m_zeigeRenditeEingabe;
    private eVisibility m_zeigeEndkapitalEingabe;
    private eVisibility m_zeigeSparrateEingabe;
    private eVisibility m_zeigeAnfangskapitalEingabe;
    private eVisibility m_zeigeEinmalanlageKosten;
    private eVisibility m_zeigeSparrateEingaben;
    private eVisibility m_zeigeSparratenDynamikIntervall;
    private eVisibility m_zeigeSteuerParameter;
    private eVisibility m_zeigeRestkapital;
    private eVisibility m_zeigeSummeEinzahlungen;
    private eVisibility m_zeigeKapitalbedarf;
    private eVisibility m_zeigeBerechnungsdauer;
    private eVisibility m_zeigeEinzahlungsundBerechnungsdauer;
    private eVisibility m_zeigeEinzahlungsdauer;
    private eVisibility m_zeigeInflationsEingaben;
    private eVisibility m_zeigeNormaleBerechnung;
    private eVisibility m_zeigeSummeEinzahlung;
    private eVisibility m_zeigeTTTInflationsRechner = eVisibility.Collapsed;

		#endregion
	}
}
