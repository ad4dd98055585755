using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Steuerelemente;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Versorgungswerk-Rente (Ausstieg aus dem Versorgungswerk). Die Eingaben sind die des
    /// Einzelrechners in den globalen Eingaben (Daten.AusstiegVersorgungswerk), gerechnet für die
    /// Person der Einzelrechner-Zuordnung des Falls; jede Änderung der Eingaben oder des Falls
    /// (Prognosedatum) rechnet neu. Die Eingaben kennen kein Beispiel, daher bleibt Example leer
    /// und SubWindow blendet den Knopf aus.
    /// </summary>
    internal sealed class VersorgungswerkRenteViewModel : ViewModelBaseGUIRechentool
    {
        private readonly VersorgungswerkRente _rechner;

        internal VersorgungswerkRenteViewModel()
        {
            Name = "Versorgungswerk-Rente";
            ShowSOS = true;
            InitSidebarAndFaq();
            ShowPrognosedatum = true;

            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new VersorgungswerkRente(Fall, XmlDataWPF.Instance.Eingaben.AusstiegVersorgungswerk);

            Reset = new DelegateCommand(ResetAction);
            Drucker = new DelegateCommand(DruckerAction);

            AddEventHandler(Fall);
            AddEventHandler(Eingaben);
            Calculate();
        }

        public Fall Fall { get; set; }

        public VersorgungswerkRenteEingaben Eingaben => _rechner.Eingaben;

        public VersorgungswerkRenteErgebnisse Ergebnisse => _rechner.Ergebnisse;

        /// <summary>
        /// Die Anzeige-Schalter der Ergebnisse (eVisibility) als WPF-Sichtbarkeit nach ihrem Namen,
        /// z. B. {Binding Zeige[ZeigeLeibrente]}.
        /// </summary>
        public Dictionary<string, Visibility> Zeige => typeof(VersorgungswerkRenteErgebnisse).GetProperties()
            .Where(p => p.PropertyType == typeof(eVisibility))
            .ToDictionary(p => p.Name, p => VisibilityConverter.Convert((eVisibility)p.GetValue(Ergebnisse)));

        /// <summary>Die Fehler der Rechnung (z. B. eine Sterbetafel ohne Werte) als Text.</summary>
        public string Fehler => string.Join("\r\n", Ergebnisse.FehlerListe.Select(f => f.Text));

        public ColumnAreaChartModel ChartVerlauf => Chart2GUIHelper.GetColumnAreaChartModel(Ergebnisse.ChartVerlauf, new Chart2GUIHelperOptions());

        public ColumnAreaChartModel ChartKapitalkonto => Chart2GUIHelper.GetColumnAreaChartModel(Ergebnisse.ChartKapitalkonto, new Chart2GUIHelperOptions());

        public ICommand Example { get; set; }

        public ICommand Reset { get; set; }

        /// <summary>
        /// Setzt die Eingaben auf ihre Grundwerte, wie Daten sie anlegt, und rechnet neu.
        /// </summary>
        private void ResetAction(object parameter)
        {
            if (MessageBoxHelper.ResetEingaben())
            {
                Eingaben.PropertyChanged -= TriggerCalculate;
                XmlDataWPF.Instance.Eingaben.AusstiegVersorgungswerk = new VersorgungswerkRenteEingaben();
                _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.AusstiegVersorgungswerk;
                AddEventHandler(Eingaben);
                Calculate();
            }
        }

        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetVersorgungswerkRentePO(), Fall.Zuordnungen.EinzelrechnerZuordnung),
                this, "Versorgungswerk-Rente drucken");
        }

        protected override void Calculate()
        {
            if (StopCalculation)
                return;

            _rechner.Berechnen();
            OnPropertyChanged("Eingaben");
            OnPropertyChanged("Ergebnisse");
            OnPropertyChanged("Zeige");
            OnPropertyChanged("Fehler");
            OnPropertyChanged("ChartVerlauf");
            OnPropertyChanged("ChartKapitalkonto");
        }
    }
}
