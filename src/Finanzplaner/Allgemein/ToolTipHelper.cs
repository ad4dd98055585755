/*
 * Builds an HTML table as a string for tooltips by appending markup to one private field. Callers
 * open and close each part themselves, usually StartTable, AddHeader, StartBody, AddBodyEntry per
 * row, EndBody, AddFooter, EndTable, then GetValue. Nothing checks that order or that tags are
 * balanced. Each cell's inline style comes from its alignment, bold and red flags.
 */
namespace Finanzplaner.Allgemein
{
    using System.Collections.Generic;

    public sealed class ToolTipHelper
    {
        /// <summary>
        /// Grows with every call and is never reset, so one instance builds one table.
        /// </summary>
        string tableString = "";

        public ToolTipHelper()
        {
        }

        public void StartTable()
        {
            this.tableString += "<table class='table table-striped'>";
        }

        public void EndTable()
        {
            this.tableString += "</table>";
        }

        public void AddHeader(List<ToolTipHelperTD> tds)
        {
            // A null or empty list adds nothing, not even an empty row.
            if (tds == null || tds.Count == 0) return;
            this.tableString += "<thead><tr>";
            foreach (var td in tds)
            {
                // Header cells use th, while body and footer cells use td; all of them share the
                // same style rule.
                this.tableString += "<th style='" + GetStyleFromAlignmentAndType(td.Alignment, td.Bold, td.red) + "'>" + td.Content + "</th>";
            }
            this.tableString += "</tr></thead>";
        }

        public void StartBody()
        {
            this.tableString += "<tbody>";
        }

        public void EndBody()
        {
            this.tableString += "</tbody>";
        }

        public void AddBodyEntry(List<ToolTipHelperTD> tds)
        {
            if (tds == null || tds.Count == 0) return;

            this.tableString += "<tr>";
            for (int i = 0; i < tds.Count; i++)
            {
                this.tableString += "<td style='" + GetStyleFromAlignmentAndType(tds[i].Alignment, tds[i].Bold, tds[i].red) + "'>" + tds[i].Content + "</td>";
            }

            this.tableString += "</tr>";
        }

        public string GetValue()
        {
            return this.tableString;
        }

        private string GetStyleFromAlignmentAndType(eTableHelperAlignment alignment, bool bold, bool red)
        {
            // Always starts with background-color: inherit; and then adds alignment, bold and
            // colour in that order. Example: right and bold give "background-color:
            // inherit;text-align:right;font-weight:bold;". An alignment other than left, center or
            // right adds no text-align.
            string retVal = "";

            retVal += "background-color: inherit;";

            if (alignment == eTableHelperAlignment.left)
            {
                retVal += "text-align:left;";
            }
            else if (alignment == eTableHelperAlignment.center)
            {
                retVal += "text-align:center;";
            }
            else if (alignment == eTableHelperAlignment.right)
            {
                retVal += "text-align:right;";
            }

            if (bold)
            {
                retVal += "font-weight:bold;";
            }
            if (red)
            {
                retVal += "color:red;";
            }

            return retVal;
        }

        public void AddFooter(List<ToolTipHelperTD> tds)
        {
            if (tds == null || tds.Count == 0) return;
            this.tableString += "<tfoot><tr>";
            for (int i = 0; i < tds.Count; i++)
            {
                this.tableString += "<td style='" + GetStyleFromAlignmentAndType(tds[i].Alignment, tds[i].Bold, tds[i].red) + "'>" + tds[i].Content + "</td>";
            }

            this.tableString += "</tr></tfoot>";
        }
    }

    /// <summary>
    /// Describes one cell: its content goes between the tags as given, and the red flag switches
    /// the text colour to red.
    /// </summary>
    public sealed class ToolTipHelperTD
    {
        private string content = "";
        public string Content
        {
            get { return this.content; }
            set { this.content = value; }
        }
        private eTableHelperAlignment alignment;
        public eTableHelperAlignment Alignment
        {
            get { return this.alignment; }
            set { this.alignment = value; }
        }
        private bool bold;
        public bool Bold
        {
            get { return this.bold; }
            set { this.bold = value; }
        }
        private bool isRed;
        public bool red
        {
            get { return this.isRed; }
            set { this.isRed = value; }
        }
    }
}
