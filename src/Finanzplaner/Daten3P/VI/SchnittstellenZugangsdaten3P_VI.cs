/*
 * Holds three string values, each exposed through a property that reads and writes its own private
 * field without checks, so null or empty values are stored and returned as given. Each property
 * carries a Fall3PProp attribute whose only non-empty setting is DatenTyp "String".
 */
using System;

namespace Finanzplaner.Daten3P.VI
{
    public sealed class SchnittstellenZugangsdaten3P_VI
    {

        /// <summary>
        /// Leaves all three fields null until their setters are called.
        /// </summary>
        public SchnittstellenZugangsdaten3P_VI()
        {

        }

        [Fall3PProp(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
        public string Account
        {
            get
            {
                return account;
            }
            set
            {
                account = value;
            }
        }

        [Fall3PProp(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
        public string Username
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }

        [Fall3PProp(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        /// <summary>
        /// Backing fields; each is read and written only by its matching property.
        /// </summary>
        private string account;
        private string username;
        private string password;
    }
}
