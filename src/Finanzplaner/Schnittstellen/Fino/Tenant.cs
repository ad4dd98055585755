/*
 * Holds three string properties describing a tenant. Each stays null until assigned and is stored
 * as given, with no checks.
 */
namespace Finanzplaner.Schnittstellen.Fino
{
    public class Tenant
    {
        public Tenant()
        {
        }

        #region --Dateneingabe--
        private string _color;
        public string color
        {
            get { return this._color; }
            set { this._color = value; }
        }

        /// <summary>
        /// Kept as a plain string; its format is not checked.
        /// </summary>
        private string _logoUrl;
        public string logoUrl
        {
            get { return this._logoUrl; }
            set { this._logoUrl = value; }
        }
        private string _name;
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }
        #endregion
    }
}
