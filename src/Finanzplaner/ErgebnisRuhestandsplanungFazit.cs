/*
 * Holds the texts of a retirement-planning conclusion: three full text parts, two short parts, a
 * tooltip and a visibility flag. All of them are set from outside, and Reset empties them
 * together.
 */
using System;

namespace Finanzplaner
{
    public sealed class ErgebnisRuhestandsplanungFazit : ViewModel.ViewModelBaseResults
    {
        private eVisibility sichtbar;
        private string text1;
        private string text2;
        private string text3;
        private string text1Short;
        private string text2Short;
        private string toolTipText;

        public eVisibility Sichtbar
        {
            get { return sichtbar; }
            set { sichtbar = value; }
        }

        public string Text1
        {
            get { return text1; }
            set { text1 = value; }
        }

        public string Text2
        {
            get { return text2; }
            set { text2 = value; }
        }

        public string Text3
        {
            get { return text3; }
            set { text3 = value; }
        }

        public string TextGesamt
        {
            // Joins the parts with single spaces and trims only the ends, so an empty middle part
            // leaves a double space. For example, "A", "", "C" gives "A  C", while "A", "", ""
            // gives "A". Null parts concatenate as empty.
            get { return (Text1 + " " + Text2 + " " + Text3).Trim(); }
        }

        public string Text1Short
        {
            get { return text1Short; }
            set { text1Short = value; }
        }

        public string Text2Short
        {
            get { return text2Short; }
            set { text2Short = value; }
        }

        /// <summary>
        /// Clears every text, the tooltip included, and collapses the visibility, so a hidden
        /// conclusion keeps no leftovers from an earlier result.
        /// </summary>
        public void Reset()
        {
            Text1 = string.Empty;
            Text2 = string.Empty;
            Text3 = string.Empty;
            Text1Short = string.Empty;
            Text2Short = string.Empty;
            Sichtbar = eVisibility.Collapsed;
            ToolTipText = string.Empty;
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; }
        }
    }
}
