using System.Windows;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components.HomeScreenPages
{
    /// <summary>
    /// Interaction logic for Manual.xaml
    /// </summary>
    public partial class Manual : UserControl
    {
        /// <summary>
        /// Page shown in the home screen content area while the Manual item is hovered.
        /// </summary>
        public Manual()
        {
            InitializeComponent();
        }
    }
}
