/*
 * Holds a list of premium ranges, each covering the years von to bis with a starting value Wert
 * that grows by Schrittweite per year. Add appends a range that continues the last one, GetWert
 * looks up a single year, and GetJahre expands the ranges into one fraction per year.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
   {
   /// <summary>
   /// Eingabe Versicherungssparten
   /// </summary>
   public sealed class Praemien : ViewModelBase
      {
         public Praemien()
            {
               Liste.CollectionChanged += Liste_CollectionChanged;
            }

         FpList<PraemieEintrag> _liste = new FpList<PraemieEintrag>(30);

         [XMLParser(nodeType: XMLParser.NodeType.Element)]
         public FpList<PraemieEintrag> Liste
            {
            get => _liste;
            set
               {
                  if (value != _liste)
                     {
                        _liste = value;
                        OnPropertyChanged("Liste");
                     }
               }
            }


         /// <summary>
         /// Clears the list and fills it with five adjoining ranges that cover years 1 to 100.
         /// </summary>
         public void SetzeBeispielPraemien()
            {
            Liste.Clear();
            Liste.Add(new PraemieEintrag(1, 2, 0.0, 0));
            Liste.Add(new PraemieEintrag(3, 4, 3.0, 1));
            Liste.Add(new PraemieEintrag(5, 7, 6.0, 2));
            Liste.Add(new PraemieEintrag(8, 15, 15, 5));
            Liste.Add(new PraemieEintrag(16, 100, 50, 0));
            }

         public void Add()
            {
            PraemieEintrag neuerEintrag = new PraemieEintrag();

            if (Liste.Count == 0)
               {
               neuerEintrag.von   = 1;
               neuerEintrag.Wert  = 0.0;
               }
            else
               {
               // The new range starts in the year after the last one ends, at the value that range
               // reaches in its final year. For example, a last range from 8 to 15 starting at 15
               // with step 5 gives von 16 and Wert 15 + 7 * 5 = 50.
               neuerEintrag.von = Liste[Liste.Count-1].bis + 1;
               neuerEintrag.Wert = Liste[Liste.Count-1].Wert + (Liste[Liste.Count-1].bis - Liste[Liste.Count-1].von) * Liste[Liste.Count-1].Schrittweite;
               }

            neuerEintrag.bis          = neuerEintrag.von;
            neuerEintrag.Schrittweite = 0;

            Liste.Add(neuerEintrag);
            }

         /// <summary>
         /// Returns the value from the first range containing jahr, so for year 6 in a range from 5
         /// to 7 starting at 6 with step 2 the result is 6 + 1 * 2 = 8. Years outside every range
         /// give 0.
         /// </summary>
         public double GetWert(int jahr)
            {
            for (int i = 0; i < Liste.Count; i++)
               {
               if ((Liste[i].von <= jahr) && (jahr <= Liste[i].bis))
                  {
                  return Liste[i].Wert + (double) (jahr - Liste[i].von) * Liste[i].Schrittweite;
                  }
               }

            return 0.0;
            }

         /// <summary>
         /// Adds one value per year of each range in list order, so position i stands for year i +
         /// 1 only when the ranges start at 1 without gaps or overlaps. Each value is divided by
         /// 100, so 8 becomes 0.08.
         /// </summary>
         public System.Collections.Generic.List<double> GetJahre()
            {
            System.Collections.Generic.List<double> retval = new System.Collections.Generic.List<double>();

            for (int i = 0; i < _liste.Count; i++)
               {
               for (int j = _liste[i].von; j <= _liste[i].bis; j++)
                  {
                  retval.Add((_liste[i].Wert + (j - _liste[i].von) * _liste[i].Schrittweite) * 0.01);
                  }
               }

            return retval;
            }

         private void Liste_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
            {
            }
      }
   }
