using System.Windows;
using Finanzplaner;

namespace Steuerelemente
{
    /// <summary>
    /// fpSwitch of the calculator window's tool bar (display on/off). As a family-status switch
    /// (the retirement display's input panel) it also carries the case's family status, so its
    /// owner can tell one person from a couple.
    /// </summary>
    public class fpImageSwitch : fpSwitch
    {
        public static readonly DependencyProperty ValueFamilienstandProperty = DependencyProperty.Register(nameof(ValueFamilienstand), typeof(eFamilienstand), typeof(fpImageSwitch), new FrameworkPropertyMetadata(eFamilienstand.keineAngabe, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public eFamilienstand ValueFamilienstand
        {
            get => (eFamilienstand)GetValue(ValueFamilienstandProperty);
            set => SetValue(ValueFamilienstandProperty, value);
        }
    }
}
