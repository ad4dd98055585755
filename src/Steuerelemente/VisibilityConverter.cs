using Finanzplaner;
using System.Windows;

namespace Steuerelemente
{
    /// <summary>
    /// Turns the app's show flags into WPF visibility: true and eVisibility.Visible show,
    /// false collapses, eVisibility keeps Collapsed and Hidden apart.
    /// </summary>
    public static class VisibilityConverter
    {
        public static Visibility Convert(bool sichtbar)
        {
            return sichtbar ? Visibility.Visible : Visibility.Collapsed;
        }

        public static Visibility Convert(eVisibility sichtbarkeit)
        {
            switch (sichtbarkeit)
            {
                case eVisibility.Collapsed:
                    return Visibility.Collapsed;
                case eVisibility.Hidden:
                    return Visibility.Hidden;
                default:
                    return Visibility.Visible;
            }
        }
    }
}
