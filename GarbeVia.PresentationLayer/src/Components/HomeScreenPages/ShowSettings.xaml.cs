using System.Windows;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components.HomeScreenPages
{
    /// <summary>
    /// Interaction logic for ShowSettings.xaml
    /// </summary>
    public partial class ShowSettings : UserControl
    {
        /// <summary>
        /// Page shown in the home screen content area while the Settings item is hovered.
        /// </summary>
        public ShowSettings()
        {
            InitializeComponent();
        }
    }
}
