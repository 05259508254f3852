/*
 * Extends the standard WPF Button with three dependency properties: an image, the orientation used
 * to lay out the content, and the image's maximum height. Default styling is pointed at a style
 * keyed by this type, so a template can display them.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace GarbeVia.PresentationLayer.Components
{
    public class ImagedButton : System.Windows.Controls.Button
    {
        /// <summary>
        /// Registered with RegisterAttached but read and written through the ordinary CLR wrappers
        /// below; ImageSource stays null until an image is assigned.
        /// </summary>
        public static DependencyProperty ImageSourceProperty = DependencyProperty.RegisterAttached("ImageSource", typeof(ImageSource), typeof(ImagedButton), new FrameworkPropertyMetadata(null));
        /// <summary>
        /// default(Orientation) is Horizontal, the enum's zero value.
        /// </summary>
        public static DependencyProperty OrientationProperty = DependencyProperty.RegisterAttached("Orientation", typeof(Orientation), typeof(ImagedButton), new FrameworkPropertyMetadata(default(Orientation)));
        /// <summary>
        /// An ImageMaxHeight that was never set reads as 48.0.
        /// </summary>
        public static DependencyProperty ImageMaxHeightProperty = DependencyProperty.RegisterAttached("ImageMaxHeight", typeof(double), typeof(ImagedButton), new FrameworkPropertyMetadata(48.0));
        
        static ImagedButton()
        {          
            // Without this override WPF would apply Button's own default style; the image
            // properties only show up if the style keyed by ImagedButton binds them.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ImagedButton), new FrameworkPropertyMetadata(typeof(ImagedButton)));            
        }

        /// <summary>
        /// Gets or sets an image source for this ImagedButton control.
        /// </summary>
        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }
        /// <summary>
        /// Gets or sets an orientation to render contents at ImagedButton control boundaries.
        /// </summary>
        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }
        /// <summary>
        /// Gets or sets a maximum image height.
        /// </summary>
        public double ImageMaxHeight
        {
            get { return (double)GetValue(ImageMaxHeightProperty); }
            set { SetValue(ImageMaxHeightProperty, value); }
        }
    }
}
