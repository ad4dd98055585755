// Test-only stand-in (see PresentationFramework.csproj): WPF's ResourceDictionaryLocation, with
// WPF's values, which the program's assembly ThemeInfo attribute names. Under Mono nothing reads it;
// it only lets the attribute load when a test reads the assembly's attributes.
namespace System.Windows
{
    public enum ResourceDictionaryLocation
    {
        None = 0,
        SourceAssembly = 1,
        ExternalAssembly = 2
    }
}
