/*
 * Displays an order's snow map: the constructor builds the window's controls, then setting Order
 * loads the map into them, so Order must be assigned after construction and before showing.
 */
using System.Windows;
using GarbeVia.BusinessLayer;

namespace GarbeVia.PresentationLayer.Windows
{
    /// <summary>
    /// Shows the snow map of the order's country at full size.
    /// </summary>
    public partial class WizardMapViewer : Window
    {
        private Order order;

        public WizardMapViewer()
        {
            InitializeComponent();
        }

        public Order Order
        {
            get { return order; }
            set
            {
                order = value;
                // Each assignment of Order replaces the displayed map.
                imgSnowMap.Source = order.ImagePathResolver.SnowMapFilePath;
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
