/*
 * Connects the Zinswaage calculator to the shared interest-scale inputs from XmlDataWPF. The
 * constructor swaps in those inputs, registers them for change observation and calculates once.
 * Calculate reruns Berechnen and notifies only Rechner, so bindings reach results through that
 * property. Printing is limited to the FPArchitekt version.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;




namespace Finanzplaner.WPF.Rechner
{
    internal sealed class ZinswaageViewModel : ViewModelBaseGUIRechentool
    {
        private Finanzplaner.Kundenverwaltung.Fall _fall;
        /// <summary>
        /// Created at field initialization. The constructor replaces its Eingaben with the shared
        /// inputs before anything reads them.
        /// </summary>
        private Finanzplaner.Rechner.Zinswaage _rechner = new Zinswaage();

        internal ZinswaageViewModel()
        {
            Name = "Zinswaage";
            ShowSOS = true;
            Drucker = new DelegateCommand(DruckerAction);
 
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.Zinswaage;
            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            // Must come after the Eingaben assignment, because the Eingaben property reads from
            // _rechner.
            AddEventHandler(Eingaben);

            Calculate();
        }

        /// <summary>
        /// True for every version other than FPArchitekt.
        /// </summary>
        public bool IsFPLight => (Registrierung.FPVersionStatic != eFPVersion.FPArchitekt);

        /// <summary>
        /// Eingaben für den Zinswaagerechner
        /// </summary>
        public ZinswaageEingaben Eingaben
        {
            get { return _rechner.Eingaben; }
        }
        /// <summary>
        /// Rechner des ZInswaagerechners
        /// </summary>
        public Finanzplaner.Rechner.Zinswaage Rechner
        {
            get { return _rechner; }
        }
        #region Aktionen von Buttons
        private void DruckerAction(object parameter)
        {
            // Any version other than FPArchitekt only gets a warning and no print dialog.
            if (Registrierung.FPVersionStatic != eFPVersion.FPArchitekt)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }
            var printOptions = new PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetZinswaagePO());
            ChildWindowContent = new ChildWindow(printOptions, this, "Zinswaage drucken");
        }
        #endregion Aktionen von Buttons
        /// <summary>
        /// Der aktuelle Fall
        /// </summary>
        public Kundenverwaltung.Fall Fall
        {
            get { return _fall; }
        }

        protected override void Calculate()
        {
            _rechner.Berechnen();
            // Only Rechner is notified, so views have to bind through Rechner to see new results.
            OnPropertyChanged("Rechner");
        }
    }
}
