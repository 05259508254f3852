using System.Windows;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components.HomeScreenPages
{
    /// <summary>
    /// Interaction logic for OpenFile.xaml
    /// </summary>
    public partial class OpenFile : UserControl
    {
        /// <summary>
        /// Page shown in the home screen content area while the Open item is hovered.
        /// </summary>
        public OpenFile()
        {
            InitializeComponent();
        }
    }
}
