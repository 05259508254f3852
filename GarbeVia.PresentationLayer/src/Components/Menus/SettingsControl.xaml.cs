/*
 * A WPF settings panel that shows a column of menu items and, when one is clicked, swaps that
 * item's settings view into a content grid between two optional storyboard animations. When
 * loaded, it creates one view per menu item, and every view shares the same Settings and Order
 * instances. It also subscribes each item to the mouse-up handler, selects the preferences item
 * first and makes some items visible according to flags on the current user. Cancel calls
 * Settings.CancelChanges and closes the window held in Tag; accept saves both objects, closes that
 * window and may offer to restart the application.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.PresentationLayer.Windows;

namespace GarbeVia.PresentationLayer.Components.Menus
{
    /// <summary>
    /// Interaction logic for SettingsControl.xaml
    /// </summary>
    public partial class SettingsControl : UserControl
    {
        /// <summary>
        /// Null until the property is read or assigned; the getter then fills it lazily, so assign
        /// it before Loaded if the views must edit a particular instance.
        /// </summary>
        private Settings settings;
        private Order order;

        public SettingsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the settings buttons.
        /// </summary>
        /// <value>The settings buttons.</value>
        public List<MenuItem> SettingsButtons
        {
            get
            {
                // Builds a new list on every read, so changing the returned list does not change
                // the panel; children that are not MenuItem are skipped here.
                List<MenuItem> result = new List<MenuItem>();

                foreach (var item in stpMenuItemContainer.Children)
                {
                    if (item is MenuItem)
                        result.Add((MenuItem)item);
                }

                return result;
            }
            set
            {
                // Replaces all existing children, and the loops in Loaded and the mouse-up handler
                // cast every child to MenuItem, so the container must hold only MenuItem elements.
                stpMenuItemContainer.Children.Clear();

                foreach (var item in value)
                {
                    stpMenuItemContainer.Children.Add(item);
                }
            }
        }

        public Settings Settings
        {
            get
            {
                // With nothing assigned, the first read stores and keeps returning the object from
                // GetDefaultSettings.
                if (settings == null)
                    settings = Settings.GetDefaultSettings();

                return settings;
            }
            set
            {
                settings = value;
            }
        }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>The order.</value>
        public Order Order
        {
            get
            {
                if (order == null)
                    order = Settings.GetDefaultOrder();

                return order;
            }
            set
            {
                order = value;
            }
        }

        public int CurrentViewIndex { get; set; }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            //Set references to the temporary settings
            miPreferences.SettingsView = new SettingsViewPreferences { TemporarySettingsReference = Settings, TemporaryOrderReference = Order };
            // Each view receives the same two references, so an edit made in any view lands on the
            // objects that accept saves and cancel discards.
            miDistributor.SettingsView = new SettingsViewDistributor { TemporarySettingsReference = Settings, TemporaryOrderReference = Order };
            miLocalization.SettingsView = new SettingsViewLocalizations { TemporarySettingsReference = Settings, TemporaryOrderReference = Order };
            miPricelistImport.SettingsView = new SettingsViewPricelistImport { TemporarySettingsReference = Settings, TemporaryOrderReference = Order };
            miUserManagement.SettingsView = new SettingsViewUserAdministration { TemporarySettingsReference = Settings, TemporaryOrderReference = Order };
            miProjectants.SettingsView = new SettingsViewProjectants { TemporarySettingsReference = Settings, TemporaryOrderReference = Order };
            miCompanies.SettingsView = new SettingsViewCompanies { TemporarySettingsReference = Settings, TemporaryOrderReference = Order };
            miImages.SettingsView = new SettingsViewImageManagement { TemporarySettingsReference = Settings, TemporaryOrderReference = Order };
            miUsers.SettingsView = new SettingsViewUsers { TemporarySettingsReference = Settings, TemporaryOrderReference = Order };


            foreach (MenuItem item in stpMenuItemContainer.Children)
            {
                item.MouseUp += MenuItem_MouseUp;
            }

            // Simulates a click with null event data to show the preferences view first; the
            // handler only reads sender, so the null is never touched.
            MenuItem_MouseUp(miPreferences, null);

            // Visibility is only ever set to Visible in this method; with a null user or an unset
            // flag, the item keeps whatever visibility the markup gives it.
            if (AppContext.Current.User != null && AppContext.Current.User.IsBetaUser)
            {
                miPricelistImport.Visibility = Visibility.Visible;
            }

            if (AppContext.Current.User != null && AppContext.Current.User.IsCompanyAdmin)
            {
                miUserManagement.Visibility = Visibility.Visible;
            }

            if (AppContext.Current.User != null && AppContext.Current.User.IsBetaUser)
            {
                miProjectants.Visibility = Visibility.Visible;
            }

            if (AppContext.Current.User != null && AppContext.Current.User.IsBetaUser)
            {
                miCompanies.Visibility = Visibility.Visible;
            }

            if (AppContext.Current.User != null && AppContext.Current.User.IsBetaUser)
            {
                miImages.Visibility = Visibility.Visible;
            }

            if (AppContext.Current.User != null && AppContext.Current.User.IsBetaUser)
            {
                miUsers.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Handles the MouseUp event of the MenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
        private void MenuItem_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Clicking the item that is already selected returns early, so its view is not
            // removed, re-added or animated again.
            if (((MenuItem)sender).IsSelected)
                return;

            foreach (MenuItem item in stpMenuItemContainer.Children)
            {
                item.IsSelected = false;
            }

            ((MenuItem)sender).IsSelected = true;

            // TryFindResource yields null when the key is missing, so both animations are
            // optional; Begin starts the fade and returns at once, without waiting before the
            // content is replaced.
            Storyboard animSB = (Storyboard)TryFindResource("ContentAnimatorFade");

            if (animSB != null)
                animSB.Begin();

            grdContent.Children.Clear();
            // SettingsView must be a UIElement or this cast throws; the same view instance is
            // shown again on later visits, so its state carries over between switches.
            grdContent.Children.Add((UIElement)((MenuItem)sender).SettingsView);

            animSB = (Storyboard)TryFindResource("ContentAnimatorShow");

            if (animSB != null)
                animSB.Begin();
        }

        /// <summary>
        /// Handles the Click event of the btnStorno control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnStorno_Click(object sender, RoutedEventArgs e)
        {
            // Tag must hold the SettingsWindow that hosts this control, otherwise this cast fails
            // and the window stays open.
            Settings.CancelChanges();
            ((SettingsWindow)Tag).Close();
        }

        /// <summary>
        /// Handles the Click event of the btnAccept control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnAccept_Click(object sender, RoutedEventArgs e)
        {
            // Compares culture names before anything is saved; for example, "en-US" in
            // DefaultSettings against "de-DE" in the edited settings sets appRestart to true.
            bool appRestart = Settings.DefaultSettings.DefaultInterfaceCulture.Name != Settings.DefaultInterfaceCulture.Name;

            //Save Settings
            Settings.Save(Settings);

            //Save Order
            Settings.Save(Order);

            ((SettingsWindow)Tag).Close();

            if (appRestart)
            {
                // The prompt text and caption are built from localized literals looked up by key
                // through GetLiteral.
                if (MessageBox.Show(string.Format("{0}\n\n{1}", "InterfaceCultureChangePromptMessage".GetLiteral(), "InterfaceCultureChangePrompt".GetLiteral()), "InterfaceCultureChangePromptHeader".GetLiteral(), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // Starts a new process from the application's resource assembly and then shuts
                    // this one down, so the changed interface culture is used from a fresh start;
                    // answering No keeps the current process running in the old culture.
                    System.Diagnostics.Process.Start(Application.ResourceAssembly.Location);
                    Application.Current.Shutdown();
                }
            }
        }
    }
}
