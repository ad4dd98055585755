using System.Windows.Controls;
using Steuerelemente;

namespace Finanzplaner.WPF.Common
{
    internal sealed partial class ReleaseNotesView : UserControl
    {
        public ReleaseNotesView()
        {
            InitializeComponent();
            (this.DataContext as ReleaseNotesViewModel).Box = (fpRichTextViewer)rtb;
        }
    }
}
