namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// describes a Point in a room
    /// </summary>
    public sealed class DreiD_Point
    {
        /// <summary>
        /// public and writable, with no range checks
        /// </summary>
        public double x, y, z;

        public DreiD_Point(double X, double Y, double Z)
        {
            x = X; y = Y; z = Z;
        }

        /// <summary>
        /// a point made without values starts at the origin (0, 0, 0)
        /// </summary>
        public DreiD_Point()
        {
            x = y = z = 0;
        }
    }
}
