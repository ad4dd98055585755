namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// Which cell borders a table draws, for borders(IEnumerable&lt;Cell&gt;, BorderPosition).
    /// </summary>
    public enum BorderPosition
    {
        /// <summary>The horizontal lines only: top and bottom of each cell.</summary>
        Horizontal
    }
}
