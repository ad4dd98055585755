using System.Windows.Controls;
using Steuerelemente;

namespace Finanzplaner.WPF.Common
{
    internal sealed partial class ReleaseNotesView : UserControl
    {
        public ReleaseNotesView()
        {
            InitializeComponent();
            ReleaseNotesViewModel vm = this.DataContext as ReleaseNotesViewModel;
            vm.Box = rtb;
            // The document is built only once Box is set: show the newest version.
            if (vm.ReleaseNotes.Count > 0)
                vm.SelectedReleaseNote = vm.ReleaseNotes[0];
        }
    }
}
