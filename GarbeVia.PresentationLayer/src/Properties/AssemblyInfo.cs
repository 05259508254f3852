using System.Windows;

// ImagedButton overrides its default style key, so WPF looks for its style in this assembly's
// Themes/Generic.xaml.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
