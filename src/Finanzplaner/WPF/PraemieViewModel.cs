/*
 * Shows one list of premium-savings entries, either interest or premiums, chosen by a constructor
 * flag. The PraemienSparen calculator takes its inputs from the shared XmlDataWPF data. The flag
 * decides both which list PraemieList returns and which list AddPraemieCommand extends.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Finanzplaner.ViewModel;
using Finanzplaner.Rechner;
using Finanzplaner.SharedEnums;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.WPF.Controls;

namespace Finanzplaner.WPF
{
    internal sealed class PraemieViewModel: ViewModelBaseGUI 
    {

        /// <summary>
        /// Fixed at construction. True selects Eingaben.Zinsen and false selects Eingaben.Praemien,
        /// for both reading and adding.
        /// </summary>
        private Boolean Zinsen;
        public PraemienSparen _rechner;

        public PraemieViewModel(Boolean zinsen)
        {
            _rechner = new PraemienSparen();
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.PraemienSparen;
            AddPraemieCommand = new DelegateCommand(AddPraemieCommandAction);
            Zinsen = zinsen;
        }

        public PraemienSparenEingaben Eingaben
        {
            get { return _rechner.Eingaben; }
        }

        public PraemienSparen Rechner
        {
            get { return _rechner; }
        }

        /// <summary>
        /// After the base calculation, the list and the inputs are re-announced so that bound views
        /// re-read them.
        /// </summary>
        protected override void Calculate()
        {
            base.Calculate();
            OnPropertyChanged("PraemieList");
            OnPropertyChanged("Eingaben");
           
        }

        public FpList<PraemieEintrag> PraemieList
        {
            get {
                if (Zinsen)
                {
                    return Eingaben.Zinsen.Liste;
                }
                return Eingaben.Praemien.Liste;  
            }
        }

        // AddPraemieCommand
        public ICommand AddPraemieCommand { get; set; }
        private void AddPraemieCommandAction(object parameter)
        {
            if (Zinsen)
            {
                Eingaben.Zinsen.Add();
                return;
            }
            Eingaben.Praemien.Add();
        }        
    }
}
