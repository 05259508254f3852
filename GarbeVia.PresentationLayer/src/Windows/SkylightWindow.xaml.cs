/*
 * Window that hosts a component showing an order; the Order setter passes the order on to the
 * component, and the getter lazily creates an empty one.
 */
using GarbeVia.BusinessLayer;
using GarbeVia.PresentationLayer.Components;
using System.Windows;

namespace GarbeVia.PresentationLayer.Windows
{
    public partial class SkylightWindow
    {
        public SkylightWindow()
        {
            InitializeComponent();
        }

        private Order order;
        public Order Order
        {
            get
            {
                return order ?? (order = new Order());
            }
            set
            {
                order = value;
                // An Order created lazily by the getter is not passed to the component; only
                // assigned orders are.
                component.Order = value;
            }
        }

        private void BowWindowViewerLoaded(object sender, RoutedEventArgs e)
        {
            
        }
    }
}
