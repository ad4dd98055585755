using Finanzplaner.WPF;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Steuerelemente;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Interaktionslogik für SupportView.xaml
    /// </summary>
    internal sealed partial class SupportView
    {
        public SupportView()
        {
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new SupportViewModel();
        }

        /// <summary>
        /// The host sets this to decide what closing the panel does; the view itself never closes
        /// anything.
        /// </summary>
        public ICommand CloseCommand { get; set; }

        private void fpButton_Click(object sender, RoutedEventArgs e)
        {
            // The command is optional, so with none set a click does nothing. The command always
            // receives null, so it must not need a parameter.
            if (CloseCommand is not null) CloseCommand.Execute(null);
        }
    }
}
