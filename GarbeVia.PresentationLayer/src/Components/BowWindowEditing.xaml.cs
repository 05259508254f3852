using System.Windows.Controls;
using GarbeVia.BusinessLayer;

namespace GarbeVia.PresentationLayer.Components
{
    /// <summary>
    /// Edits the bow windows (dormers) of an order; the dormer counterpart of the SurfaceEditing
    /// page, shown in SkylightWindow.
    /// </summary>
    public partial class BowWindowEditing : UserControl
    {
        private Order order;

        public BowWindowEditing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The embedded BowWindowControl gets the same Order instance.
        /// </summary>
        public Order Order
        {
            get { return order; }
            set
            {
                order = value;
                this.Component.Order = value;
            }
        }
    }
}
