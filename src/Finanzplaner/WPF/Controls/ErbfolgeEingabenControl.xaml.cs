using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Eigenschaften einer Person im Stammbaum der Erbfolge; DataContext ist die StammbaumPerson.
    /// </summary>
    internal sealed partial class ErbfolgeEingabenControl : UserControl
    {
        public ErbfolgeEingabenControl()
        {
            this.InitializeComponent();
        }
    }
}
