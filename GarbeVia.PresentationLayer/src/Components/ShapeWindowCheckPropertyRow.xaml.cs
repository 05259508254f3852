/*
 * Shows one check box row bound through DataBinding, and hides it when that binding does not
 * resolve or when the owning ShapeWindow's shape type is forbidden. The binding is applied only on
 * Loaded. After that the row finds its ShapeWindow ancestor and checks visibility again on each
 * PropertyChanged the window raises.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;
using GarbeVia.BusinessLayer;
using GarbeVia.PresentationLayer.Converters;
using GarbeVia.PresentationLayer.Windows;

namespace GarbeVia.PresentationLayer.Components
{
    /// <summary>
    /// Interaction logic for ShapeWindowCheckPropertyRow.xaml
    /// </summary>
    public partial class ShapeWindowCheckPropertyRow : UserControl
    {
        public ShapeWindowCheckPropertyRow()
        {
            InitializeComponent();
        }

        private ShapeBase shape;

        public ShapeBase Shape
        {
            get { return shape; }
            set { shape = value; }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private TypeDictionary forbiddenTypes;

        public TypeDictionary ForbiddenTypes
        {
            get { return forbiddenTypes; }
            set { forbiddenTypes = value; }
        }

        private BindingExpressionBase result;

        private Binding dataBinding;

        /// <summary>
        /// The getter creates an empty Binding on first read, so Loaded always has a binding to
        /// apply even if none was set.
        /// </summary>
        public Binding DataBinding
        {
            get
            {
                if (null == dataBinding)
                    dataBinding = new Binding();
                return dataBinding;
            }
            set
            {
                dataBinding = value;
            }
        }

        private string targetInterface;

        /// <summary>
        /// The setter also pushes the value into the converter stored under implementsConverter in
        /// the control's resources. If that key is missing, the cast gives null and setting Target
        /// throws.
        /// </summary>
        public string TargetInterface
        {
            get
            {
                return targetInterface;
            }
            set
            {
                ((ImplementsValueConverter)Resources["implementsConverter"]).Target = value;
                targetInterface = value;
            }
        }

        private void control_Loaded(object sender, RoutedEventArgs e)
        {
            result = valuebox.SetBinding(CheckBox.IsCheckedProperty, DataBinding);
            var parent = UIHelper.TryFindParent<ShapeWindow>(this);
            if (parent == null) return;
            // Each Loaded event adds another handler. The lambda reads the result field when it
            // runs, not when it was added.
            parent.PropertyChanged += (s, a) => Check(parent, result);
            Check(parent, result);
        }

        private void Check(ShapeWindow parent, BindingExpressionBase result)
        {
            // Collapsed removes the row from layout when the binding is not Active, for example
            // when its path does not resolve. Hidden, set below, keeps the row's space.
            this.Visibility = result.Status != BindingStatus.Active ?
                    Visibility.Collapsed :
                    Visibility.Visible;
            if (null != ForbiddenTypes)
                foreach (var type in ForbiddenTypes)
                    if (parent.Shape.GetType().IsAssignableFrom(type))
                        this.Visibility = Visibility.Hidden;
        }

        public static DependencyProperty TextProperty =
            DependencyProperty.RegisterAttached("Text", typeof(string), typeof(ShapeWindowCheckPropertyRow),
            new FrameworkPropertyMetadata(null));

        public static DependencyProperty ShapeProperty =
            DependencyProperty.RegisterAttached("Shape", typeof(ShapeBase), typeof(ShapeWindowCheckPropertyRow),
            new FrameworkPropertyMetadata());
    }
}
