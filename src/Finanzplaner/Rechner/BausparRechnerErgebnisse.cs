/*
 * Holds the outcome of a Bauspar calculation. It keeps lists of saving years and repayment years,
 * one summary row for each, and the loan payment years. It also carries single figures and display
 * texts. The two row classes supply Clear and Add, so a summary row can be reset and then fed each
 * year row in turn to build column totals.
 */
#region

using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;

#endregion

namespace Finanzplaner.Rechner
{
  public sealed class BausparRechnerErgebnisse
  {
    /// <summary>
    /// Creates every list and both summary rows at the start, so a fresh result can be filled or
    /// bound at once without null checks.
    /// </summary>
    public BausparRechnerErgebnisse()
    {
      AnsparJahre = new FpList<BausparRechnerAnsparJahr>();
      AnsparJahreSumme = new BausparRechnerAnsparJahr();
      TilgungsJahre = new FpList<BausparRechnerTilgungsJahr>();
      DarlehnsZahlungen = new List<FinanzierungsRechnerBerechnungJahr>();
      TilgungsJahreSumme = new BausparRechnerTilgungsJahr();
    }

    /// <summary>
    ///   Zugeteiltes Guthaben
    /// </summary>
    public double GuthabenZuteilung { get; set; }

    /// <summary>
    ///   Darlehensanteil
    /// </summary>
    public double Darlehensanteil { get; set; }

    public DateTime DatumDerZuteilung { get; set; }

    public int AnzahlSparraten { get; set; }

    public int AnzahlDarlehensRaten { get; set; }

    public FpList<BausparRechnerAnsparJahr> AnsparJahre { get; set; }

    public BausparRechnerAnsparJahr AnsparJahreSumme { get; set; }

    public double GesamtAuszahlungDarlehen { get; set; }

    public List<FinanzierungsRechnerBerechnungJahr> DarlehnsZahlungen { get; set; }

    public FpList<BausparRechnerTilgungsJahr> TilgungsJahre { get; set; }

    public BausparRechnerTilgungsJahr TilgungsJahreSumme { get; set; }

    public double BreakEvenZins { get; set; }

    /// <summary>
    /// Built on each read from DatumDerZuteilung in the current culture's short date format; an
    /// unset date formats as DateTime.MinValue.
    /// </summary>
    public string GuthabenText
    {
      get { return "Guthaben am " + DatumDerZuteilung.ToShortDateString(); }
    }

    public string HinweisMindestsparguthaben
    {
      get
      {
        // The embedded \r\n splits this fixed hint onto two lines.
        return "Tragen Sie hier das Mindestsparguthaben ein, das erforderlich ist,\r\ndamit der Vertrag zuteilungsreif wird.";
      }
    }

    public string HinweisBausparsumme
    {
      get { return "Erfassen Sie hier die Bausparsumme, die bei Zuteilung Ihren Finanzierungsbedarf abdecken soll."; }
    }

    public string FehlerTextMindestGuthaben { get; set; }

    public string FehlerTextDarlehenRate { get; set; }
  }

  public sealed class BausparRechnerTilgungsJahr
  {
    public BausparRechnerTilgungsJahr()
    {
    }

    /// <summary>
    ///   Jahr Nummer.
    /// </summary>
    public int Nummer { get; set; }

    public DateTime Datum { get; set; }

    public double Rate { get; set; }

    public double Zinsen { get; set; }
    public double Tilgung { get; set; }
    public double Saldo { get; set; }

    /// <summary>
    /// Resets only the money columns; Nummer and Datum keep their values, so one summary row can be
    /// reused for a new total.
    /// </summary>
    public void Clear()
    {
      Rate = 0;
      Zinsen = 0;
      Tilgung = 0;
      Saldo = 0;
    }

    /// <summary>
    /// Adds this year's Rate, Tilgung and Zinsen; Saldo is not summed, so a total row keeps
    /// whatever Saldo was last set on it.
    /// </summary>
    public void Add(BausparRechnerTilgungsJahr value)
    {
      Rate += value.Rate;
      Tilgung += value.Tilgung;
      Zinsen += value.Zinsen;
    }
  }

  public sealed class BausparRechnerAnsparJahr
  {
    public BausparRechnerAnsparJahr()
    {
    }

    public int Nummer { get; set; }

    public DateTime Datum { get; set; }

    public double Sparbeitrag { get; set; }
    public double Gebuehr { get; set; }
    public double Kontogebuehr { get; set; }
    public double Zinsen { get; set; }
    public double Praemie { get; set; }
    public double Sonderzahlung { get; set; }
    public double Kontostand { get; set; }
    public double Steuern { get; set; }

    /// <summary>
    /// Example: Gebuehr 12.00 and Kontogebuehr 6.00 give Kosten 18.00.
    /// </summary>
    public double Kosten
    {
      get { return Gebuehr + Kontogebuehr; }
    }

    public double Einzahlung
    {
      get { return Sparbeitrag + Sonderzahlung; }
    }

    /// <summary>
    /// Zeroes every flow column but leaves Kontostand, Nummer and Datum as they are.
    /// </summary>
    public void Clear()
    {
      Sparbeitrag = 0;
      Gebuehr = 0;
      Kontogebuehr = 0;
      Zinsen = 0;
      Sonderzahlung = 0;
      Steuern = 0;
      Praemie = 0;
    }

    /// <summary>
    /// Accumulates the same seven columns that Clear zeroes, and Kontostand is not added. Clear
    /// followed by Add over all years therefore gives flow totals only. Example: two years with
    /// Sparbeitrag 1200 each give 2400.
    /// </summary>
    public void Add(BausparRechnerAnsparJahr value)
    {
      Sparbeitrag += value.Sparbeitrag;
      Gebuehr += value.Gebuehr;
      Kontogebuehr += value.Kontogebuehr;
      Zinsen += value.Zinsen;
      Sonderzahlung += value.Sonderzahlung;
      Steuern += value.Steuern;
      Praemie += value.Praemie;
    }
  }
}
