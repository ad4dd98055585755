/*
 * File types by extension, each StringValue text equal to its member name. other is 0 and so is
 * the default.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eFileType3P_V3
    {
        [StringValue("other")] other = 0,
        /// <summary>
        /// jpg and jpeg are separate values, 1 and 2, so a check for JPEG files has to test both.
        /// </summary>
        [StringValue("jpg")] jpg = 1,
        [StringValue("jpeg")] jpeg = 2,
        [StringValue("png")] png = 3,
        [StringValue("doc")] doc = 4,
        [StringValue("docx")] docx = 5,
        [StringValue("ppt")] ppt = 6,
        [StringValue("pptx")] pptx = 7,
        [StringValue("xls")] xls = 8,
        [StringValue("xlsx")] xlsx = 9,
        [StringValue("csv")] csv = 10,
        [StringValue("txt")] txt = 11,
        [StringValue("pdf")] pdf = 12,
        [StringValue("webp")] webp = 13
    }
}
