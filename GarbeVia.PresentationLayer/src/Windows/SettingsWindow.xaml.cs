/*
 * Hosts a settings control and, once the window has loaded, stores the window itself in that
 * control's Tag.
 */
using System.Windows;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Windows
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow : Window
    {
        public SettingsWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            SettingsControl.Tag = this;
        }
    }
}
