// Test-only stand-in (see PresentationFramework.csproj): WPF's ThemeInfoAttribute, which tells WPF
// where an assembly keeps its theme and generic (Themes/Generic.xaml) resource dictionaries. Under
// Mono no theme is looked up; it only lets the program's assembly attribute load.
namespace System.Windows
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ThemeInfoAttribute : Attribute
    {
        public ThemeInfoAttribute(ResourceDictionaryLocation themeDictionaryLocation, ResourceDictionaryLocation genericDictionaryLocation)
        {
            ThemeDictionaryLocation = themeDictionaryLocation;
            GenericDictionaryLocation = genericDictionaryLocation;
        }

        public ResourceDictionaryLocation ThemeDictionaryLocation { get; }

        public ResourceDictionaryLocation GenericDictionaryLocation { get; }
    }
}
