using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Cost entry of the AGSt calculator, opened as a child window: it shows the cost inputs of the
    /// fund investment and of the fund-linked policy. They are the calculator's own input objects,
    /// so every change reaches the calculator, which recalculates on changes of its inputs.
    /// </summary>
    sealed class AGSTKostenerfassungModel : ViewModelBase
    {
        private readonly AGSTrechnerViewModel _parent;

        public AGSTKostenerfassungModel(AGSTrechnerViewModel parent)
        {
            _parent = parent;
        }

        /// <summary>Inputs of the calculator that opened the window.</summary>
        public AGStEingaben Eingaben => _parent.Eingaben;

        /// <summary>Return and costs of the fund investment.</summary>
        public AGStVorgaben Fondsanlage => _parent.Eingaben.Fondsanlage;

        /// <summary>Return and costs of the fund-linked policy.</summary>
        public AGStVorgaben Fondspolice => _parent.Eingaben.Fondspolice;
    }
}
