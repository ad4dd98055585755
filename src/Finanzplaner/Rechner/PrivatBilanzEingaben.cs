/*
 * Holds the inputs of a private balance sheet: a balance date, a selected year, a Zuordnung and
 * notes, each notifying only on an actual change. The planning year is not stored; it is read from
 * and written into the balance date.
 */
using System;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner
   {
   public class PrivatBilanzEingaben : Finanzplaner.ViewModel.ViewModelBase
      {
         #region Ctor
         public PrivatBilanzEingaben()
            {
            }

         #endregion

         /// <summary>
         /// The defaults are taken when the object is created: today's date and the current year.
         /// </summary>
         private DateTime _bilanzDatum = DateTime.Today;
         private int      _ausgewaehltesJahr = DateTime.Today.Year;
         private eZuordnung _zuordnung = eZuordnung.Beide;
         private string _notizen = string.Empty;

         /// <summary>
         /// MemberwiseClone copies all the data, because every field is a value type or an
         /// immutable string. ClearEventHandlers and RemoveEventHandlers are then called on the
         /// copy.
         /// </summary>
         public PrivatBilanzEingaben DeepCopy()
            {
               PrivatBilanzEingaben retval = (PrivatBilanzEingaben) MemberwiseClone();
               retval.ClearEventHandlers();
               retval.RemoveEventHandlers();
               return retval;
            }


         [XMLParser(nodeType: XMLParser.NodeType.Element)]
         public System.DateTime BilanzDatum
            {
            get => _bilanzDatum;
            set
               {
                  if (value != _bilanzDatum)
                     {
                        _bilanzDatum = value;
                        OnPropertyChanged("BilanzDatum");
                     }
               }
            }

         [XMLParser(nodeType: XMLParser.NodeType.Element)]
         public int ActualPlanungsjahr
            {
            get => BilanzDatum.Year;
            set
               {
                  if(value != BilanzDatum.Year)
                     {
                        // Keeps month and day and replaces only the year. The DateTime constructor
                        // throws ArgumentOutOfRangeException when that day does not exist in the
                        // new year, for example 29 February moved to a year that is not a leap
                        // year.
                        BilanzDatum = new System.DateTime(value, BilanzDatum.Month, BilanzDatum.Day);
                        // The assignment to BilanzDatum has already raised "BilanzDatum", so both
                        // names are notified.
                        OnPropertyChanged("ActualPlanungsjahr");
                     }
               }
            }

         /// <summary>
         /// Stored separately from BilanzDatum, so changing the date leaves this year unchanged.
         /// </summary>
         [XMLParser(nodeType: XMLParser.NodeType.Element)]
         public int AusgewaehltesJahr
            {
            get => _ausgewaehltesJahr;
            set
               {
                  if (value != _ausgewaehltesJahr)
                     {
                        _ausgewaehltesJahr = value;
                        OnPropertyChanged("AusgewaehltesJahr");
                     }
               }
            }

         [XMLParser(nodeType: XMLParser.NodeType.Element)]
         public eZuordnung Zuordnung
            {
            get => _zuordnung;
            set
               {
                  if (value != _zuordnung)
                     {
                        _zuordnung = value;
                        OnPropertyChanged("Zuordnung");
                     }
               }
            }

         [XMLParser(nodeType: XMLParser.NodeType.Element)]
         public string Notizen
            {
            get => _notizen;
            set
               {
                  if(value != _notizen)
                     {
                        _notizen = value;
                        OnPropertyChanged("Notizen");
                     }
               }
            }
      }
   }
