using System.Windows;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components.HomeScreenPages
{
    /// <summary>
    /// Interaction logic for Pricelist.xaml
    /// </summary>
    public partial class Pricelist : UserControl
    {
        /// <summary>
        /// Page shown in the home screen content area while the Price list item is hovered.
        /// </summary>
        public Pricelist()
        {
            InitializeComponent();
        }
    }
}
