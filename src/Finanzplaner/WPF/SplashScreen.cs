using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Start window of the program (not WPF's SplashScreen): shows name and version centred on
    /// the screen while the main window is prepared, and closes itself after two seconds. The
    /// main window stays hidden until Closing.
    /// </summary>
    internal sealed class SplashScreen : Window
    {
        private readonly DispatcherTimer _timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };

        public SplashScreen()
        {
            WindowStyle = WindowStyle.None;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ShowInTaskbar = false;
            Topmost = true;
            Width = 420;
            Height = 200;
            Background = Brushes.White;
            BorderBrush = Brushes.Gray;
            BorderThickness = new Thickness(1);

            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            var panel = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
            panel.Children.Add(new TextBlock { Text = "Finanzplaner Software", FontSize = 24, FontWeight = FontWeights.Bold, HorizontalAlignment = HorizontalAlignment.Center });
            panel.Children.Add(new TextBlock { Text = "Version " + version.Major + "R" + version.Minor + " (N" + version.Build.ToString("0000") + ")", Margin = new Thickness(0, 10, 0, 0), HorizontalAlignment = HorizontalAlignment.Center });
            panel.Children.Add(new TextBlock { Text = "wird gestartet …", Margin = new Thickness(0, 10, 0, 0), HorizontalAlignment = HorizontalAlignment.Center });
            Content = panel;

            _timer.Tick += (s, e) =>
            {
                _timer.Stop();
                Close();
            };
            Loaded += (s, e) => _timer.Start();
        }
    }
}
