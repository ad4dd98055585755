using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace Finanzplaner.ViewModel
{
    /// <summary>
    /// ViewModel, das Listen beobachtet: ändert sich eine beobachtete Liste oder meldet einer ihrer
    /// Einträge eine Änderung, wird Calculate aufgerufen (außer während StopCalculation).
    /// </summary>
    public class ViewModelbaseObserveCollection : ViewModelBase
    {
        #region private Attribute

        private List<DelegateCommand> mClearObserveCollectionList = new List<DelegateCommand>();

        private string mFaqHilfeText = "";

        #endregion private Attribute

        #region Eigenschaften

        /// <summary>
        /// Der zuletzt von ObserveCollection angelegte Befehl, der die Beobachtung seiner Liste beendet.
        /// </summary>
        public DelegateCommand ClearObserveCollection { get; set; }

        /// <summary>
        /// Alle Befehle, die die Beobachtung einer Liste beenden; RemoveEventHandlers führt sie aus.
        /// </summary>
        public List<DelegateCommand> ClearObserveCollectionList
        {
            get => this.mClearObserveCollectionList;
            set => this.mClearObserveCollectionList = value;
        }

        /// <summary>
        /// Solange gesetzt, lässt RemoveEventHandlers alle Beobachtungen bestehen.
        /// </summary>
        public bool DisableRemoveEventHandlers { get; set; }

        /// <summary>
        /// Hilfetext des Eingabefelds, das zuletzt den Fokus hatte (von den Steuerelementen gebunden).
        /// </summary>
        public string FaqHilfeText
        {
            get => this.mFaqHilfeText;
            set
            {
                if (value != this.mFaqHilfeText)
                {
                    this.mFaqHilfeText = value;
                    this.OnPropertyChanged(nameof(FaqHilfeText));
                }
            }
        }

        /// <summary>
        /// FaqHilfeText ohne seine &lt;style&gt;-Blöcke, für Texte, die ohne Stylesheet weitergegeben werden.
        /// </summary>
        public string FaqHilfeText_widthout_css
        {
            get
            {
                if (string.IsNullOrEmpty(this.mFaqHilfeText))
                {
                    return "";
                }
                return Regex.Replace(this.mFaqHilfeText, "<style[^>]*>.*?</style>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            }
        }

        /// <summary>
        /// Text, der einem Verbesserungsvorschlag aus diesem Fenster vorangestellt wird.
        /// </summary>
        public string FaqVorschlagText { get; set; }

        #endregion Eigenschaften

        #region Methoden

        /// <summary>
        /// Beobachtet die Liste: jede Änderung der Liste und jede Änderungsmeldung eines ihrer
        /// Einträge (soweit sie ViewModelBase sind) ruft Calculate auf. Der Befehl, der die
        /// Beobachtung wieder beendet, kommt in ClearObserveCollectionList.
        /// </summary>
        public virtual void ObserveCollection<T>(FpList<T> collection)
        {
            var beobachtet = new List<ViewModelBase>();

            // Meldet die Einträge neu an, so dass genau die aktuellen Einträge beobachtet werden,
            // auch nach Reset (Clear), das keine entfernten Einträge nennt.
            void EintraegeAnmelden()
            {
                foreach (var vm in beobachtet)
                {
                    vm.PropertyChanged -= this.TriggerCalculate;
                }
                beobachtet.Clear();
                foreach (T item in collection)
                {
                    if (item is ViewModelBase vm)
                    {
                        vm.PropertyChanged += this.TriggerCalculate;
                        beobachtet.Add(vm);
                    }
                }
            }

            NotifyCollectionChangedEventHandler handler = (sender, e) =>
            {
                EintraegeAnmelden();
                if (!StopCalculation)
                {
                    this.Calculate();
                }
            };

            EintraegeAnmelden();
            collection.CollectionChanged += handler;

            this.ClearObserveCollection = new DelegateCommand(a =>
            {
                collection.CollectionChanged -= handler;
                foreach (var vm in beobachtet)
                {
                    vm.PropertyChanged -= this.TriggerCalculate;
                }
                beobachtet.Clear();
            });
            this.ClearObserveCollectionList.Add(this.ClearObserveCollection);
        }

        /// <summary>
        /// Ersetzt ClearObserveCollectionList durch eine leere Liste.
        /// </summary>
        public void MakeNewClearObserveCollectionList()
        {
            this.ClearObserveCollectionList = new List<DelegateCommand>();
        }

        /// <summary>
        /// Handler für die Änderungsmeldungen der beobachteten Objekte: berechnet neu, außer
        /// während StopCalculation.
        /// </summary>
        protected void TriggerCalculate(object sender, PropertyChangedEventArgs e)
        {
            if (StopCalculation)
            {
                return;
            }
            this.Calculate();
        }

        /// <summary>
        /// Beendet alle Beobachtungen (außer bei DisableRemoveEventHandlers).
        /// </summary>
        public override void RemoveEventHandlers()
        {
            base.RemoveEventHandlers();
            if (this.DisableRemoveEventHandlers)
            {
                return;
            }

            foreach (var command in this.ClearObserveCollectionList)
            {
                command.Execute(null);
            }
            this.MakeNewClearObserveCollectionList();
        }

        #endregion Methoden
    }
}
