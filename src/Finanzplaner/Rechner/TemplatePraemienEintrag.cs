/*
 * Describes one premium range used by Praemien: the years von to bis, a starting value Wert and an
 * integer yearly step Schrittweite, each notifying only on an actual change. Each entry also
 * carries a PraemieEintragErgebnis that holds Aenderung.
 */
#region using
using Finanzplaner.Allgemein;
using Finanzplaner.Common;
using Finanzplaner.ViewModel;
#endregion

namespace Finanzplaner.Rechner
   {
   /// <summary>
   /// Eingabe Versicherungssparten
   /// </summary>
   public sealed class PraemieEintrag : ViewModelBaseAskDelete
      {
         /// <summary>
         /// Each entry gets its own Ergebnis object, whichever constructor is used.
         /// </summary>
         public PraemieEintrag()
            {
               Ergebnis = new PraemieEintragErgebnis();
            }

         /// <summary>
         /// Writes the fields directly, so building an entry raises no change notifications, and
         /// von is not compared with bis.
         /// </summary>
         public PraemieEintrag(int von, int bis, double wert, int schrittweite)
            {
            this._von   = von; this._bis = bis; this._wert  = wert; this._schrittweite = schrittweite;
            Ergebnis = new PraemieEintragErgebnis();
            }

         /// <summary>
         /// Not serialized, and replacing it raises no change notification.
         /// </summary>
         private PraemieEintragErgebnis _ergebnis;

         public PraemieEintragErgebnis Ergebnis
            {
            get => _ergebnis;
            set => _ergebnis = value;
            }

         private int _von;

         [XMLParser(nodeType: XMLParser.NodeType.Element)]
         public int von
            {
            get => _von;
            set
               {
               if (value != _von)
                  {
                  _von = value;
                  OnPropertyChanged("von");
                  }
               }
            }


         private int _bis;

         [XMLParser(nodeType: XMLParser.NodeType.Element)]
         public int bis
            {
            get => _bis;
            set
               {
               if (value != _bis)
                  {
                  _bis = value;
                  OnPropertyChanged("bis");
                  }
               }
            }


         private double _wert;

         [XMLParser(nodeType: XMLParser.NodeType.Element)]
         public double Wert
            {
            get => _wert;
            set
               {
               if (value != _wert)
                  {
                  _wert = value;
                  OnPropertyChanged("Wert");
                  }
               }
            }

         private int _schrittweite;

         /// <summary>
         /// Step added for each year after von; Praemien adds it (jahr - von) times to Wert. For
         /// example, Wert 3 with step 1 gives 4 one year after von.
         /// </summary>
         [XMLParser(nodeType: XMLParser.NodeType.Element)]
         public int Schrittweite
            {
            get => _schrittweite;
            set
               {
               if (value != _schrittweite)
                  {
                  _schrittweite = value;
                  OnPropertyChanged("Schrittweite");
                  }
               }
            }
      }


   /// <summary>
   /// Eingabe Versicherungssparten
   /// </summary>
   public sealed class PraemieEintragErgebnis : ViewModelBase
      {
         /// <summary>
         /// Raises "Aenderung" only when a different value is assigned.
         /// </summary>
         private double _aenderung;

         public double Aenderung
            {
            get => _aenderung;
            set
               {
               if (value != _aenderung)
                  {
                  _aenderung = value;
                  OnPropertyChanged("Aenderung");
                  }
               }
            }
      }
   }
