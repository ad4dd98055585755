/*
 * Plain data holder with an empty constructor and get/set properties over five fields. It runs no
 * logic, and every collection stays null until a caller assigns one.
 */
#region Using
using System.Collections.Generic;
using System.Collections;

#endregion

namespace Finanzplaner
{
    public sealed class TooltipTableObject
    {
        #region Fields
        private List<string> _headerDefs;
        /// <summary>
        /// ArrayList fields accept elements of any type, so readers must cast what they take out.
        /// Only the header definitions are typed as strings.
        /// </summary>
        private ArrayList _headerDisplayValues;
        private ArrayList _contentDefs;
        private ArrayList _footerDefs;
        private eHinweisType _hinweisType;
        #endregion

        #region Properties
        public List<string> HeaderDefs { get => _headerDefs; set => _headerDefs = value; }
        public ArrayList HeaderDisplayValues { get => _headerDisplayValues; set => _headerDisplayValues = value; }
        public ArrayList ContentDefs { get => _contentDefs; set => _contentDefs = value; }
        public ArrayList FooterDefs { get => _footerDefs; set => _footerDefs = value; }
        public eHinweisType HinweisType { get => _hinweisType; set => _hinweisType = value; }
        #endregion

        #region Constructor
        public TooltipTableObject()
        {
        }
        #endregion
    }
}
