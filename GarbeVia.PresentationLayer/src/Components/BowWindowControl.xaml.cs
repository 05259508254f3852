using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;
using GarbeVia.PresentationLayer.Windows;

namespace GarbeVia.PresentationLayer.Components
{
    /// <summary>
    /// Lists the order's bow windows (dormers) and adds, edits and removes them through
    /// BowWindowWindow; the dormer counterpart of SurfaceControl.
    /// </summary>
    public partial class BowWindowControl : UserControl
    {
        private Order order;

        public BowWindowControl()
        {
            InitializeComponent();
        }

        public Order Order
        {
            get { return order; }
            set
            {
                order = value;
                positiveSurfacesControl.ItemsSource = order.BowWindows;
            }
        }

        /// <summary>
        /// Numbers the dormers the same way SurfaceControl numbers shapes.
        /// </summary>
        public static int GenerateShapeNumber(List<RoofBase> shapes)
        {
            return SurfaceControl.GenerateShapeNumber(shapes);
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            var list = positiveSurfacesControl.ItemsSource as List<RoofBase>;
            if (list == null) return;

            var window = new BowWindowWindow { Control = this, Owner = Window.GetWindow(this) };
            window.ShowDialog();
            if (!window.Save) return;

            // Same steps as the window's "Save and new", for the dormer still open at closing.
            window.Shape.ShapeNumber = GenerateShapeNumber(list);
            list.Add(window.Shape);
            positiveSurfacesControl.Items.Refresh();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            var shape = positiveSurfacesControl.SelectedItem as RoofBase;
            if (shape == null) return;

            // Edit before Shape: the window then locks its type buttons and shows this dormer,
            // whose values it edits in place.
            new BowWindowWindow { Edit = true, Shape = shape, Control = this, Owner = Window.GetWindow(this) }.ShowDialog();
            positiveSurfacesControl.Items.Refresh();
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            var list = positiveSurfacesControl.ItemsSource as List<RoofBase>;
            var shape = positiveSurfacesControl.SelectedItem as RoofBase;
            if (list == null || shape == null) return;

            list.Remove(shape);
            positiveSurfacesControl.Items.Refresh();
        }
    }
}
