/*
 * Holds an account, username and password as three plain string properties, each backed by its own
 * private field.
 */
using System;

namespace Finanzplaner.Daten3P.V3
{
    public sealed class SchnittstellenZugangsdaten3P_V3
    {
        /// <summary>
        /// These fields start as null, and the properties store and return any value, including
        /// null, unchanged.
        /// </summary>
        string
            _Account,
            _Username,
            _Password;

        public SchnittstellenZugangsdaten3P_V3()
        {
        }

        /// <summary>
        /// All three properties carry the same Fall3PProp attribute arguments, with DatenTyp set to
        /// String.
        /// </summary>
        [Fall3PProp(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
        public string Account { get => _Account; set => _Account = value; }

        [Fall3PProp(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
        public string Username { get => _Username; set => _Username = value; }

        [Fall3PProp(NameGUI = "", MaxValue = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MinValue = "")]
        public string Password { get => _Password; set => _Password = value; }
    }
}
