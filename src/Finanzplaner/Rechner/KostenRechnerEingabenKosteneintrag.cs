/*
 * Models one editable cost or bonus entry of the cost calculator and keeps its Ergebnisse object
 * in step with the chosen options: the offered payment intervals, which inputs are enabled,
 * whether the inputs are shown, and the help text. Setting Kostenart, KostenVerechnung, Zahlweise
 * or GesamteLaufzeit to a new value reruns SetzeErgebnisse, which rebuilds that state, can force
 * the interval to Jahr and sets amounts the type does not use to 0. Kostenart then also falls back
 * to the first offered interval when the current one is missing from the list. Amounts and ages
 * are bounded in their setters before the change check, and a one-time payment keeps bis equal to
 * von. DeepCopy builds the copy through these same setters.
 */
#region using
using Finanzplaner.Allgemein;
using Finanzplaner.Common;
using Finanzplaner.Common.Interfaces;
using Finanzplaner.ViewModel;
using System.Collections.Generic;
#endregion

namespace Finanzplaner.Rechner
   {
   /// <summary>
   /// Kosteneintrag
   /// </summary>
   public sealed class KostenRechnerEingabenKosteneintrag : ViewModelBaseAskDelete, IListElement
      {
      #region Ctor
      /// <summary>
      /// The constructor creates Ergebnisse, von and bis but does not run SetzeErgebnisse, so the
      /// interval list and enabled flags keep the initial state of the new Ergebnisse object until
      /// one of the triggering setters changes a value.
      /// </summary>
      public KostenRechnerEingabenKosteneintrag()
         {
            Ergebnisse = new KostenRechnerEingabenKosteneintragErgebnisse();
            von        = new Alter();
            bis        = new Alter();
         }

      #endregion


      #region Properties


      /// <summary>
      /// Plain stored number with no change notification. DeepCopy does not carry it over, and it
      /// does not carry over ExternalID either.
      /// </summary>
      private int       _id = 0;
      public  int       ID
         {
         get => _id;
         set => _id = value;

         }

      /// <summary>
      /// Each new instance gets a fresh GUID string, so a DeepCopy has a different FP24ID than its
      /// source.
      /// </summary>
      private string _fp24ID = System.Guid.NewGuid().ToString();

      public string FP24ID
         {
         get => _fp24ID;
         set => _fp24ID = value;
         }

      private string _externalID = null;

      public string ExternalID
         {
         get => _externalID;
         set => _externalID = value;
         }


      private bool _isExpanded = false;

      /// <summary>
      /// Not serialized. Expanding shows the entry's inputs through Ergebnisse.ZeigeEingaben and
      /// collapsing hides them, so Ergebnisse must be set before this setter runs.
      /// </summary>
      public bool IsExpanded
         {
         get => _isExpanded;
         set
            {
               if(value != _isExpanded)
                  {
                     _isExpanded = value;
                     if(_isExpanded) Ergebnisse.ZeigeEingaben = eVisibility.Visible; else Ergebnisse.ZeigeEingaben = eVisibility.Collapsed;
                     OnPropertyChanged("IsExpanded");
                  }
            }
         }


      private bool _aktiv = true;

      [XMLParser(nodeType: XMLParser.NodeType.Element)]
      public bool Aktiv
         {
         get => _aktiv;
         set
            {
               if(value != _aktiv)
                  {
                     _aktiv = value;
                     OnPropertyChanged("Aktiv");
                  }
            }
         }


      private string _beschreibung = "";

      [XMLParser(nodeType: XMLParser.NodeType.Element)]
      public string Beschreibung
         {
         get => _beschreibung;
         set
            {
               if(value != _beschreibung)
                  {
                     _beschreibung = value;
                     OnPropertyChanged("Beschreibung");
                  }
            }
         }

      /// <summary>
      /// Default type. Because the setter returns early on an equal value, assigning
      /// Abschlusskostenbeitrag to a fresh entry runs none of the derived updates.
      /// </summary>
      private eKostenArt _kostenart = eKostenArt.Abschlusskostenbeitrag;

      [XMLParser(nodeType: XMLParser.NodeType.Element)]
      public eKostenArt Kostenart
         {
         get => _kostenart;
         set
            {
               if(value == _kostenart) return;
               _kostenart = value;

               // A one-time bonus cannot run over the whole term. Turning GesamteLaufzeit off
               // enables the von/bis inputs, and its own setter already reruns SetzeErgebnisse
               // when the flag actually changes.
               if(_kostenart == eKostenArt.einmaligerBonus)
                  {
                     GesamteLaufzeit = false;
                  }

               // SetzeErgebnisse must run first because it rebuilds Ergebnisse.Zahlweisen, the
               // list that the next call checks the interval against. For example, switching to
               // einmaligerBonus leaves only Einmal, so an interval of Jahr is replaced by Einmal.
               SetzeErgebnisse();
               SetzeZahlweiseWennNichtVorhanden();

               OnPropertyChanged("Kostenart");
            }
         }

      /// <summary>
      /// Default mode is AnteilVon. SetzeErgebnisse decides through KostenverrechnungEnabled
      /// whether the mode can be chosen for the current type.
      /// </summary>
      private eKostenPVerrechnung _kostenVerechnung = eKostenPVerrechnung.AnteilVon;

      [XMLParser(nodeType: XMLParser.NodeType.Element)]
      public eKostenPVerrechnung KostenVerechnung
         {
         get => _kostenVerechnung;
         set
            {
               // The mode changes the help text of the Verwaltungskosten types and of
               // AusgabeaufschlagSparrate, so SetzeErgebnisse is rerun.
               if(value != _kostenVerechnung)
                  {
                     _kostenVerechnung = value;
                     SetzeErgebnisse();
                     OnPropertyChanged("KostenVerechnung");
                  }
            }
         }

      private eZahlungsweise _zahlungsweise = eZahlungsweise.Jahr;

      [XMLParser(nodeType: XMLParser.NodeType.Element)]
      public eZahlungsweise Zahlweise
         {
         get => _zahlungsweise;
         set
            {
               // Rerunning SetzeErgebnisse means a SonstigeKosten entry is pushed back to Jahr
               // right after any other interval is chosen. That nested assignment re-enters this
               // setter once and stops there because the value then matches, so "Zahlweise" is
               // notified twice.
               if(value != _zahlungsweise)
                  {
                     _zahlungsweise = value;
                     SetzeErgebnisse();
                     OnPropertyChanged("Zahlweise");
                  }
            }
         }

      /// <summary>
      /// Checks that the current interval is among the ones offered in Ergebnisse.Zahlweisen by
      /// comparing the display strings from ZahlungsweiseConverter; if it is missing, the first
      /// offered string is converted back and assigned. Index 0 always exists because
      /// SetzeErgebnisse adds at least one entry for every type, and the only caller runs it first.
      /// </summary>
      private void SetzeZahlweiseWennNichtVorhanden()
         {
            bool exists = false;
            var  act    = ZahlungsweiseConverter.Convert(_zahlungsweise);

            for (int i = 0; i < Ergebnisse.Zahlweisen.Count; i++)
               {
                  if (Ergebnisse.Zahlweisen[i] == act)
                     {
                        exists = true;
                        break;
                     }
               }

            // Assigning through the Zahlweise setter reruns SetzeErgebnisse for the new interval.
            if (!exists) Zahlweise = ZahlungsweiseConverter.Convert(Ergebnisse.Zahlweisen[0]);
         }

      private double _betragEuro = 0;

      [XMLParser(nodeType: XMLParser.NodeType.Element)]
      public double BetragEuro
         {
         get => _betragEuro;
         set
            {
                // The limit 200000 is passed to MinMaxHelper.CheckMinMax, which receives the value
                // by reference and can change it before the equality check, so the stored amount
                // can differ from the one assigned.
                MinMaxHelper.CheckMinMax(ref value, 200000d);
               if (value != _betragEuro)
                  {
                     _betragEuro = value;
                     OnPropertyChanged("BetragEuro");
                  }
            }
         }

      private double _betragProzent = 0.0;

      [XMLParser(nodeType: XMLParser.NodeType.Element)]
      public double BetragProzent
         {
         get => _betragProzent;
         set
            {
                // Same pattern, with a limit of 100 for the percentage.
                MinMaxHelper.CheckMinMax(ref value, 100d);
               if (value != _betragProzent)
                  {
                     _betragProzent = value;
                     OnPropertyChanged("BetragProzent");
                  }
            }
         }

      private double _dynamik = 0;

      [XMLParser(nodeType: XMLParser.NodeType.Element)]
      public double Dynamik
         {
         get => _dynamik;
         set
            {
               // Dynamik is given both an upper limit of 20 and a lower limit of -20.
               MinMaxHelper.CheckMinMax(ref value, 20d, -20d);
               if(value != _dynamik)
                  {
                     _dynamik = value;
                     OnPropertyChanged("Dynamik");
                  }
            }
         }

      private double _steigerung = 0;

      [XMLParser(nodeType: XMLParser.NodeType.Element)]
      public double Steigerung
         {
         get => _steigerung;
         set
            {
               // Steigerung gets the symmetric limits 10000 and -10000.
               MinMaxHelper.CheckMinMax(ref value, 10000d, -10000d);
               if (value != _steigerung)
                  {
                     _steigerung = value;
                     OnPropertyChanged("Steigerung");
                  }
            }
         }

      private bool _gesamteLaufzeit = true;

      [XMLParser(nodeType: XMLParser.NodeType.Element)]
      public bool GesamteLaufzeit
         {
         get => _gesamteLaufzeit;
         set
            {
               // After each change SetzeErgebnisse sets vonbisEnabled to the opposite of this
               // flag, so the von/bis inputs are enabled only when the entry does not cover the
               // whole term.
               if (_gesamteLaufzeit != value)
                  {
                     _gesamteLaufzeit = value;
                     SetzeErgebnisse();
                     OnPropertyChanged("GesamteLaufzeit");
                  }
            }
         }

      private Alter _von;

      [XMLParser(nodeType: XMLParser.NodeType.Element)]
      public Alter von
         {
         get => _von;
         set
            {
               // Ages above 120 years are replaced by a new Alter(120). The value must not be
               // null, because Jahre is read before anything else.
               if (value.Jahre > 120)
                  {
                     value = new Alter(120);
                  }

               if (value != _von)
                  {
                     _von = value;

                     // For a one-time payment the end is kept equal to the start. bis receives
                     // von.DeepCopy() through the bis setter, which applies the same 120-year cap
                     // and raises "bis".
                     if (_zahlungsweise == eZahlungsweise.Einmal)
                        {
                           if (_von != _bis)
                              {
                                 bis = _von.DeepCopy();
                              }
                        }

                     OnPropertyChanged("von");
                  }
            }
         }

      private Alter _bis;

      [XMLParser(nodeType: XMLParser.NodeType.Element)]
      public Alter bis
         {
         get => _bis;
         set
            {
               // Same 120-year cap as von. Unlike von, changing bis never touches the other bound.
               if (value.Jahre > 120)
                  {
                     value = new Alter(120);
                  }

               if (value != _bis)
                  {
                     _bis = value;

                     OnPropertyChanged("bis");
                  }
            }
         }

      /// <summary>
      /// Period text for display. It shows only the start for a one-time payment or when start and
      /// end are equal; otherwise it shows both short strings joined by " - ".
      /// </summary>
      public string vonbisText
         {
         get
            {
               string str = _von.ToShortString(false);
               if(_zahlungsweise != eZahlungsweise.Einmal)
                  {
                     if (_von != _bis)
                        {
                           str += " - " + _bis.ToShortString(false);
                        }
                  }

               return (str);
            }
         }

      private KostenRechnerEingabenKosteneintragErgebnisse _ergebnisse;

      /// <summary>
      /// Holds the entry's UI state. IsExpanded and every setter that calls SetzeErgebnisse read
      /// it, and DeepCopy replaces it as a whole.
      /// </summary>
      public KostenRechnerEingabenKosteneintragErgebnisse Ergebnisse
         {
         get => _ergebnisse;
         set => _ergebnisse = value;
         }

      #endregion



      #region Public methodes

      /// <summary>
      /// Builds the copy through the public setters in initializer order. The Kostenart setter may
      /// first derive the interval, the period flag and zeroed amounts, and the later assignments
      /// of GesamteLaufzeit, von, bis, Zahlweise and the amounts then overwrite them with the
      /// source values. Ergebnisse comes last and replaces whatever those setters produced with a
      /// copy of the source's. ID, ExternalID and IsExpanded keep their defaults.
      /// </summary>
      public KostenRechnerEingabenKosteneintrag DeepCopy()
         {
            KostenRechnerEingabenKosteneintrag retval = new KostenRechnerEingabenKosteneintrag
                                                        {
                                                           Aktiv             = this._aktiv,
                                                           Beschreibung      = this._beschreibung,
                                                           Kostenart         = this._kostenart,
                                                           KostenVerechnung  = this._kostenVerechnung,
                                                           GesamteLaufzeit   = this._gesamteLaufzeit,
                                                           von               = this._von.DeepCopy(),
                                                           bis               = this._bis.DeepCopy(),
                                                           Zahlweise         = this._zahlungsweise,
                                                           BetragEuro        = this._betragEuro,
                                                           BetragProzent     = this._betragProzent,
                                                           Dynamik           = this._dynamik,
                                                           Steigerung        = this._steigerung,
                                                           Ergebnisse        = this.Ergebnisse.DeepCopy()
                                                        };

            return retval;
         }
      #endregion

      #region Private methodes
      /// <summary>
      /// Rebuilds Ergebnisse from Kostenart, Zahlweise, KostenVerechnung and GesamteLaufzeit in
      /// four steps: the offered intervals, whether KostenVerechnung can be chosen, which of the
      /// euro and percent amounts is enabled, and the HTML help text TTT. For example, FixKosten
      /// offers Monat to Jahr, disables KostenVerechnung and enables only BetragEuro, so a nonzero
      /// BetragProzent is set to 0.
      /// </summary>
      private void SetzeErgebnisse()
         {
            Ergebnisse.vonbisEnabled = !_gesamteLaufzeit;

            List<string> zahlweisen = new List<string>();

            // SonstigeKosten allows only Jahr. Assigning it through the setter re-enters this
            // method once, and this run then continues with the same result.
            if (_kostenart == eKostenArt.SonstigeKosten)
               {
                  if (_zahlungsweise != eZahlungsweise.Jahr)
                     {
                        Zahlweise = eZahlungsweise.Jahr;
                     }

                  zahlweisen.Add(ZahlungsweiseConverter.Convert(eZahlungsweise.Jahr));
               }
            else if (_kostenart == eKostenArt.HonorarInEuro)
               {
                  // HonorarInEuro is the only type that offers Einmal together with the intervals
                  // from Monat to Jahr.
                  zahlweisen.Add(ZahlungsweiseConverter.Convert(eZahlungsweise.Monat));
                  zahlweisen.Add(ZahlungsweiseConverter.Convert(eZahlungsweise.ZweiMonate));
                  zahlweisen.Add(ZahlungsweiseConverter.Convert(eZahlungsweise.Quartal));
                  zahlweisen.Add(ZahlungsweiseConverter.Convert(eZahlungsweise.Halbjahr));
                  zahlweisen.Add(ZahlungsweiseConverter.Convert(eZahlungsweise.Jahr));
                  zahlweisen.Add(ZahlungsweiseConverter.Convert(eZahlungsweise.Einmal));
               }
            else if (_kostenart == eKostenArt.einmaligerBonus)
               {
                  // A one-time bonus offers just Einmal.
                  zahlweisen.Add(ZahlungsweiseConverter.Convert(eZahlungsweise.Einmal));
               }
            else
               {
                  // All remaining types get the five regular intervals from Monat to Jahr.
                  zahlweisen.Add(ZahlungsweiseConverter.Convert(eZahlungsweise.Monat));
                  zahlweisen.Add(ZahlungsweiseConverter.Convert(eZahlungsweise.ZweiMonate));
                  zahlweisen.Add(ZahlungsweiseConverter.Convert(eZahlungsweise.Quartal));
                  zahlweisen.Add(ZahlungsweiseConverter.Convert(eZahlungsweise.Halbjahr));
                  zahlweisen.Add(ZahlungsweiseConverter.Convert(eZahlungsweise.Jahr));
               }

            // A new list object replaces the previous one, and SetzeZahlweiseWennNichtVorhanden
            // compares against this list afterwards.
            Ergebnisse.Zahlweisen = zahlweisen;

            // KostenVerechnung is enabled only for the five Ausgabeaufschlag and Verwaltungskosten
            // types listed here.
            switch (_kostenart)
               {
                  case eKostenArt.AusgabeaufschlagAnfangskapital:
                  case eKostenArt.AusgabeaufschlagSparrate:
                  case eKostenArt.AusgabeaufschlagUmschichtung:
                  case eKostenArt.VerwaltungskostenAnfangskapital:
                  case eKostenArt.VerwaltungskostenAufSparrate:
                     Ergebnisse.KostenverrechnungEnabled = true;
                     break;

                  default:
                     Ergebnisse.KostenverrechnungEnabled = false;
                     break;
               }

            // Only the euro amount is enabled for AbschlusskostenInEuro, HonorarInEuro and
            // FixKosten. Neither amount is enabled for Abschlusskostenbeitrag, both are enabled
            // for VerwaltungskostenAufSparrate and AusgabeaufschlagUmschichtung, and only the
            // percentage is enabled for every other type.
            switch (_kostenart)
               {
                  case eKostenArt.AbschlusskostenInEuro:
                  case eKostenArt.HonorarInEuro:
                  case eKostenArt.FixKosten:
                     Ergebnisse.BetragEuroEnabled    = true;
                     Ergebnisse.BetragProzentEnabled = false;
                     break;
                  case eKostenArt.Abschlusskostenbeitrag:
                     Ergebnisse.BetragProzentEnabled = false;
                     Ergebnisse.BetragEuroEnabled    = false;
                     break;
                  case eKostenArt.VerwaltungskostenAufSparrate:
                     Ergebnisse.BetragEuroEnabled    = true;
                     Ergebnisse.BetragProzentEnabled = true;
                     break;
                  case eKostenArt.AusgabeaufschlagUmschichtung:
                     Ergebnisse.BetragProzentEnabled = true;
                     Ergebnisse.BetragEuroEnabled    = true;
                     break;

                  default:
                     Ergebnisse.BetragProzentEnabled = true;
                     Ergebnisse.BetragEuroEnabled    = false;
                     break;
               }

            // A disabled amount is set to 0 through its setter, which raises the change
            // notification. For example, switching a FixKosten entry with 50 euro to TER leaves
            // BetragEuro at 0.
            if (!Ergebnisse.BetragEuroEnabled && BetragEuro != 0)
               {
                  BetragEuro = 0;
               }

            if (!Ergebnisse.BetragProzentEnabled && BetragProzent != 0)
               {
                  BetragProzent = 0;
               }

            // Picks the HTML help text for the type. For the two Verwaltungskosten types a text is
            // set only in EnthaltenIn mode; in any other mode TTT keeps its previous value.
            // AusgabeaufschlagSparrate has one text for EnthaltenIn and another for all other
            // modes.
            switch (_kostenart)
               {
                  case eKostenArt.VerwaltungskostenAnfangskapital:
                  case eKostenArt.VerwaltungskostenAufSparrate:
                     switch (_kostenVerechnung)
                        {
                           case eKostenPVerrechnung.EnthaltenIn:
                              {
                                 Ergebnisse.TTT = "<p>Hier können Sie laufende Verwaltungskosten für die Sparrate bzw. einmalige für den Anlagebetrag erfassen. Es wird davon ausgegangen, dass diese anteilig in der Rate bzw. Anlage enthalten sind und zum jeweiligen Einzahlungszeitpunkt verrechnet werden. Dies können z .B. Ratenzuschläge für eine unterjährige Zahlweise sein.<br />z .B.: 100,00 € Rate bei 5% Verwaltungskosten ergeben Kosten von <br />100,00 € - (100,00 € / 1,05) = 4,76 €.</p>";
                              }
                              break;
                        }

                     break;

                  case eKostenArt.AbschlusskostenInEuro:
                  case eKostenArt.AbschlusskostenInProzent:
                     Ergebnisse.TTT = "<p>Tragen Sie hier die Abschlusskosten ein. Sofern die Kosten anteilig berücksichtigt werden müssen, wählen Sie bitte die Vorgabe Gesamtlaufzeit 'nein' aus und passen Sie die Laufzeit an.<br />Die Abschlusskosten werden auf die Laufzeit anteilig verteilt.</p>";
                     break;
                  case eKostenArt.GammaKosten:
                     Ergebnisse.TTT = "<p>Die Kosten werden jährlich am Jahresende vom gebildeten Kapital erhoben. z. B. 5 € je 1.000 € Deckungskapital entsprechen 0,5%.</p>";
                     break;
                  case eKostenArt.TER:
                     Ergebnisse.TTT = "<p>Hier können Sie die TER (Total Expense Ratio) erfassen. Diese enthält die Verwaltungs-sowie Managementgebühren. Die Kosten werden vom gebildeten Kapital berechnet Nicht enthalten sind weitere Kosten wie z. B. Ausgabeaufschläge, Bank- Depotgebühren, Performance-Gebühren und Transaktionskosten.Diese müssen separat erfasst werden.</p>";
                     break;
                  case eKostenArt.AusgabeaufschlagSparrate:
                     switch (_kostenVerechnung)
                        {
                           case eKostenPVerrechnung.EnthaltenIn:
                              Ergebnisse.TTT = "<p>Hier können Sie Ausgabeaufschläge (Agio) berücksichtigen. Aus einer monatlichen Rate von 100,00 € wird bei einem Agio von 5% 95,24 € (100,00 € / 1,05) als Nettoeinzahlung berücksichtigt.<br />Es fallen dann monatlich 100,00 € - 95,24 € = 4,76 € an Kosten an.</p>";
                              break;

                           default:
                              Ergebnisse.TTT = "<p>Hier können Sie Ausgabeaufschläge (Agio) berücksichtigen.<br /> Bsp.: Aus einer monatlichen Rate von 100,00 € wird bei einem Agio von 5% = 5,00 €.<br />100,00 € x 5% Ausgabeaufschlag = 5,00 €.</p>";
                              break;
                        }

                     break;
                  case eKostenArt.AusgabeaufschlagAnfangskapital:
                     Ergebnisse.TTT = "<p>Hier können Sie Ausgabeaufschläge (Agio) berücksichtigen.<br /> Aus einer Einzahlung von 100.000,00 € wird bei einem Agio von 5% 95.238,09 € (100.000,00 € / 1,05) als Nettoeinzahlung berücksichtigt.<br />Es fallen dann 100.000,00 € - 95.238,09 € = 4.761,91 € an Kosten an.</p>";
                     break;
                  case eKostenArt.SonstigeKosten:
                     Ergebnisse.TTT = "<p>Hier können Sie zusätzlich zur TER und Ausgabeaufschlägen anfallende Kosten erfassen. Dies sind z .B. Transaktionskosten, Market Impact Kosten, Performancegebühren.</p>";
                     break;
                  case eKostenArt.HonorarInEuro:
                     Ergebnisse.TTT = "<p>Tragen Sie hier gemäß der Zahlweise das Honorar in Euro ein. Sofern es sich um ein einmaliges Honorar handelt müssen Sie den Punkt ‚Gesamt Laufzeit‘ auf 'nein' setzen.</p>";
                     break;
                  case eKostenArt.FixKosten:
                     Ergebnisse.TTT = "<p>Erfassen Sie hier Stückkosten / Fixkosten.</p>";
                     break;
                  case eKostenArt.HonorarInProzentExtern:
                     Ergebnisse.TTT = "<p>Tragen Sie hier ein Honorar ein, welches sich prozentual aus dem gebildeten Kapital ergibt. Das Honorar wird nach Steuern abgezogen.</p>";
                     break;
                  case eKostenArt.HonorarInProzentIntern:
                     Ergebnisse.TTT = "<p>Tragen Sie hier ein Honorar ein, welches sich prozentual aus dem gebildeten Kapital ergibt. Das Honorar wird innerhalb des Versicherungsmantels verrechnet, welches den Gewinn vor Steuer reduziert.</p>";
                     break;
                  case eKostenArt.HonorarInProzentSparleistung:
                     Ergebnisse.TTT = "<p>Tragen Sie hier ein Honorar ein, welches sich prozentual aus der Einzahlung ergibt.</p>";
                     break;
                  case eKostenArt.HonorarAufEinzahlung:
                     Ergebnisse.TTT = "<p>Tragen Sie hier ein Honorar ein, welches sich prozentual aus der gesamten Einzahlung ergibt. Sofern es sich um ein einmaliges Honorar handelt müssen Sie den Punkt ‚Gesamt Laufzeit‘ auf 'nein' setzen.</p>";
                     break;
                  // Types without a case of their own, such as Abschlusskostenbeitrag and
                  // einmaligerBonus, get an empty help text.
                  default:
                     Ergebnisse.TTT = string.Empty;
                     break;
               }
         }
      #endregion Private methodes
      }
   }
