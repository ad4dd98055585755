/*
 * Builds one flat Exception from a fixed code-part name, a caller-given cause and a caught
 * exception's message, so every throw from one instance carries the same location prefix.
 */
using System;

namespace Finanzplaner.Allgemein
{
    public sealed class ExceptionThrower
    {
        #region FIELDS
        /// <summary>
        /// Name des zu untersuchenden Codebereichs
        /// </summary>
        private string m_NameOfCodepart = string.Empty;
        #endregion FIELDS


        #region CONSTRUCTURS
        /// <summary>
        /// Initialisiert eine neue Instanz der Finanzplaner.Allgemein.ExceptionThrower
        /// </summary>
        public ExceptionThrower(string NameOfCodepart)
        {
            this.m_NameOfCodepart = NameOfCodepart;
        }
        #endregion CONSTRUCTURS


        #region FUNCTIONS
        public void Throw(string s, Exception e)
        {
            string error = "Fehler in " + this.m_NameOfCodepart + "! Ursache: " + s + " Exception: " + e.Message;
            // The outer exception contributes only its Message, while an inner exception is
            // appended in full through ToString.
            if (e.InnerException != null)
            {
                error += " InnerException: " + e.InnerException.ToString();
            }
            // The new exception has no InnerException set, so the original details survive only as
            // text in the message.
            throw new Exception(error);
        }
        #endregion FUNCTIONS
    }
}
