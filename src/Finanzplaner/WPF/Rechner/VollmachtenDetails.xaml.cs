using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Die Themen und Dokumente der Vorsorgeverfügungen als Säulen ("Was soll geregelt werden?").
    /// </summary>
    internal sealed partial class VollmachtenDetails : UserControl
    {
        public VollmachtenDetails()
        {
            this.InitializeComponent();
        }
    }
}
