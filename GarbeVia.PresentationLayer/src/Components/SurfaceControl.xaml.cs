using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;
using GarbeVia.PresentationLayer.Windows;

namespace GarbeVia.PresentationLayer.Components
{
    /// <summary>
    /// Lists shapes and adds, edits and removes them through ShapeWindow. On the wizard page it
    /// lists the order's surfaces; inside a ShapeWindow it lists the subtractable shapes (openings)
    /// of that window's shape.
    /// </summary>
    public partial class SurfaceControl : UserControl
    {
        private Order order;
        private ShapeBase parentShape;

        public SurfaceControl()
        {
            InitializeComponent();
        }

        public Order Order
        {
            get { return order; }
            set
            {
                order = value;
                positiveSurfacesControl.ItemsSource = order.Shapes;
            }
        }

        public ShapeBase ParentShape
        {
            get { return parentShape; }
            set
            {
                parentShape = value;
                positiveSurfacesControl.ItemsSource = parentShape.SubtractableShapes;
            }
        }

        /// <summary>
        /// The ShapeWindow this control lies in; null on the wizard page. Shapes added here are
        /// then subtractable shapes of that window's shape.
        /// </summary>
        public ShapeWindow WindowPointer { get; set; }

        /// <summary>
        /// The next free number: one more than the highest number in the list, 1 for an empty list.
        /// </summary>
        public static int GenerateShapeNumber(IEnumerable<CalculableBase> shapes)
        {
            return shapes.Select(shape => shape.ShapeNumber).DefaultIfEmpty(0).Max() + 1;
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            var list = positiveSurfacesControl.ItemsSource as List<ShapeBase>;
            if (list == null) return;

            var window = new ShapeWindow { Control = this, Subtractable = WindowPointer != null, Owner = Window.GetWindow(this) };
            window.ShowDialog();
            if (!window.Save) return;

            // Same steps as the window's "Save and new", for the shape still open at closing.
            window.Shape.ShapeNumber = GenerateShapeNumber(list);
            if (WindowPointer != null && !WindowPointer.Edit)
                WindowPointer.Shape.SubtractableShapes.Add(window.Shape);
            list.Add(window.Shape);
            positiveSurfacesControl.Items.Refresh();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            var shape = positiveSurfacesControl.SelectedItem as ShapeBase;
            if (shape == null) return;

            // Edit before Shape: the window then locks its type buttons and shows this shape,
            // whose values it edits in place.
            new ShapeWindow { Edit = true, Shape = shape, Control = this, Subtractable = WindowPointer != null, Owner = Window.GetWindow(this) }.ShowDialog();
            positiveSurfacesControl.Items.Refresh();
        }

        private void btnRemove_Click(object sender, RoutedEventArgs e)
        {
            var list = positiveSurfacesControl.ItemsSource as List<ShapeBase>;
            var shape = positiveSurfacesControl.SelectedItem as ShapeBase;
            if (list == null || shape == null) return;

            if (WindowPointer != null && !WindowPointer.Edit)
                WindowPointer.Shape.SubtractableShapes.Remove(shape);
            list.Remove(shape);
            positiveSurfacesControl.Items.Refresh();
        }
    }
}
