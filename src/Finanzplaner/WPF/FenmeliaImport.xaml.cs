/*
 * Hosts the import view and supplies the overwrite question: on load it hands
 * FrageNachAktualisierung to the view model. Each question is marshalled to the UI thread and
 * shown as a modal FpMessageBoxView that writes the answer into the boxed result.
 */
using Finanzplaner.Allgemein;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Finanzplaner.WPF
{
    internal sealed partial class FenmeliaImportView : UserControl
    {
        public FenmeliaImportView()
        {
            InitializeComponent();
            this.Loaded += delegate (object sender, RoutedEventArgs e) { model.aks_override_delegate = new FenmeliaImportViewModel.my_delegate_type(FrageNachAktualisierung); };
        }

        public bool FrageNachAktualisierung(string s, BoxedFpMessageboxResult result)
        {
            // Invoke blocks until the modal dialog has closed, so the result is filled when this
            // returns; the answer travels in the box, not in the true return.
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action<String, BoxedFpMessageboxResult>(ZeigeAktualisierungsFrage), s, result);
            return true;
        }
        public void ZeigeAktualisierungsFrage(string s, BoxedFpMessageboxResult result)
        {
            FpMessageBoxView f2 = new FpMessageBoxView(result);
            f2.Text = "Möchten Sie die Datei \"" + s + "\" aktualisieren?";
            f2.ShowDialog();
        }

        FenmeliaImportViewModel model
        {
            // Null when the DataContext is not a FenmeliaImportViewModel.
            get { return this.DataContext as FenmeliaImportViewModel; }
        }


    }
}
