using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace GarbeVia.PresentationLayer.Components.Menus
{
    /// <summary>
    /// Interaction logic for menuitem.xaml
    /// </summary>
    public partial class MenuItem : UserControl
    {
        public static DependencyProperty IsSelectedProperty = DependencyProperty.RegisterAttached("IsSelected", typeof(bool), typeof(MenuItem), new FrameworkPropertyMetadata(default(bool)));
        public static DependencyProperty MenuItemTextProperty = DependencyProperty.RegisterAttached("MenuItemText", typeof(string), typeof(MenuItem), new FrameworkPropertyMetadata(null));
        public static DependencyProperty MenuItemImageUriProperty = DependencyProperty.RegisterAttached("MenuItemImageUri", typeof(Uri), typeof(MenuItem), new FrameworkPropertyMetadata(null));

        public MenuItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The XAML icon binding reads this through the UserControl ancestor.
        /// </summary>
        public System.Uri MenuItemImageUri
        {
            get { return (System.Uri)GetValue(MenuItemImageUriProperty); }
            set { SetValue(MenuItemImageUriProperty, value); }
        }
        
        private void UserControlMouseEnter(object sender, MouseEventArgs e)
        {
            // Hover highlight; UserControlMouseLeave restores the normal colour.
            grdMain.Background = Brushes.Tan;
        }

        private void UserControlMouseLeave(object sender, MouseEventArgs e)
        {
            BrushConverter bc = new BrushConverter();
            // Must match grdMain's Background in the XAML, so leaving returns the item to its
            // starting colour.
            grdMain.Background = (SolidColorBrush)bc.ConvertFromString("#FFFAF1D9");            
        }

        /// <summary>
        /// Gets or sets text value to show at the menu item.
        /// </summary>
        public string MenuItemText
        {
            get{ return (string)GetValue(MenuItemTextProperty); }
            set{ SetValue(MenuItemTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value if this menu item has been selected.
        /// </summary>
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        global::GarbeVia.BusinessLayer.ISettingsView _settingsView;
        /// <summary>
        /// Gets or sets a user interface that defines settings editor for this menu item.
        /// </summary>
        public global::GarbeVia.BusinessLayer.ISettingsView SettingsView
        {
            get { return _settingsView; }
            set { _settingsView = value; }
        }
    }
}
