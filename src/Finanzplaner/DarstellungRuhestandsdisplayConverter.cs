using System;
using Finanzplaner.SharedEnums;

namespace Finanzplaner
{
    /// <summary>
    /// Text of a view of the retirement display (the StringValue of the member), as the option
    /// line of the retirement planning shows it.
    /// </summary>
    public sealed class DarstellungRuhestandsdisplayConverter
    {

        #region Public Methods

        public static string Convert(eDarstellungRuhestandsdisplay e)
        {
            return e.stringValueOf();
        }
        #endregion
    }
}
