/*
 * Holds ten license prices: main license, secondary license and terminal server, each with upgrade
 * and update variants. They are plain get/set properties over private double fields, with no
 * validation or computation. DeepCopy returns an independent copy of all ten.
 */
namespace Finanzplaner
{
    #region Classes

    public sealed class RegistrierungPreise
    {
        #region Private Fields

        /// <summary>
        /// Every price stays 0 until its property is set.
        /// </summary>
        private double mHauptlizenz;
        private double mHauptlizenzUpgrade;
        private double mHauptlizenzUpdate;
        private double mHauptlizenzUpgradeUpdate;
        private double mNebenlizenz;
        private double mNebenlizenzUpgrade;
        private double mNebenlizenzUpdate;
        private double mNebenlizenzUpgradeUpdate;
        private double mTerminalServer;
        private double mTerminalServerUpdate;
        #endregion

        #region Konstruktoren

        public RegistrierungPreise()
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// MemberwiseClone copies each field. Because every field is a double, the copy shares
        /// nothing with the original, so setting a price on one does not change the other.
        /// </summary>
        public RegistrierungPreise DeepCopy()
        {
            return (RegistrierungPreise)MemberwiseClone();
        }

        #endregion

        #region Public Properties

        public double Hauptlizenz
        {
            get { return mHauptlizenz; }
            set { mHauptlizenz = value; }
        }

        public double HauptlizenzUpgrade
        {
            get { return mHauptlizenzUpgrade; }
            set { mHauptlizenzUpgrade = value; }
        }

        public double HauptlizenzUpdate
        {
            get { return mHauptlizenzUpdate; }
            set { mHauptlizenzUpdate = value; }
        }

        public double HauptlizenzUpgradeUpdate
        {
            get { return mHauptlizenzUpgradeUpdate; }
            set { mHauptlizenzUpgradeUpdate = value; }
        }

        public double Nebenlizenz
        {
            get { return mNebenlizenz; }
            set { mNebenlizenz = value; }
        }

        public double NebenlizenzUpgrade
        {
            get { return mNebenlizenzUpgrade; }
            set { mNebenlizenzUpgrade = value; }
        }

        public double NebenlizenzUpdate
        {
            get { return mNebenlizenzUpdate; }
            set { mNebenlizenzUpdate = value; }
        }

        public double NebenlizenzUpgradeUpdate
        {
            get { return mNebenlizenzUpgradeUpdate; }
            set { mNebenlizenzUpgradeUpdate = value; }
        }

        public double TerminalServer
        {
            get { return mTerminalServer; }
            set { mTerminalServer = value; }
        }

        public double TerminalServerUpdate
        {
            get { return mTerminalServerUpdate; }
            set { mTerminalServerUpdate = value; }
        }

        #endregion
    }

    #endregion
}
