/*
 * Code-behind for the CSV import view that lets the view model ask, through a delegate, whether a
 * file should be updated. Once the view has loaded, it hands its own question method to the view
 * model. The question is then shown as a modal message box on the UI thread.
 */
namespace Finanzplaner.WPF.Common
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
  
   

    using Finanzplaner.Data;
    using System.Windows.Threading;

    /// <summary>
    /// Interaction logic for CSVImportView.xaml
    /// </summary>
    internal partial class CSVImportView
    {
        

        public CSVImportView()
        {
            this.InitializeComponent();

            // The hookup waits for Loaded so that the DataContext, which the model property reads,
            // is already in place.
            this.Loaded += (s, e) =>
            {
                model.aks_override_delegate = FrageNachAktualisierung;
            };
        }

        public Boolean FrageNachAktualisierung(string s, BoxedFpMessageboxResult result)
        {
            // Invoke is synchronous, so the caller blocks until the modal dialog closes. The
            // method returns true no matter what was chosen in the dialog.
            this.Dispatcher.Invoke(DispatcherPriority.Normal, new Action<String, BoxedFpMessageboxResult>(ZeigeAktualisierungsFrage), s,result);
            return true;
        }


        public void ZeigeAktualisierungsFrage(string s, BoxedFpMessageboxResult result)
        {
            var r = new FpMessageBoxView(result);
            r.Text ="Möchten Sie die Datei \"" + s + "\" aktualisieren?";
            r.ShowDialog();
        }


        /// <summary>
        /// Gets the model.
        /// </summary>
        /// <value> The model. </value>
        private CSVImportViewModel model
        {
            get
            {
                return this.DataContext as CSVImportViewModel;
            }
        }

    }
}
