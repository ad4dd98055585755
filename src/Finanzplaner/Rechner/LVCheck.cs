/*
 * Runs the insurance check for one case (Fall). It can load a sample contract, recalculate the
 * insurance contracts, build two asset distribution pie charts, collect input warnings and export
 * result tables. Eingaben and Ergebnisse are created in the constructor and shared by every
 * method. Berechnen writes display flags, both pie models and the error list into Ergebnisse. The
 * case is held from construction and is read and changed in place. Charts and warnings change only
 * when Berechnen runs again.
 */
#region

using Finanzplaner.Allgemein;
using Finanzplaner.Charts;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.FehlerHelper;
using Finanzplaner.Rechner.Sidebar;
using FinanzplanerWPF.Common.Hilfsklassen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

#endregion

namespace Finanzplaner.Rechner
{
  /// <summary>
  ///   LVCheck
  /// </summary>
  public sealed class LVCheck
  {
    #region Member

    /// <summary>
    /// The case whose customer, partner and contracts every method reads, and which SetzeBeispiel
    /// changes.
    /// </summary>
    private Fall m_fall;
    private LVCheckEingaben m_eingaben;
    private LVCheckErgebnisse m_ergebnisse;

    #endregion

    public LVCheck(Fall fall)
    {
      Eingaben = new LVCheckEingaben();
      Ergebnisse = new LVCheckErgebnisse();
      m_fall = fall;
    }

    public LVCheckEingaben Eingaben
    {
      get { return m_eingaben; }
      set { m_eingaben = value; }
    }

    public LVCheckErgebnisse Ergebnisse
    {
      get { return m_ergebnisse; }
      set { m_ergebnisse = value; }
    }

    /// <summary>
    /// Loads sample data: it resets the inputs, fills in a birth date if one is missing and adds
    /// the sample contract. A birth year of 100 or less counts as missing; this includes year 1 of
    /// an unset DateTime.
    /// </summary>
    public void SetzeBeispiel()
    {
      Clear();
      if (m_fall.Kunde.Geburtsdatum.Year <= 100)
      {
        m_fall.Kunde.Geburtsdatum = new DateTime(1981, 1, 1);
      }
      // The sample contract is added only when the case has no active fund-linked customer
      // contract with the sample contract number, so repeated calls do not add duplicates.
      if (m_fall.Vorsorgen.Liste.FirstOrDefault(
            a => a.Vertragsnummer == "0123456789" && a.Aktiv &&
                 a.Vorsorgeart == eVorsorgeart.LebensversicherungFondsgebunden &&
                 a.Zuordnung == eZuordnung.Kunde) == null)
      {
        m_fall.Vorsorgen.AddItem(GetLVCheckVertrag());
      }
      else
      {
        GetLVCheckVertrag();
      }
    }

    /// <summary>
    /// Builds the sample fund-linked customer contract. It has two filled variants, a half-yearly
    /// premium, a surrender value and two extra payments.
    /// </summary>
    private Vorsorge GetLVCheckVertrag()
    {
      var vertrag = new Vorsorge(m_fall, true)
      {
        Zuordnung = eZuordnung.Kunde,
        Vorsorgeart = eVorsorgeart.LebensversicherungFondsgebunden,
        Gesellschaft = "Pfefferminzia",
        Vertragsnummer = "0123456789"
      };
      vertrag.LVRVAnalyseVorgaben.ZeigeBerechnungPerHeute = true;
      vertrag.LVRVAnalyseVorgaben.AnzahlEingaben = eAnzahl.Anzahl2;
      vertrag.LVRVAnalyseVorgaben.Variante1.Beschreibung = "garantierte Ablaufleistung";
      vertrag.LVRVAnalyseVorgaben.Variante1.AblaufleistungBeitragsfreistellung = 41800;
      vertrag.LVRVAnalyseVorgaben.Variante1.Ablaufleistung = 72300;
      vertrag.Rueckkaufswert = 24120.0;
      vertrag.RueckkaufswertDatum = new DateTime(2014, 4, 1);
      vertrag.LVRVAnalyseVorgaben.RueckkaufswertNachSteuern = 22000;
      vertrag.LVRVAnalyseVorgaben.Variante2.Beschreibung = "mit Überschüssen";
      vertrag.LVRVAnalyseVorgaben.Variante2.Ablaufleistung = 75600;
      vertrag.LVRVAnalyseVorgaben.Variante2.AblaufleistungBeitragsfreistellung = 45200;
      vertrag.ZahlungsstromEinzahlungsphase.Betrag = 790.52;
      vertrag.ZahlungsstromEinzahlungsphase.Zahlungsweise = eZahlungsweise.Halbjahr;
      vertrag.ZahlungsstromEinzahlungsphase.BeginnZeitpunkt = new DateTime(1995, 4, 1);
      vertrag.ZahlungsstromEinzahlungsphase.EndZeitpunkt = new DateTime(2030, 4, 1);
      // The payout phase starts one month after the premium phase ends.
      vertrag.ZahlungsstromAuszahlungsphase.BeginnZeitpunkt =
        vertrag.ZahlungsstromEinzahlungsphase.EndZeitpunkt.AddMonths(1);
      // A one-off extra payment at the start of the premium phase; the next one is quarterly and
      // runs for a limited span.
      var weitereZahlung = new ZahlungsstromDetail
      {
        Zahlungsweise = eZahlungsweise.Einmal,
        Betrag = 1000.00,
        BeginnZeitpunkt = new DateTime(1995, 4, 1)
      };
      vertrag.ZahlungsstromEinzahlungsphase.WeitereZahlungen.Add(weitereZahlung);
      weitereZahlung = new ZahlungsstromDetail
      {
        Zahlungsweise = eZahlungsweise.Quartal,
        Betrag = 500.00,
        BeginnZeitpunkt = new DateTime(2000, 1, 1),
        EndZeitpunkt = new DateTime(2007, 1, 1)
      };
      vertrag.ZahlungsstromEinzahlungsphase.WeitereZahlungen.Add(weitereZahlung);
      // Called last, once every input above is in place.
      vertrag.Update();
      return vertrag;
    }

    /// <summary>
    /// Exports twelve tables, three per variant (Vertrag, Fortfuehrung, Beitragsfreistellung) for
    /// Variante1 to Variante4. Each table is titled with that variant's Beschreibung plus a suffix,
    /// and all four result variants of lvchvertrag are read.
    /// </summary>
    public void ExportToExcel(string filename, Vorsorge lvchvertrag)
    {
      ExcelHelper.ExportDataTableToWorksheet(new List<FipoDataTable>
      {
        lvchvertrag.LVCheckErgebnisse.Variante1.Vertrag.ExportTable(lvchvertrag.LVRVAnalyseVorgaben.Variante1.Beschreibung + " Vertrag"),
        lvchvertrag.LVCheckErgebnisse.Variante1.Fortfuehrung.ExportTable(lvchvertrag.LVRVAnalyseVorgaben.Variante1.Beschreibung + " Fortführung"),
        lvchvertrag.LVCheckErgebnisse.Variante1.Beitragsfreistellung.ExportTable(lvchvertrag.LVRVAnalyseVorgaben.Variante1.Beschreibung + " Beitragsstellung"),
        lvchvertrag.LVCheckErgebnisse.Variante2.Vertrag.ExportTable(lvchvertrag.LVRVAnalyseVorgaben.Variante2.Beschreibung + " Vertrag"),
        lvchvertrag.LVCheckErgebnisse.Variante2.Fortfuehrung.ExportTable(lvchvertrag.LVRVAnalyseVorgaben.Variante2.Beschreibung + " Fortführung"),
        lvchvertrag.LVCheckErgebnisse.Variante2.Beitragsfreistellung.ExportTable(lvchvertrag.LVRVAnalyseVorgaben.Variante2.Beschreibung + " Beitragsstellung"),
        lvchvertrag.LVCheckErgebnisse.Variante3.Vertrag.ExportTable(lvchvertrag.LVRVAnalyseVorgaben.Variante3.Beschreibung + " Vertrag"),
        lvchvertrag.LVCheckErgebnisse.Variante3.Fortfuehrung.ExportTable(lvchvertrag.LVRVAnalyseVorgaben.Variante3.Beschreibung + " Fortführung"),
        lvchvertrag.LVCheckErgebnisse.Variante3.Beitragsfreistellung.ExportTable(lvchvertrag.LVRVAnalyseVorgaben.Variante3.Beschreibung + " Beitragsstellung"),
        lvchvertrag.LVCheckErgebnisse.Variante4.Vertrag.ExportTable(lvchvertrag.LVRVAnalyseVorgaben.Variante4.Beschreibung + " Vertrag"),
        lvchvertrag.LVCheckErgebnisse.Variante4.Fortfuehrung.ExportTable(lvchvertrag.LVRVAnalyseVorgaben.Variante4.Beschreibung + " Fortführung"),
        lvchvertrag.LVCheckErgebnisse.Variante4.Beitragsfreistellung.ExportTable(lvchvertrag.LVRVAnalyseVorgaben.Variante4.Beschreibung + " Beitragsstellung")
      }, filename);
    }

    /// <summary>
    /// Refreshes the check. ZeigeErgebnisse is Visible when the case holds any contract of the
    /// seven listed kinds, active or not. With berechneVertraege, every LVRV contract is
    /// recalculated first. The pie models and the error list are then rebuilt from the current
    /// inputs.
    /// </summary>
    public void Berechnen(bool berechneVertraege)
    {
      var lvvertraege =
        new List<Vorsorge>(m_fall.Vorsorgen.Liste.Where(
          a =>
            a.Vorsorgeart == eVorsorgeart.VermoegenswirksameLeistungen ||
            a.Vorsorgeart == eVorsorgeart.LebensversicherungFondsgebunden ||
            a.Vorsorgeart == eVorsorgeart.LebensversicherungKapitalgebunden ||
            a.Vorsorgeart == eVorsorgeart.PrivateRentenversicherung ||
            a.Vorsorgeart == eVorsorgeart.PrivateRentenversicherungFondsgebunden ||
            a.Vorsorgeart == eVorsorgeart.PrivateRentenversicherungFondsgebundenKW ||
            a.Vorsorgeart == eVorsorgeart.PrivateRentenversicherungKW).ToList());
      var zuordnungsliste = new List<string>();
      // Kunde is always offered; Partner is added only when AnzahlPersonen is exactly 2.
      zuordnungsliste.Add("Kunde");
      if (m_fall.AnzahlPersonen == 2)
      {
        zuordnungsliste.Add("Partner");
      }
      Ergebnisse.Zuordnungen = zuordnungsliste;
      Ergebnisse.ZeigeErgebnisse = (lvvertraege.Count > 0 ? eVisibility.Visible : eVisibility.Collapsed);
      if (berechneVertraege)
      {
        foreach (Vorsorge v in m_fall.Vorsorgen.Liste)
        {
          if (VorsorgeartConverter.isLVRV(v.Vorsorgeart))
          {
            LVCheckVertrag.Berechnen(v);
          }
        }
      }
      Ergebnisse.ZeigeEigeneAnlageverteilung = (Eingaben.ZeigeEigeneAnlageverteilung ? eVisibility.Visible : eVisibility.Collapsed);
      // Must run before GetPie, which reads the shares this sets for the chosen year (none chosen: today's).
      Eingaben.Anlageverteilung.SetzeAnlageVerteilung(Eingaben.Anlageverteilung.Jahr.toInt(DateTime.Today.Year));
      Ergebnisse.PieModelPortfolio = GetPie();
      Ergebnisse.PieModelPortfolio2 = Get2Pie();
      DoAusgabeFehler();
    }

    /// <summary>
    /// Rebuilds Ergebnisse.FehlerListe from scratch. It adds person, income and health insurance
    /// checks for the customer, and for the partner when Familienstand counts two persons. It then
    /// adds the warnings of each active LVRV contract. The partner test here reads Familienstand,
    /// while Berechnen reads AnzahlPersonen for Zuordnungen.
    /// </summary>
    private void DoAusgabeFehler()
    {
      Ergebnisse.FehlerListe.Clear();
      var fehlerhelper = new FehlerHelper.FehlerHelper(m_fall);
      fehlerhelper.CheckFehlerPerson(eZuordnung.Kunde, Ergebnisse.FehlerListe, "Analyse", "Persönliche Daten");
      if (m_fall.Familienstand.is2Personen())
      {
        fehlerhelper.CheckFehlerPerson(eZuordnung.Partner, Ergebnisse.FehlerListe, "Analyse", "Persönliche Daten");
      }
      fehlerhelper.CheckFehlerEinkommen(eZuordnung.Kunde, Ergebnisse.FehlerListe, "Analyse", "Einkommensdaten", true);
      if (m_fall.Familienstand.is2Personen())
      {
        fehlerhelper.CheckFehlerEinkommen(eZuordnung.Partner, Ergebnisse.FehlerListe, "Analyse", "Einkommensdaten", true);
      }
      fehlerhelper.CheckFehlerKV(eZuordnung.Kunde, Ergebnisse.FehlerListe, "Analyse", "Krankenversicherung", 1, 1, true);
      if (m_fall.Familienstand.is2Personen())
      {
        fehlerhelper.CheckFehlerKV(eZuordnung.Partner, Ergebnisse.FehlerListe, "Analyse", "Krankenversicherung", 1, 1, true);
      }
      foreach (Vorsorge vorsorge in m_fall.Vorsorgen.Liste)
      {
        if (vorsorge.Aktiv)
        {
          if (VorsorgeartConverter.isLVRV(vorsorge.Vorsorgeart))
          {
            List<SidebarItemFehler> vorsorgeFehler = vorsorge.CheckVorsorgeFehler(false);
            for (int i = 0; i < vorsorgeFehler.Count; i++)
            {
              // The object returned by DeepCopy gets the new Tab, SubTab and Rahmen, so this list
              // points the user at the Vorsorgen view. The item returned by CheckVorsorgeFehler is
              // not changed here.
              SidebarItemFehler fehler = vorsorgeFehler[i].DeepCopy();
              fehler.Tab = 1;
              fehler.SubTab = 2;
              fehler.Rahmen = "Vorsorgen";
              Ergebnisse.FehlerListe.Add(fehler);
            }
            // Exact comparison: only a value of zero counts as not entered. The warning leads to
            // the contract's Berechnungsvorgaben view through its FP24ID.
            if (vorsorge.LVRVAnalyseVorgaben.RueckkaufswertNachSteuern == 0.00)
            {
              var f =
                new SidebarItemFehler
                {
                  Typ = eSidebarEintrag.Warnung,
                  Tab = 3,
                  SubTab = 2,
                  Text = "Sie haben noch keinen Rückkaufwert (nach Steuern) erfasst.",
                  View = "Berechnungsvorgaben",
                  ObjectFP24ID = vorsorge.FP24ID,
                  Rahmen = "Vertragsdaten"
                };
              Ergebnisse.FehlerListe.Add(f);
            }
          }
        }
      }
    }

    /// <summary>
    /// Builds a five-slice pie from one distribution: Renten, Aktien, Beteiligungen, Immobilien and
    /// Sonstige. Labels are wrapped at width 30 and each slice has a fixed colour.
    /// </summary>
    private PieChartDaten GetPieOld(LVCheckEingabenAnlageverteilung a)
    {
      var p = new PieChartDaten();
      p.AddElement(StringHelper.FormatTextBreite(a.Renten.Beschreibung, 30), a.Renten.Anlageverteilung,
        new fpColor(255, 0, 0));
      p.AddElement(StringHelper.FormatTextBreite(a.Aktien.Beschreibung, 30), a.Aktien.Anlageverteilung,
        new fpColor(5, 108, 5));
      p.AddElement(StringHelper.FormatTextBreite(a.Beteiligungen.Beschreibung, 30), a.Beteiligungen.Anlageverteilung,
        new fpColor(5, 78, 5));
      p.AddElement(StringHelper.FormatTextBreite(a.Immobilien.Beschreibung, 30), a.Immobilien.Anlageverteilung,
        new fpColor(5, 58, 5));
      p.AddElement(StringHelper.FormatTextBreite(a.Sonstige.Beschreibung, 30), a.Sonstige.Anlageverteilung,
        new fpColor(5, 42, 5));
      return p;
    }

    /// <summary>
    /// Chart of the distribution whose shares Berechnen set for the chosen year just before.
    /// </summary>
    private PieChartDaten GetPie()
    {
      return GetPieOld(Eingaben.Anlageverteilung);
    }

    /// <summary>
    /// The same chart for the user's own distribution. It is built even when
    /// ZeigeEigeneAnlageverteilung is off; only its visibility flag differs.
    /// </summary>
    private PieChartDaten Get2Pie()
    {
      return GetPieOld(Eingaben.EigeneAnlageverteilung);
    }

    #region Clear

    /// <summary>
    /// Resets only the inputs; Ergebnisse keeps its values until the next Berechnen.
    /// </summary>
    public void Clear()
    {
      Eingaben.Reset();
    }

    #endregion
  }
}
