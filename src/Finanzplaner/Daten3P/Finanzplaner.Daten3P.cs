/*
 * Holds an account, a user name and a password as three separate string properties, each reading
 * and writing its own private field and marked with Fall3PProp metadata.
 */
using System;
using Finanzplaner.Ressourcen;
using Finanzplaner.SharedEnums;

namespace Finanzplaner.Daten3P
{
    public sealed class SchnittstellenZugangsdaten3P
    {
        private string _Account;
        /// <summary>
        /// Nothing is set up here, so all three properties stay null until assigned.
        /// </summary>
        public SchnittstellenZugangsdaten3P()
        {

        }

        /// <summary>
        /// DatenTyp gets nameof(String), which evaluates to the text "String".
        /// </summary>
        [Fall3PProp(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = nameof(String), MinValue = "")]
        public string Account
        {
            get { return _Account; }
            set { _Account = value; }
        }
        private string _Username;
        [Fall3PProp(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = nameof(String), MinValue = "")]
        public string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }
        private string _Password;
        [Fall3PProp(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = nameof(String), MinValue = "")]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

    }
}
