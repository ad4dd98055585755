/*
 * Holds a single string identifier, finoOSID, which stays null until set.
 */
namespace Finanzplaner.Schnittstellen.Fino
{
    public class User
    {
        public User()
        {
        }

        #region --Dateneingabe--

        private string _finoOSID;
        public string finoOSID
        {
            get { return this._finoOSID; }
            set { this._finoOSID = value; }
        }
        #endregion
    }
}
