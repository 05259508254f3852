using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GarbeVia.PresentationLayer.Windows
{
    /// <summary>
    /// Interaction logic for WaitWindow.xaml
    /// </summary>
    public partial class WaitWindow : Window
    {
        #region Constructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public WaitWindow()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a values indicating whether this window is displayed or not
        /// </summary>
        public bool IsDisplayed { get; set; }

        #endregion

        #region Methods        
      
        /// <summary>
        /// Event handler for Loaded event
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event informaiton</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The pack URI resolves to a resource compiled into the application assembly. A
            // missing resource makes the conversion throw when the window loads.
            this.img.Source = new ImageSourceConverter().ConvertFrom("pack://application:,,,/Resources/preloader.gif") as ImageSource;
        }
        #endregion
    }
}
