/*
 * Projects private health insurance (PKV) contributions for a person and the children assigned to
 * them, year by year, from January of the forecast year until the end of the calculation period.
 * SetzePKVBeitraege drives everything: for each year it calls GetPKVBeitrag and
 * GetPKVBeitragFuerKinder, which each simulate from the forecast year forward with yearly January
 * increases. It then calls PKVBeitragHochrechnen to record the values at age 60 and just before
 * retirement. Finally it colours the rows, sums them, builds the explanatory text with a present
 * value, and fills the per-year GKV Zusatzbeitrag list.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Kundenverwaltung
{
  public static class PKVBeitragsHelper
  {
    /// <summary>
    /// Splits a total monthly contribution into three parts: the age-dependent Pflege part, then 79
    /// % of the remainder as Basis and 21 % as Komfort, each rounded to cents. Example: 500 with
    /// Pflege 50 leaves 450, giving 355.50 Basis and 94.50 Komfort.
    /// </summary>
    public static PKVBeitragAufteilung GetPKVAufteilung(double beitrag, int alter)
    {
      // A negative total yields an object whose three parts keep their default of 0.
      if (beitrag < 0)
      {
        return new PKVBeitragAufteilung();
      }

      // Pflege is taken off first, so if it exceeds the total the remainder is negative and the
      // other two parts are clamped to 0 below.
      double beitragPflege = Rechengroessen.PKVPflegfeBeitragFromAlter(alter);
      double beitragBasis = System.Math.Round((beitrag - beitragPflege) * 0.79, 2);
      double beitragKomfort = System.Math.Round((beitrag - beitragPflege) * 0.21, 2);
      
      return new PKVBeitragAufteilung()
      {
        BeitragPflege = System.Math.Max(beitragPflege, 0),
        BeitragBasisleistungen = System.Math.Max(beitragBasis, 0),
        BeitragKomfortleistungen = System.Math.Max(beitragKomfort, 0),
      };
    }

    /// <summary>
    /// Walks from January of the forecast year to the retirement start and writes milestone
    /// contributions into KrankenversicherungImRuhestand.Ergebnisse. It writes the values at the
    /// age-60 month and at the retirement month, and only for milestones the walk actually reaches.
    /// Nothing is accumulated here.
    /// </summary>
    public static void PKVBeitragHochrechnen(Fall fall, eZuordnung zuordnung)
    {
      var pers = fall.GetPersonFromZuordnung(zuordnung);
      // The yearly increase is given in percent, so 3 becomes a factor of 1.03.
      double steigerung = 1 + fall.PKV_Steigerung * 0.01;
      Date zeitpunkt = new Date(fall.Prognosedatum.Year, 1, 1);
      Date alter60Zeitpunkt = new Date(pers.Geburtsdatum.Year + 60, pers.Geburtsdatum.Month, 1);
      Date gewuenschterRentenbeginnZeitpunkt;
      bool zeigeZuschlag = true;
      // The 10 % surcharge is only removed at 60 if the person turns 60 after the forecast date;
      // otherwise the entered contribution is assumed to be already without it.
      if (pers.Geburtsdatum.AddYears(60) < fall.Prognosedatum)
      {
        zeigeZuschlag = false;
      }

      pers.KrankenversicherungImRuhestand.Ergebnisse.ZeigeBeitragAlter60 = zeigeZuschlag ? eVisibility.Visible : eVisibility.Hidden;

      double pkv_vorRuhestand_bas = 0;
      double pkv_vorRuhestand_komf = 0;
      double pkv_vorRuhestand_pflege = 0;

      // A desired retirement start of 0 months total means the regular retirement date is used.
      // Both dates are moved to the 1st of the month so the equality checks in the loop can match.
      if (pers.Rentenangaben.GewuenschterRentenbeginn.MonateGesamt == 0)
      {
        gewuenschterRentenbeginnZeitpunkt = new Date(pers.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt.Year, pers.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt.Month, 1);
      }
      else
      {
        gewuenschterRentenbeginnZeitpunkt = new Date(pers.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year, pers.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Month, 1);
      }

      // If the person is not privately insured now, the walk runs with zeros and the milestones
      // record 0.
      if (KrankenversicherungConverter.ISPKVOrBeihilfe(pers.Krankenversicherung.Versicherungstyp))
      {
        pkv_vorRuhestand_bas = pers.Krankenversicherung.PKV_BeitragBasisleistungen;
        pkv_vorRuhestand_komf = pers.Krankenversicherung.PKV_BeitragKomfortleistungen;
        pkv_vorRuhestand_pflege = pers.Krankenversicherung.PKV_BeitragPflege;
      }

      int monate = 1;
      while (zeitpunkt <= gewuenschterRentenbeginnZeitpunkt)
      {
        // Ordinary years are skipped in one 12-month step from January 1st to January 1st. In the
        // retirement year and in the age-60 year the walk goes month by month, so that it lands
        // exactly on those months.
        if (zeitpunkt.Year == gewuenschterRentenbeginnZeitpunkt.Year || 
            zeitpunkt.Year == alter60Zeitpunkt.Year)
        {
          monate = 1;
        }
        else
        {
          monate = 12;
        }
        zeitpunkt = zeitpunkt.AddMonths(monate);

        // Dividing by 1.1 removes the 10 % surcharge from Basis and Komfort only, not from Pflege.
        // For example, 330 becomes 300.
        if (zeitpunkt == alter60Zeitpunkt)
        {
          if (zeigeZuschlag)
          {
            pkv_vorRuhestand_bas = System.Math.Round(pkv_vorRuhestand_bas / 1.100, 2);
            pkv_vorRuhestand_komf = System.Math.Round(pkv_vorRuhestand_komf / 1.100, 2);
          }

          pers.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragBasisleistungen_Alter_60 = pkv_vorRuhestand_bas;
          pers.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragKomfortleistungen_Alter_60 = pkv_vorRuhestand_komf;
          pers.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragKVGesamt_Alter_60 = pkv_vorRuhestand_bas + pkv_vorRuhestand_komf;
          pers.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragPflege_Alter_60 = pkv_vorRuhestand_pflege;
        }
        if (zeitpunkt == gewuenschterRentenbeginnZeitpunkt)
        {
          pers.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragBasisleistungen_vor_Ruhestand = pkv_vorRuhestand_bas;
          pers.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragKomfortleistungen_vor_Ruhestand = pkv_vorRuhestand_komf;
          pers.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragKVGesamt_vor_Ruhestand = pkv_vorRuhestand_bas + pkv_vorRuhestand_komf;
          pers.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragPflege_vor_Ruhestand = pkv_vorRuhestand_pflege;
        }

        // The increase is applied after stepping into a new January. This leaves the forecast year
        // at the entered amounts. In a month that is both a milestone and January, the milestone
        // is recorded before the increase.
        if (steigerung != 1 && zeitpunkt.Month == 1)
        {
          pkv_vorRuhestand_bas = System.Math.Round(pkv_vorRuhestand_bas * steigerung, 2);
          pkv_vorRuhestand_komf = System.Math.Round(pkv_vorRuhestand_komf * steigerung, 2);
          pkv_vorRuhestand_pflege = System.Math.Round(pkv_vorRuhestand_pflege * steigerung, 2);
        }
      }
    }

    /// <summary>
    /// Sums the contributions paid in year jahr for every active, privately insured child whose
    /// insurer assignment equals zuordnung. Each child is simulated from January of the forecast
    /// year with the same January increases used for the person.
    /// </summary>
    public static PKVBeitragJahr GetPKVBeitragFuerKinder(Fall f, eZuordnung zuordnung, int jahr)
    {
      var result = new PKVBeitragJahr();
      foreach (var kind in f.Kinder.Liste)
      {
        if (kind.Aktiv == false)
          continue;

        if (KrankenversicherungConverter.ISPKVOrBeihilfe(kind.Krankenversicherungstyp))
        {
          if (kind.Krankenversicherungstraeger == zuordnung)
          {
            double bas = kind.PKV_BeitragBasisleistungen;
            double komf = kind.PKV_BeitragKomfortleistungen;
            double pflege = kind.PKV_BeitragPflege;
            double steigerung = 1 + f.PKV_Steigerung * 0.01;
            System.DateTime zeitpunkt = new System.DateTime(f.Prognosedatum.Year, 1, 1);
            // The end date keeps the child's birth day, for example 15 April 2030. In that year
            // the monthly steps for 1 January to 1 April all satisfy <= ende, so four months are
            // counted.
            System.DateTime ende = kind.Geburtsdatum.AddYears(kind.BeitragPKVbisAlter.Jahre);
            int monate;
            // Children whose contribution period ended before jahr add nothing.
            if (jahr <= ende.Year)
            {
              monate = 1;
              while (zeitpunkt <= ende)
              {
                if (zeitpunkt.Year == ende.Year)
                {
                  monate = 1;
                }
                else
                {
                  monate = 12;
                }
                // Full years add 12 months at the current rate. The end year adds one month per
                // iteration.
                if (zeitpunkt.Year == jahr)
                {
                  result.PKV_BeitragBasisleistungen += bas * monate;
                  result.PKV_BeitragKomfortleistungen += komf * monate;
                  result.PKV_BeitragPflege += pflege * monate;
                }
                // Stops the walk once past the requested year, because later years cannot
                // contribute.
                if (zeitpunkt.Year > jahr)
                {
                  break;
                }
                zeitpunkt = zeitpunkt.AddMonths(monate);

                if (steigerung != 1 && zeitpunkt.Month == 1)
                {
                  bas = System.Math.Round(bas * steigerung, 2);
                  komf = System.Math.Round(komf * steigerung, 2);
                  pflege = System.Math.Round(pflege * steigerung, 2);
                }
              }
            }
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Returns the person's own contributions summed over year jahr by re-simulating from the
    /// forecast year each time. Before retirement it uses the current contributions, minus the
    /// surcharge from age 60. From the retirement month it uses the retirement contributions and
    /// their own increase rate.
    /// </summary>
    public static PKVBeitragJahr GetPKVBeitrag(Fall fall, eZuordnung zuordnung, int jahr)
    {
      var result = new PKVBeitragJahr();
      var pers = fall.GetPersonFromZuordnung(zuordnung);
      // Missing person or result data yields an all-zero result.
      if (pers == null || pers.Ergebnisse == null || pers.Ergebnisse.PKVBeitraege == null)
      {
        return result;
      }

      double pkv_vor_Ruhestand_bas = 0;
      double pkv_vor_Ruhestand_komf = 0;
      double pkv_vor_Ruhestand_pflege = 0;
      double steigerung = 1 + fall.PKV_Steigerung * 0.01;
      Date zeitpunkt = new Date(fall.Prognosedatum.Year, 1, 1);
      Date alter60Zeitpunkt = new Date(pers.Geburtsdatum.Year + 60, pers.Geburtsdatum.Month, 1);
      Date gewuenschterRentenbeginnZeitpunkt;
      bool zeigeZuschlag = true;
      if (pers.Geburtsdatum.AddYears(60) < fall.Prognosedatum)
      {
        zeigeZuschlag = false;
      }

      if (pers.Rentenangaben.GewuenschterRentenbeginn.MonateGesamt == 0)
      {
        gewuenschterRentenbeginnZeitpunkt = new Date(pers.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt.Year, pers.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt.Month, 1);
      }
      else
      {
        gewuenschterRentenbeginnZeitpunkt = new Date(pers.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year, pers.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Month, 1);
      }
      // The end month of the whole calculation also gets monthly stepping, so the last year counts
      // only months up to this date.
      Date endzeitpunkt = new Date(pers.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year, pers.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Month, 1);

      if (KrankenversicherungConverter.ISPKVOrBeihilfe(pers.Krankenversicherung.Versicherungstyp))
      {
        pkv_vor_Ruhestand_bas = pers.Krankenversicherung.PKV_BeitragBasisleistungen;
        pkv_vor_Ruhestand_komf = pers.Krankenversicherung.PKV_BeitragKomfortleistungen;
        pkv_vor_Ruhestand_pflege = pers.Krankenversicherung.PKV_BeitragPflege;
      }

      int monate = 1;
      while (zeitpunkt <= endzeitpunkt)
      {
        if (zeitpunkt.Year == gewuenschterRentenbeginnZeitpunkt.Year ||
            zeitpunkt.Year == alter60Zeitpunkt.Year ||
            zeitpunkt.Year == endzeitpunkt.Year)
        {
          monate = 1;
        }
        else
        {
          monate = 12;
        }
        // Example: forecast year 2024, Basis 300, 3 % increase, jahr 2025. The 2024 pass adds
        // nothing and steps to January 2025, where the rate is raised to 309. The next pass adds
        // 309 × 12 = 3708, then the walk breaks in 2026.
        if (zeitpunkt.Year == jahr)
        {
          result.PKV_BeitragBasisleistungen += (pkv_vor_Ruhestand_bas * monate);
          result.PKV_BeitragKomfortleistungen += (pkv_vor_Ruhestand_komf * monate);
          result.PKV_BeitragPflege += (pkv_vor_Ruhestand_pflege * monate);
        }
        if (zeitpunkt.Year > jahr)
        {
          break;
        }
        zeitpunkt = zeitpunkt.AddMonths(monate);

        if (zeitpunkt == alter60Zeitpunkt)
        {
          if (zeigeZuschlag)
          {
            pkv_vor_Ruhestand_bas = System.Math.Round(pkv_vor_Ruhestand_bas / 1.100, 2);
            pkv_vor_Ruhestand_komf = System.Math.Round(pkv_vor_Ruhestand_komf / 1.100, 2);
          }
        }
        // From retirement on, a non-private retirement insurance means no PKV costs and no further
        // increases. Here a retirement start on January 1st has its newly loaded amounts raised
        // immediately by the following increase step.
        if (zeitpunkt == gewuenschterRentenbeginnZeitpunkt)
        {
          if (KrankenversicherungConverter.ISPKVOrBeihilfe(pers.KrankenversicherungImRuhestand.Versicherungstyp))
          {
            pkv_vor_Ruhestand_bas = pers.KrankenversicherungImRuhestand.PKV_BeitragBasisleistungen;
            pkv_vor_Ruhestand_komf = pers.KrankenversicherungImRuhestand.PKV_BeitragKomfortleistungen;
            pkv_vor_Ruhestand_pflege = pers.KrankenversicherungImRuhestand.PKV_BeitragPflege;
            steigerung = 1 + fall.PKV_SteigerungImRuhestand * 0.01;
          }
          else
          {
            pkv_vor_Ruhestand_bas = 0;
            pkv_vor_Ruhestand_komf = 0;
            pkv_vor_Ruhestand_pflege = 0;
            steigerung = 1;
          }
        }

        // The order is fixed: surcharge removal, then the retirement switch, then the January
        // increase.
        if (steigerung != 1 && zeitpunkt.Month == 1)
        {
          pkv_vor_Ruhestand_bas = System.Math.Round(pkv_vor_Ruhestand_bas * steigerung, 2);
          pkv_vor_Ruhestand_komf = System.Math.Round(pkv_vor_Ruhestand_komf * steigerung, 2);
          pkv_vor_Ruhestand_pflege = System.Math.Round(pkv_vor_Ruhestand_pflege * steigerung, 2);
        }
      }
      return result;
    }

    /// <summary>
    /// Rebuilds all PKV and GKV result lists for the person. Every list is cleared first, so
    /// repeated calls do not append duplicates.
    /// </summary>
    public static void SetzePKVBeitraege(Fall fall, eZuordnung zuordnung)
    {
      if (fall == null)
      {
        return;
      }
      var pers = fall.GetPersonFromZuordnung(zuordnung);
      pers.Ergebnisse.PKVBeitraege.Clear();

      // Endzeitpunkt & gewünschten Renten-Start bestimmen
      Date zeitpunktRentenStart;
      Date zeitpunktRentenEnde;
      if (pers.Rentenangaben.GewuenschterRentenbeginn.MonateGesamt == 0)
      {
        zeitpunktRentenStart = new Date(pers.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt.Year, pers.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt.Month, 1);
      }
      else
      {
        zeitpunktRentenStart = new Date(pers.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year, pers.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Month, 1);
      }
      zeitpunktRentenEnde = new Date(pers.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Year, pers.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt.Month, 1);

      double pkv_vor_Ruhestand_gesamt = 0;
      // One row per calendar year up to the end year. Each GetPKVBeitrag and
      // GetPKVBeitragFuerKinder call re-simulates from the forecast year.
      for (int jahr = fall.Prognosedatum.Year; jahr <= zeitpunktRentenEnde.Year; jahr++)
      {
        var newtage = GetPKVBeitrag(fall, zuordnung, jahr);
        newtage.Jahr = jahr;
        var newBeiKind = GetPKVBeitragFuerKinder(fall, zuordnung, jahr);
        newtage.PKV_BeitragBasisleistungen = newtage.PKV_BeitragBasisleistungen + newBeiKind.PKV_BeitragBasisleistungen;
        newtage.PKV_BeitragKomfortleistungen = newtage.PKV_BeitragKomfortleistungen + newBeiKind.PKV_BeitragKomfortleistungen;
        newtage.PKV_BeitragPflege = newtage.PKV_BeitragPflege + newBeiKind.PKV_BeitragPflege;
        // The child share shown separately excludes the children's Pflege part, which is still
        // added into the row's Pflege total above.
        newtage.PKV_Beitrag_Kind = newBeiKind.PKV_BeitragBasisleistungen + newBeiKind.PKV_BeitragKomfortleistungen;
        pers.Ergebnisse.PKVBeitraege.Add(newtage);
      }

      // Milestone values are only computed when the person is privately insured now.
      if (KrankenversicherungConverter.ISPKVOrBeihilfe(pers.Krankenversicherung.Versicherungstyp))
      {
        PKVBeitragHochrechnen(fall, zuordnung);
      }

      pers.Ergebnisse.PKVBeitraegeSumme.Clear();
      // Rows are colour-striped by list index, which equals the year offset from the forecast
      // year. The retirement start year gets its own colour.
      for (int i = 0; i < pers.Ergebnisse.PKVBeitraege.Count; i++)
      {
        if (pers.Ergebnisse.PKVBeitraege[i].Jahr < zeitpunktRentenStart.Year)
        {
          if (i % 2 == 0)
          {
            pers.Ergebnisse.PKVBeitraege[i].Farbe = fpColors.Ansparphase1;
          }
          else
          {
            pers.Ergebnisse.PKVBeitraege[i].Farbe = fpColors.Ansparphase2;
          }
        }
        else if (pers.Ergebnisse.PKVBeitraege[i].Jahr == zeitpunktRentenStart.Year)
        {
          pers.Ergebnisse.PKVBeitraege[i].Farbe = fpColors.RuhestandsbeginnJahr;
        }
        else
        {
          if (i % 2 == 0)
          {
            pers.Ergebnisse.PKVBeitraege[i].Farbe = fpColors.Verrentungsphase1;
          }
          else
          {
            pers.Ergebnisse.PKVBeitraege[i].Farbe = fpColors.Verrentungsphase2;
          }
        }

        pers.Ergebnisse.PKVBeitraegeSumme.PKV_BeitragBasisleistungen += pers.Ergebnisse.PKVBeitraege[i].PKV_BeitragBasisleistungen;
        pers.Ergebnisse.PKVBeitraegeSumme.PKV_BeitragKomfortleistungen += pers.Ergebnisse.PKVBeitraege[i].PKV_BeitragKomfortleistungen;
        pers.Ergebnisse.PKVBeitraegeSumme.PKV_BeitragPflege += pers.Ergebnisse.PKVBeitraege[i].PKV_BeitragPflege;
        // This total covers rows from the retirement start year onward, and is reported in the
        // text as the sum during retirement.
        if (pers.Ergebnisse.PKVBeitraege[i].Jahr >= zeitpunktRentenStart.Year)
        {
          pkv_vor_Ruhestand_gesamt += pers.Ergebnisse.PKVBeitraege[i].PKV_Summe;
        }
      }


      pers.Ergebnisse.PKVHinweis = "Der Verlauf der PKV-Beiträge wird durch verschiedene Faktoren beeinflusst. Ab dem 60. Lebensjahr entfällt der gesetzliche Zuschlag in Höhe von 10%. Der Beitrag wird mit einem Satz von " + 
                                     fall.PKV_Steigerung.toProzentString(true) + " p. a. dynamisiert. Ab dem Rentenbeginn greifen die abweichenden Beiträge, die mit " + 
                                     fall.PKV_SteigerungImRuhestand.toProzentString(true) + " p. a dynamisiert werden. Über die Gesamtlaufzeit fallen Kosten in Höhe von " + 
                                     pers.Ergebnisse.PKVBeitraegeSumme.PKV_Summe.toEuroString() + " an.";

      if (pers.Ergebnisse.PKVBeitraege.Count > 0)
      {
        // Nettobarwert aller Zahlungen bestimmen
        Kapitalkonto ka = new Kapitalkonto();
        for (int k = 0; k < pers.Ergebnisse.PKVBeitraege.Count; k++)
        {
          // Each year's total is spread as twelve equal negative monthly payments from January to
          // December.
          ka.AddZahlungen(new Date(pers.Ergebnisse.PKVBeitraege[k].Jahr, 1, 1), new Date(pers.Ergebnisse.PKVBeitraege[k].Jahr, 12, 1), -pers.Ergebnisse.PKVBeitraege[k].PKV_Summe / 12, 0, 0, eZahlungsweise.Monat, "Beitrag");
        }
        // The rate 4 must stay in step with the "4,0 %" stated in the text below.
        double nettobarwert = ka.BestimmeAnfangskapital(4, 0, new KapitalkontoEingabenSteuerKostenInt());
        pers.Ergebnisse.PKVHinweis += "\r\nDer Nettobarwert aller künftigen Zahlungen beträgt bei einer Rendite von 4,0 % p. a. nach heutigem Wert " + nettobarwert.toEuroString() + ".";
      }
      pers.Ergebnisse.PKVHinweis += "\r\nDie Summe der Beiträge im Ruhestand beträgt " + pkv_vor_Ruhestand_gesamt.toEuroString() + ".";

      // GKV-Zusatzbeitrag
      pers.Ergebnisse.GKVZusatzbeitraege.Clear();
      // The GKV list is filled if the person is statutorily insured (Pflicht or Freiwillig) either
      // now or in retirement.
      if (pers.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Pflicht ||
          pers.Krankenversicherung.Versicherungstyp == eKrankenversicherung.Freiwillig ||
          pers.KrankenversicherungImRuhestand.Versicherungstyp == eKrankenversicherung.Pflicht ||
          pers.KrankenversicherungImRuhestand.Versicherungstyp == eKrankenversicherung.Freiwillig)
      {
        double zusatzbeitrag_wert = pers.Krankenversicherung.GKV_Zusatzbeitrag;

        for (int jahr = fall.Prognosedatum.Year; jahr <= zeitpunktRentenEnde.Year; jahr++)
        {
          // In the retirement start year the rate is reset to the retirement Zusatzbeitrag before
          // it is stored.
          if (jahr == zeitpunktRentenStart.Year)
          {
            zusatzbeitrag_wert = pers.KrankenversicherungImRuhestand.GKV_Zusatzbeitrag;
          }

          var newWert = new GKVZusatzbeitragsInfo()
          {
            Jahr = jahr,
            GKVZusatzbeitrag = zusatzbeitrag_wert,
          };
          pers.Ergebnisse.GKVZusatzbeitraege.Add(newWert);
          // The increase applies to the following year, so the forecast year and the retirement
          // year show the entered rates. Example: 1.7 at 2 % becomes 1.734, rounded to 1.73.
          zusatzbeitrag_wert = System.Math.Round(zusatzbeitrag_wert * (1 + fall.GKV_Zusatzbeitrag_Steigerung * 0.01), 2);
        }
      }
    }
  }

  /// <summary>
  /// Result of GetPKVAufteilung. A new instance has all three parts at 0, which is also the result
  /// for a negative total.
  /// </summary>
  public class PKVBeitragAufteilung
  {
    public PKVBeitragAufteilung()
    {

    }

    public double BeitragBasisleistungen { get; set; }
    public double BeitragKomfortleistungen { get; set; }
    public double BeitragPflege { get; set; }
  }
}
