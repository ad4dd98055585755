using System.Windows;
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
       /// <summary>
       /// darstellungsart bei zero float oder double
       /// </summary>
    public enum eStringFormatZero
    {
        /// <summary>
        /// value is 0 and therefore the default display for zero.
        /// </summary>
        value,line,empty
    }
}
