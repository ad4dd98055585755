/*
 * Lists the value formats a comparison handles. Each is tagged with a StringValueAttribute whose
 * text equals the member name.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Daten3P.Comparer
{
    /// <summary>
    /// Shares its simple name with Finanzplaner.Allgemein.Charts.eValueType, so code importing both
    /// namespaces must qualify which one it means.
    /// </summary>
    public enum eValueType
    {
        /// <summary>
        /// undefined is 0, so an unset value reads as undefined rather than as a real format.
        /// </summary>
        [StringValueAttribute("undefined")]
        undefined,

        [StringValueAttribute("Date")]
        Date,

        [StringValueAttribute("Integer")]
        Integer,
        
        [StringValueAttribute("EuroMitCent")]
        EuroMitCent,

        [StringValueAttribute("EuroOhneCent")]
        EuroOhneCent,

        [StringValueAttribute("Double2Decimals")]
        Double2Decimals,

        [StringValueAttribute("Prozent")]
        Prozent,

        [StringValueAttribute("Prozenz3Decimals")]
        Prozenz3Decimals,

        [StringValueAttribute("YearsMonths")]
        YearsMonths,

        [StringValueAttribute("Years")]
        Years,

        [StringValueAttribute("Months")]
        Months,

        [StringValueAttribute("Days")]
        Days,

        [StringValueAttribute("Boolean")]
        Boolean,

        [StringValueAttribute("Enumeration")]
        Enumeration,

        [StringValueAttribute("Object")]
        Object,

        [StringValueAttribute("List")]
        List,

        [StringValueAttribute("Text")]
        Text,

        [StringValueAttribute("Liter")]
        Liter
    }
}
