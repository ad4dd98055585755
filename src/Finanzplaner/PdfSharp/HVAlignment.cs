using DrawingWrapper;
using Finanzplaner.PdfSharp;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// Horizontal Text Alignment.
    /// </summary>
	public enum HAlignment
    {
        /// <summary>
        /// Numbering starts at 1, so default(HAlignment) is 0 and matches no named member.
        /// </summary>
        left = 1,
        center,
        right,
        // Spellings the reports use for the same three alignments.
        Left = left, LEFT = left, Center = center, CENTER = center, Right = right, RIGHT = right
    };

    /// <summary>
    /// Vertical Text Alignment.
    /// </summary>
	public enum VAlignment
    {
        /// <summary>
        /// Like HAlignment, numbering starts at 1, so 0 is not a named member.
        /// </summary>
        top = 1,
        center,
        bottom,
        // Spellings the reports use; middle is the vertical centre.
        Top = top, Center = center, CENTER = center, middle = center, Middle = center, MIDDLE = center, Bottom = bottom, BOTTOM = bottom
    };
}
