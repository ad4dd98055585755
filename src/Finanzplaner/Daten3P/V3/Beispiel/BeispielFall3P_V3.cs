/*
 * Defines the sealed partial class BeispielFall3P_V3 with an explicit public parameterless
 * constructor.
 */
using Finanzplaner.Daten3P.V3;
using Finanzplaner.Ressourcen;
using Newtonsoft.Json;

namespace Finanzplaner.Daten3P.V3.Beispiel
{
    public sealed partial class BeispielFall3P_V3
    {
        #region Konstruktoren

        /// <summary>
        /// The body is empty, so creating an instance runs no extra setup.
        /// </summary>
        public BeispielFall3P_V3()
        {
        }

        #endregion // Konstruktoren
    }
}
