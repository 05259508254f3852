using System.Windows;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components.HomeScreenPages
{
    /// <summary>
    /// Interaction logic for Default.xaml
    /// </summary>
    public partial class Default : UserControl
    {
        /// <summary>
        /// Page shown in the home screen content area when no menu item is hovered.
        /// </summary>
        public Default()
        {
            InitializeComponent();
        }
    }
}
