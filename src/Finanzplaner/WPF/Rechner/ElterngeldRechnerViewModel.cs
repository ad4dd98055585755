#region Imports

using Finanzplaner.Rechner;
using Finanzplaner.WPF.Common;

#endregion

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Elterngeldrechner (eRechner.Elterngeld): the parental allowance from the inputs of its own
    /// calculator, recomputed whenever an input changes. The inputs are not part of the case.
    /// </summary>
    internal sealed class ElterngeldRechnerViewModel : ViewModelBaseGUIRechentool
    {
        internal ElterngeldRechnerViewModel()
        {
            Name = "Elterngeldrechner";
            InitSidebarAndFaq();

            Rechner = new ElterngeldRechner();
            AddEventHandler(Rechner.Eingaben);

            Calculate();
        }

        public ElterngeldRechner Rechner { get; private set; }

        public ElterngeldRechnerEingaben Eingaben { get { return Rechner.Eingaben; } }

        public ElterngeldRechnerErgebnisse Ergebnisse { get { return Rechner.Ergebnisse; } }

        protected override void Calculate()
        {
            Rechner.Berechnen();
            OnPropertyChanged("Ergebnisse");
        }
    }
}
