/*
 * A help feedback panel. Built with vorschlag true, it becomes a suggestion form: the question and
 * radio controls collapse, the input grows to 300 and the labels change. Its button only runs
 * whatever CloseCommand the host assigned.
 */
using Finanzplaner;
using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Interaction logic for HelpResultView.xaml
    /// </summary>
    internal sealed partial class HelpResultView : UserControl
    {
        public HelpResultView(bool vorschlag=false)
        {
            InitializeComponent();
            if (vorschlag)
            {
                this.frage.Visibility = Visibility.Collapsed;
                this.radios.Visibility = Visibility.Collapsed;
                this.vorschlag_input.Height = 300;
                this.vorschlag_text.Text = @"Vorschlag";
                this.titel_text.Text = @"Wenn Sie einen Vorschlag für den fehlenden Hilfetext haben, können Sie das nachfolgende Formular nutzen um uns Ihren Vorschalg mitzuteilen.";
            }
        }

        public System.Windows.Input.ICommand CloseCommand { get; set; }

        private void fpButton_Click(object sender, RoutedEventArgs e)
        {
            // The null check lets the view be used without a host-supplied command; the click then
            // does nothing.
            if(CloseCommand!=null)CloseCommand.Execute(null);
        }
    }
}
