/*
 * Holds, for one side of the body, a yes/no flag for each limb, finger, toe and sense organ that
 * the Gliedertaxe treats as lost or unusable. Every flag is a private field behind a property
 * whose setter calls OnPropertyChanged from ViewModelBase only when the value really changes, so
 * bound views refresh once per change and repeated writes of the same value stay silent. All
 * properties carry the same XMLParser attribute with the arguments 0, 1 and an empty string. The
 * class holds no rule of its own, and whoever reads the flags evaluates them.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Eine Körperseite der Gliedertaxe im Unfallrenten-Rechner: welche Glieder und Sinnesorgane
    /// dieser Seite als verloren oder funktionsunfähig angenommen werden.
    /// </summary>
    public sealed class GliedertaxeSeite : ViewModelBase
    {
        private bool _Auge;
        /// <summary>
        /// Every flag here carries this attribute with identical arguments, so a new flag needs it
        /// too if it is to be handled like its siblings.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool Auge
        {
            get { return _Auge; }
            // The guard returns without notifying when the value is unchanged. The string passed
            // must match the property name exactly, or bindings wait for a name that is never
            // raised.
            set { if (value != _Auge) { _Auge = value; OnPropertyChanged("Auge"); } }
        }

        private bool _Gehoehr;
        [XMLParser(0, 1, "")]
        public bool Gehoehr
        {
            get { return _Gehoehr; }
            // The property and its notification string share this exact spelling. Renaming one
            // without the other breaks change notification for views bound to it.
            set { if (value != _Gehoehr) { _Gehoehr = value; OnPropertyChanged("Gehoehr"); } }
        }

        private bool _Arm_im_Schultergelenk;
        [XMLParser(0, 1, "")]
        public bool Arm_im_Schultergelenk
        {
            get { return _Arm_im_Schultergelenk; }
            set { if (value != _Arm_im_Schultergelenk) { _Arm_im_Schultergelenk = value; OnPropertyChanged("Arm_im_Schultergelenk"); } }
        }

        private bool _Daumen;
        [XMLParser(0, 1, "")]
        public bool Daumen
        {
            get { return _Daumen; }
            set { if (value != _Daumen) { _Daumen = value; OnPropertyChanged("Daumen"); } }
        }

        private bool _Zeigefinger;
        [XMLParser(0, 1, "")]
        public bool Zeigefinger
        {
            get { return _Zeigefinger; }
            set { if (value != _Zeigefinger) { _Zeigefinger = value; OnPropertyChanged("Zeigefinger"); } }
        }

        private bool _Mittelfinger;
        [XMLParser(0, 1, "")]
        public bool Mittelfinger
        {
            get { return _Mittelfinger; }
            set { if (value != _Mittelfinger) { _Mittelfinger = value; OnPropertyChanged("Mittelfinger"); } }
        }

        private bool _Ringfinger;
        [XMLParser(0, 1, "")]
        public bool Ringfinger
        {
            get { return _Ringfinger; }
            set { if (value != _Ringfinger) { _Ringfinger = value; OnPropertyChanged("Ringfinger"); } }
        }

        private bool _Kleiner_Finger;
        [XMLParser(0, 1, "")]
        public bool Kleiner_Finger
        {
            get { return _Kleiner_Finger; }
            set { if (value != _Kleiner_Finger) { _Kleiner_Finger = value; OnPropertyChanged("Kleiner_Finger"); } }
        }

        private bool _Hand_im_Handgelenk;
        [XMLParser(0, 1, "")]
        public bool Hand_im_Handgelenk
        {
            get { return _Hand_im_Handgelenk; }
            set { if (value != _Hand_im_Handgelenk) { _Hand_im_Handgelenk = value; OnPropertyChanged("Hand_im_Handgelenk"); } }
        }

        private bool _Arm_bis_oberhalb_des_Ellebogengelenks;
        [XMLParser(0, 1, "")]
        public bool Arm_bis_oberhalb_des_Ellebogengelenks
        {
            get { return _Arm_bis_oberhalb_des_Ellebogengelenks; }
            // Above-elbow and below-elbow are independent flags. Nothing in this class keeps them
            // exclusive, so both can be true at the same time.
            set { if (value != _Arm_bis_oberhalb_des_Ellebogengelenks) { _Arm_bis_oberhalb_des_Ellebogengelenks = value; OnPropertyChanged("Arm_bis_oberhalb_des_Ellebogengelenks"); } }
        }

        private bool _Arm_bis_unterhalb_des_Ellebogengelenks;
        [XMLParser(0, 1, "")]
        public bool Arm_bis_unterhalb_des_Ellebogengelenks
        {
            get { return _Arm_bis_unterhalb_des_Ellebogengelenks; }
            set { if (value != _Arm_bis_unterhalb_des_Ellebogengelenks) { _Arm_bis_unterhalb_des_Ellebogengelenks = value; OnPropertyChanged("Arm_bis_unterhalb_des_Ellebogengelenks"); } }
        }

        private bool _Bein_ueber_der_Mitte_des_Oberschenkels;
        [XMLParser(0, 1, "")]
        public bool Bein_ueber_der_Mitte_des_Oberschenkels
        {
            get { return _Bein_ueber_der_Mitte_des_Oberschenkels; }
            // The four leg levels are separate flags with no link between them. Setting one never
            // clears another.
            set { if (value != _Bein_ueber_der_Mitte_des_Oberschenkels) { _Bein_ueber_der_Mitte_des_Oberschenkels = value; OnPropertyChanged("Bein_ueber_der_Mitte_des_Oberschenkels"); } }
        }

        private bool _Bein_bis_zur_Mitte_des_Oberschenkels;
        [XMLParser(0, 1, "")]
        public bool Bein_bis_zur_Mitte_des_Oberschenkels
        {
            get { return _Bein_bis_zur_Mitte_des_Oberschenkels; }
            set { if (value != _Bein_bis_zur_Mitte_des_Oberschenkels) { _Bein_bis_zur_Mitte_des_Oberschenkels = value; OnPropertyChanged("Bein_bis_zur_Mitte_des_Oberschenkels"); } }
        }

        private bool _Bein_bis_unterhalb_des_Knies;
        [XMLParser(0, 1, "")]
        public bool Bein_bis_unterhalb_des_Knies
        {
            get { return _Bein_bis_unterhalb_des_Knies; }
            set { if (value != _Bein_bis_unterhalb_des_Knies) { _Bein_bis_unterhalb_des_Knies = value; OnPropertyChanged("Bein_bis_unterhalb_des_Knies"); } }
        }

        private bool _Bein_bis_zur_Mitte_des_Unterschenkels;
        [XMLParser(0, 1, "")]
        public bool Bein_bis_zur_Mitte_des_Unterschenkels
        {
            get { return _Bein_bis_zur_Mitte_des_Unterschenkels; }
            set { if (value != _Bein_bis_zur_Mitte_des_Unterschenkels) { _Bein_bis_zur_Mitte_des_Unterschenkels = value; OnPropertyChanged("Bein_bis_zur_Mitte_des_Unterschenkels"); } }
        }

        private bool _Fuss_im_Fußgelenk;
        [XMLParser(0, 1, "")]
        public bool Fuss_im_Fußgelenk
        {
            get { return _Fuss_im_Fußgelenk; }
            // The name mixes ss and ß, and the notification string repeats that mix character for
            // character.
            set { if (value != _Fuss_im_Fußgelenk) { _Fuss_im_Fußgelenk = value; OnPropertyChanged("Fuss_im_Fußgelenk"); } }
        }

        private bool _Grosser_Zeh;
        [XMLParser(0, 1, "")]
        public bool Grosser_Zeh
        {
            get { return _Grosser_Zeh; }
            set { if (value != _Grosser_Zeh) { _Grosser_Zeh = value; OnPropertyChanged("Grosser_Zeh"); } }
        }

        private bool _Kleiner_Zeh;
        [XMLParser(0, 1, "")]
        public bool Kleiner_Zeh
        {
            get { return _Kleiner_Zeh; }
            set { if (value != _Kleiner_Zeh) { _Kleiner_Zeh = value; OnPropertyChanged("Kleiner_Zeh"); } }
        }

        private bool _Zeh1;
        [XMLParser(0, 1, "")]
        public bool Zeh1
        {
            get { return _Zeh1; }
            // Zeh1, Zeh2 and Zeh3 are plain flags beside Grosser_Zeh and Kleiner_Zeh, and this
            // class gives them no further meaning.
            set { if (value != _Zeh1) { _Zeh1 = value; OnPropertyChanged("Zeh1"); } }
        }

        private bool _Zeh2;
        [XMLParser(0, 1, "")]
        public bool Zeh2
        {
            get { return _Zeh2; }
            set { if (value != _Zeh2) { _Zeh2 = value; OnPropertyChanged("Zeh2"); } }
        }

        private bool _Zeh3;
        [XMLParser(0, 1, "")]
        public bool Zeh3
        {
            get { return _Zeh3; }
            set { if (value != _Zeh3) { _Zeh3 = value; OnPropertyChanged("Zeh3"); } }
        }
    }
}
