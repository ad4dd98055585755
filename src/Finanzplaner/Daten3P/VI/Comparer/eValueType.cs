/*
 * Value kinds for compared fields, from dates and money amounts to percentages, durations, flags,
 * enums, objects, lists, text and litres. Each StringValue text equals its member name exactly.
 * undefined is 0, so a field whose kind was never set defaults to it.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.VI.Comparer
{
    public enum eValueType
    {
        [StringValue("undefined")]
        undefined,
        [StringValue("Date")]
        Date,
        [StringValue("Integer")]
        Integer,
        [StringValue("EuroMitCent")]
        EuroMitCent,
        [StringValue("EuroOhneCent")]
        EuroOhneCent,
        [StringValue("Double2Decimals")]
        Double2Decimals,
        [StringValue("Prozent")]
        Prozent,
        [StringValue("Prozenz3Decimals")]
        Prozenz3Decimals,
        [StringValue("YearsMonths")]
        YearsMonths,
        [StringValue("Years")]
        Years,
        [StringValue("Months")]
        Months,
        [StringValue("Days")]
        Days,
        [StringValue("Boolean")]
        Boolean,
        [StringValue("Enumeration")]
        Enumeration,
        [StringValue("Object")]
        Object,
        [StringValue("List")]
        List,
        [StringValue("Text")]
        Text,
        [StringValue("Liter")]
        Liter
    }
}
