using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GarbeVia.BusinessLayer;
using GarbeVia.PresentationLayer.Windows;

namespace GarbeVia.PresentationLayer.Components.WizardPages.Related
{
    /// <summary>
    /// One value of a surface summary (an area or an edge length) with the number of its shape.
    /// A click opens ShapeValueWindow, whose OK writes PairedShapeValue and through the caller's
    /// two-way binding the shape itself.
    /// </summary>
    public partial class SurfaceSummaryItem : UserControl
    {
        public static readonly DependencyProperty ShapeNumberProperty =
            DependencyProperty.Register("ShapeNumber", typeof(int), typeof(SurfaceSummaryItem), new PropertyMetadata(0));

        public static readonly DependencyProperty PairedShapeValueProperty =
            DependencyProperty.Register("PairedShapeValue", typeof(double), typeof(SurfaceSummaryItem), new PropertyMetadata(0d, OnPairedShapeValueChanged));

        private bool edgeWizard;
        private bool disabled;

        public SurfaceSummaryItem()
        {
            InitializeComponent();
            tblPairedShapeValue.Text = PairedShapeValue.ToString("0.##");
        }

        public int ShapeNumber
        {
            get { return (int)GetValue(ShapeNumberProperty); }
            set { SetValue(ShapeNumberProperty, value); }
        }

        public double PairedShapeValue
        {
            get { return (double)GetValue(PairedShapeValueProperty); }
            set { SetValue(PairedShapeValueProperty, value); }
        }

        /// <summary>
        /// The kind of value (IAreaCalculable, IGutterCalculable, ...); ShapeValueWindow takes its
        /// title from it.
        /// </summary>
        public System.Type ShapeType { get; set; }

        public bool BowWindow { get; set; }

        public bool IsSubtractable { get; set; }

        /// <summary>
        /// In the edge wizard the user gives each edge the number of the surface it belongs to, so
        /// the shape number can be typed there.
        /// </summary>
        public bool EdgeWizard
        {
            get { return edgeWizard; }
            set
            {
                edgeWizard = value;
                tbShapeNumber.IsReadOnly = !value;
            }
        }

        /// <summary>
        /// A disabled item shows its value but cannot be edited.
        /// </summary>
        public bool Disabled
        {
            get { return disabled; }
            set
            {
                disabled = value;
                IsEnabled = !value;
            }
        }

        /// <summary>
        /// The page showing the item; it is refreshed after a value was changed.
        /// </summary>
        public IWizardPage Owner { get; set; }

        /// <summary>
        /// The text is written with the current culture, which ShapeValueWindow parses it back with.
        /// </summary>
        private static void OnPairedShapeValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SurfaceSummaryItem)d).tblPairedShapeValue.Text = ((double)e.NewValue).ToString("0.##");
        }

        private void UserControl_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Clicks into the shape number box are taken by the box itself and do not reach here.
            double oldValue = PairedShapeValue;
            new ShapeValueWindow { SummaryItem = this, Owner = Window.GetWindow(this) }.ShowDialog();

            if (Owner != null && oldValue != PairedShapeValue) Owner.PageRefresh();
        }
    }
}
