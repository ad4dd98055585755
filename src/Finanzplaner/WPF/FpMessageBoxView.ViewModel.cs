/*
 * Backs a four-button question box: each button command invokes the matching public Dele field.
 * The creator must assign all four fields before the buttons are used, and Text raises a change
 * event only when the new value differs.
 */
using Finanzplaner.ViewModel;
using Evtatia;
using System.Windows.Input;
using System.Windows;
using Finanzplaner.WPF;
using Finanzplaner.Common;

namespace Finanzplaner.WPF
{
    sealed class FpMessageBoxViewModel : ViewModelBaseGUI
    {

        /// <summary>
        /// Invoked with no arguments by the button commands; a field left unassigned cannot be
        /// called when its button is clicked.
        /// </summary>
        public Dele Ja;
        public Dele JaAlle;
        public Dele Nein;
        public Dele NeinAlle;

        // commands
        public ICommand btnJaClicked { get; set; }
        public ICommand btnJaAlleClicked { get; set; }
        public ICommand btnNeinClicked { get; set; }
        public ICommand btnNeinAlleClicked { get; set; }


        internal FpMessageBoxViewModel()
        {
            btnJaClicked = new DelegateCommand(btnJaClickedAction);
            btnJaAlleClicked = new DelegateCommand(btnJaAlleClickedAction);
            btnNeinClicked = new DelegateCommand(btnNeinClickedAction);
            btnNeinAlleClicked = new DelegateCommand(btnNeinAlleClickedAction);
        }

        /// <summary>
        /// Public backing field; writing it directly bypasses the change event that the Text setter
        /// raises.
        /// </summary>
        public string _Text;
        public string Text
        {
            get { return _Text; }
            set
            {
                if (value != _Text)
                {
                    _Text = value;
                    OnPropertyChanged("Text");
                }
            }
        }

        private void btnJaClickedAction(object a)
        {
            Ja();
        }
        private void btnJaAlleClickedAction(object a)
        {
            JaAlle();
        }
        private void btnNeinClickedAction(object a)
        {
            Nein();
        }

        private void btnNeinAlleClickedAction(object a)
        {
            NeinAlle();
        }

    }
}
