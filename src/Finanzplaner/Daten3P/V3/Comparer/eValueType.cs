/*
 * Names the kind of value a compared field holds. Each StringValue text equals its member name.
 * undefined is 0 and so is what an unset field of this type holds.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Comparer
{
    public enum eValueType
    {
        [StringValue("undefined")] undefined = 0,
        [StringValue("Date")] Date = 1,
        [StringValue("Integer")] Integer = 2,
        [StringValue("EuroMitCent")] EuroMitCent = 3,
        [StringValue("EuroOhneCent")] EuroOhneCent = 4,
        [StringValue("Double2Decimals")] Double2Decimals = 5,
        [StringValue("Prozent")] Prozent = 6,
        [StringValue("Prozenz3Decimals")] Prozenz3Decimals = 7,
        /// <summary>
        /// YearsMonths, Years, Months and Days are separate duration kinds with their own values
        /// from 8 to 11, so a combined years-and-months value is not the same kind as either part
        /// alone.
        /// </summary>
        [StringValue("YearsMonths")] YearsMonths = 8,
        [StringValue("Years")] Years = 9,
        [StringValue("Months")] Months = 10,
        [StringValue("Days")] Days = 11,
        [StringValue("Boolean")] Boolean = 12,
        [StringValue("Enumeration")] Enumeration = 13,
        [StringValue("Object")] Object = 14,
        [StringValue("List")] List = 15,
        [StringValue("Text")] Text = 16,
        [StringValue("Liter")] Liter = 17
    }
}
