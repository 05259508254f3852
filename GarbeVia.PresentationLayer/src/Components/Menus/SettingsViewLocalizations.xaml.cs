/*
 * Lets the user pick an interface culture and a geographic culture from the application's data
 * context, and writes each choice into a settings object supplied from outside rather than into
 * the defaults. On load, both combo boxes share one culture list and start on the cultures of
 * Settings.DefaultSettings. After that, each selection change copies the picked item into
 * TemporarySettingsReference, so that reference must be assigned before the control loads.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;
using AppContext = GarbeVia.BusinessLayer.AppContext;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.PresentationLayer.Components.Menus
{
    /// <summary>
    /// Interaction logic for SettingsViewLocalizations.xaml
    /// </summary>
    public partial class SettingsViewLocalizations : UserControl, ISettingsView
    {
        public SettingsViewLocalizations()
        {
            InitializeComponent();
        }

        private void cbxUI_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection yields null, and that null is stored as the culture.
            this.TemporarySettingsReference.DefaultInterfaceCulture =
                (sender as ComboBox).SelectedItem as LocalizationCulture;
        }

        private void cbxGeo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.TemporarySettingsReference.DefaultGeographicCulture =
                (sender as ComboBox).SelectedItem as LocalizationCulture;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            GarbeViaEntities ctx = AppContext.Current.DataContext;

            this.cbxUI.ItemsSource = ctx.LocalizationCultures;
            this.cbxGeo.ItemsSource = ctx.LocalizationCultures;

            // Setting SelectedItem here raises cbxUI_SelectionChanged, so the temporary settings
            // start out holding the default cultures. Matching is by CultureId, and First throws
            // InvalidOperationException when no culture in the list has the default's id.
            this.cbxUI.SelectedItem = ctx.LocalizationCultures.Where<LocalizationCulture>
                (item => item.CultureId == Settings.DefaultSettings.DefaultInterfaceCulture.CultureId)
                    .First();

            this.cbxGeo.SelectedItem = ctx.LocalizationCultures.Where<LocalizationCulture>
                (item => item.CultureId == Settings.DefaultSettings.DefaultGeographicCulture.CultureId)
                    .First();
        }

        Settings temporarySettingsReference;

        public Settings TemporarySettingsReference
        {
            get
            {
                return temporarySettingsReference;
            }
            set
            {
                temporarySettingsReference = value;
            }
        }

        Order temporaryOrderReference;

        public Order TemporaryOrderReference { get => temporaryOrderReference; set => temporaryOrderReference = value; }
    }
}
