using System.Windows;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components.HomeScreenPages
{
    /// <summary>
    /// Interaction logic for ManageData.xaml
    /// </summary>
    public partial class ManageData : UserControl
    {
        /// <summary>
        /// Page shown in the home screen content area while the Data management item is hovered.
        /// </summary>
        public ManageData()
        {
            InitializeComponent();
        }
    }
}
