// WPF reads the controls' default styles from Themes/Generic.xaml of this assembly only when the
// assembly says so; there are no per-theme dictionaries.
using System.Windows;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
