/*
 * Lets the user type a numeric value for one surface summary item. On load it titles itself from
 * the item's shape type and number, seeds TypedValue from the item's displayed value and binds the
 * text box to it through a validator. Confirming by button or Return writes TypedValue back to the
 * item's PairedShapeValue, while Escape or the other button close without writing. SummaryItem
 * must be set before the window loads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

using GarbeVia.BusinessLayer.Calculables;

namespace GarbeVia.PresentationLayer.Windows
{
    /// <summary>
    /// Interaction logic for ShapeValueWindow.xaml
    /// </summary>
    public partial class ShapeValueWindow : Window
    {
        public ShapeValueWindow()
        {
            InitializeComponent();
        }

        public GarbeVia.PresentationLayer.Components.WizardPages.Related.SurfaceSummaryItem SummaryItem { get; set; }

        /// <summary>
        /// Registered as attached with a default of 0. The text box binds to it through the
        /// instance wrapper below.
        /// </summary>
        public static DependencyProperty TypedValueProperty = DependencyProperty.RegisterAttached("TypedValue", typeof(double), typeof(ShapeValueWindow), new PropertyMetadata(default(double)));

        public double TypedValue
        {
            get
            {
                return (double)GetValue(TypedValueProperty);
            }
            set
            {
                SetValue(TypedValueProperty, value);
            }
        }

        

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Each shape-type check is independent, so if none matches, the title suffix stays
            // empty.
            var type = SummaryItem.ShapeType;
            string window_title = string.Empty;
            if (type == typeof(IAreaCalculable)) window_title = FindResource("AreaText").ToString();
            if (type == typeof(IGutterCalculable)) window_title = FindResource("GutterText").ToString();
            if (type == typeof(IRidgeCalculable)) window_title = FindResource("RidgeText").ToString();
            if (type == typeof(IGableCalculable)) window_title = FindResource("GableText").ToString();
            if (type == typeof(IEdgeCalculable)) window_title = FindResource("EdgeText").ToString();
            if (type == typeof(IValleyCalculable)) window_title = FindResource("ValleyText").ToString();
            if (type == typeof(IBoardCalculable)) window_title = FindResource("BoardText").ToString();
            tblText.Text = string.Format("{0} {1} - {2}", FindResource("ShapeValueWindowShapeNumber"), SummaryItem.ShapeNumber, window_title);
            TypedValue = System.Convert.ToDouble(SummaryItem.tblPairedShapeValue.Text);
            

            // Two-way binding with a per-keystroke trigger pushes each valid edit straight into
            // TypedValue. When the validator rejects the text, TypedValue keeps its last accepted
            // value, and that is the value confirming saves.
            Binding TypedValueBinding = new Binding("TypedValue") { Source = this, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            GarbeVia.PresentationLayer.Validators.ShapeValueValidator shapevalidator = new GarbeVia.PresentationLayer.Validators.ShapeValueValidator();
            TypedValueBinding.ValidationRules.Add(shapevalidator);
            tbValue.SetBinding(TextBox.TextProperty, TypedValueBinding);
            tbValue.Focus();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            SummaryItem.PairedShapeValue = TypedValue;
            this.Close();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                this.Close();

            if (e.Key == Key.Return)
            {
                SummaryItem.PairedShapeValue = TypedValue;
                this.Close();
            }
        }
    }
}
