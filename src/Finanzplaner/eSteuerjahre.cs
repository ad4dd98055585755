/*
 * Tax years from 2024 back to 2005, each member's StringValue holding just the year as text.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    
    /// <summary>
    /// Values descend by year: Steuerjahr2024 is 0 and Steuerjahr2005 is 19, so year equals 2024
    /// minus value for this list only; adding a newer year at the top would renumber every member,
    /// while appending below 2005 would not.
    /// </summary>
    public enum eSteuerjahre
    {
        [StringValue("2024")]
        Steuerjahr2024,
        [StringValue("2023")]
        Steuerjahr2023,
        [StringValue("2022")]
        Steuerjahr2022,
        [StringValue("2021")]
        Steuerjahr2021,
        [StringValue("2020")]
        Steuerjahr2020,
        [StringValue("2019")]
        Steuerjahr2019,
        [StringValue("2018")]
        Steuerjahr2018,
        [StringValue("2017")]
        Steuerjahr2017,
        [StringValue("2016")]
        Steuerjahr2016,
        [StringValue("2015")]
        Steuerjahr2015,
        [StringValue("2014")]
        Steuerjahr2014,
        [StringValue("2013")]
        Steuerjahr2013,
        [StringValue("2012")]
        Steuerjahr2012,
        [StringValue("2011")]
        Steuerjahr2011,
        [StringValue("2010")]
        Steuerjahr2010,
        [StringValue("2009")]
        Steuerjahr2009,
        [StringValue("2008")]
        Steuerjahr2008,
        [StringValue("2007")]
        Steuerjahr2007,
        [StringValue("2006")]
        Steuerjahr2006,
        [StringValue("2005")]
        Steuerjahr2005
    }
}
