using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components
{
    /// <summary>
    /// Button whose look comes from a style keyed by its own type rather than the plain Button
    /// style.
    /// </summary>
    public class ImagedButton : System.Windows.Controls.Button
    {
        public static DependencyProperty ImageSourceProperty = DependencyProperty.RegisterAttached("ImageSource", typeof(ImageSource), typeof(ImagedButton), new FrameworkPropertyMetadata(null));
        public static DependencyProperty OrientationProperty = DependencyProperty.RegisterAttached("Orientation", typeof(Orientation), typeof(ImagedButton), new FrameworkPropertyMetadata(null));
        /// <summary>
        /// The registered default image height is 48 device-independent units.
        /// </summary>
        public static DependencyProperty ImageMaxHeightProperty = DependencyProperty.RegisterAttached("ImageMaxHeight", typeof(double), typeof(ImagedButton), new FrameworkPropertyMetadata(48.0));
        
        static ImagedButton()
        {          
            // Without this override WPF would apply the Button default style and ignore the
            // ImagedButton theme style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ImagedButton), new FrameworkPropertyMetadata(typeof(ImagedButton)));            
        }

        ImageSource _imageSource;
        /// <summary>
        /// Gets or sets an image source for this ImagedButton control.
        /// </summary>
        public ImageSource ImageSource
        {
            get { return _imageSource; }
            set { _imageSource = value; }
        }
        Orientation _orientation;
        /// <summary>
        /// Gets or sets an orientation to render contents at ImagedButton control boundaries.
        /// </summary>
        public Orientation Orientation
        {
            get { return _orientation; }
            set { _orientation = value; }
        }
        double _imageMaxHeight;
        /// <summary>
        /// Gets or sets a maximum image height.
        /// </summary>
        public double ImageMaxHeight
        {
            get { return _imageMaxHeight; }
            set { _imageMaxHeight = value; }
        }
    }
}
