using System.Windows;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components.HomeScreenPages
{
    /// <summary>
    /// Interaction logic for Helper.xaml
    /// </summary>
    public partial class Helper : UserControl
    {
        /// <summary>
        /// Page shown in the home screen content area while the Help item is hovered.
        /// </summary>
        public Helper()
        {
            InitializeComponent();
        }
    }
}
