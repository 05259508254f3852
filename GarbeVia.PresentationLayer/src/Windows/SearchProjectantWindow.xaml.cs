/*
 * Lists the projectants not marked deleted in a grid, narrows the list by prefix matching as the
 * search boxes change, and writes the chosen projectant to the Order passed in before closing. A
 * projectant is chosen either with the select button or by double-clicking a data cell. Both paths
 * close the window, and both leave the Order untouched when none was set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;

namespace GarbeVia.PresentationLayer.Windows
{
    /// <summary>
    /// Interaction logic for SearchProjectantWindow.xaml
    /// </summary>
    public partial class SearchProjectantWindow : Window
    {
        public SearchProjectantWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set by the caller before showing. It may stay null, in which case picking a projectant
        /// only closes the window.
        /// </summary>
        Order order;

        public Order Order
        {
            get { return order; }
            set { order = value; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            IProjectantService projectantService = ServicesRepository.Current.GetService<IProjectantService>();

            // Deleted records are dropped on every load and every search, so the grid only shows
            // projectants whose Deleted flag is false.
            ListCollectionView collectionView = new ListCollectionView(projectantService.GetAll().Where(item => item.Deleted == false).ToList());

            dtgrdProjectants.ItemsSource = collectionView;
            // Preselecting the first row gives the select button an item to assign right away.
            if (dtgrdProjectants.Items.Count > 0)
                dtgrdProjectants.SelectedIndex = 0;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnSelectProjectant_Click(object sender, RoutedEventArgs e)
        {
            if (Order != null)
            {
                Order.Projectant = (Projectant)dtgrdProjectants.SelectedItem;
            }
            this.Close();
        }

        private void dtgrdProjectants_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DependencyObject source = (DependencyObject)e.OriginalSource;
            // Climbs the visual tree from the clicked element until it reaches a cell or a column
            // header, or runs out of parents.
            while (source != null && !(source is DataGridCell) && !(source is System.Windows.Controls.Primitives.DataGridColumnHeader))
                source = System.Windows.Media.VisualTreeHelper.GetParent(source);

            // Only a double click inside a data cell selects. A double click on a column header or
            // on empty grid area does nothing.
            if ((source) is DataGridCell)
            {
                if (Order != null)
                {
                    Order.Projectant = (Projectant)dtgrdProjectants.SelectedItem;
                }
                this.Close();
            }
        }

        private void tbSearchCompany_TextChanged(object sender, TextChangedEventArgs e)
        {
            IProjectantService projectantService = ServicesRepository.Current.GetService<IProjectantService>();

            // Re-reads the full list from the service on each text change and filters from scratch
            // rather than narrowing the previous result.
            List<Projectant> projectants = projectantService.GetAll().Where(item => item.Deleted == false).ToList();

            // A record must match the start of all seven boxes at once. All fields except ICO are
            // compared lower-cased, and phone numbers drop spaces on both sides, so typing 602 12
            // matches 602123456.
            List<Projectant> filteredProjectants = projectants.Where(projectant =>
                projectant.ICO.StartsWith(tbSearchIco.Text)
                && projectant.CompanyName.ToLower().StartsWith(tbSearchCompany.Text.ToLower())
                && projectant.Name.ToLower().StartsWith(tbSearchName.Text.ToLower())
                && projectant.City.ToLower().StartsWith(tbSearchCity.Text.ToLower())
                && projectant.Email.ToLower().StartsWith(tbSearchEmailAddress.Text.ToLower())
                && projectant.PhoneNumber.ToLower().Replace(" ",string.Empty).StartsWith(tbSearchPhone.Text.ToLower().Replace(" ", string.Empty))
                && projectant.StreetName.ToLower().StartsWith(tbSearchStreet.Text.ToLower())
                ).ToList();

            ListCollectionView collectionView = new ListCollectionView(filteredProjectants);

            dtgrdProjectants.ItemsSource = collectionView;
            if (dtgrdProjectants.Items.Count > 0)
                dtgrdProjectants.SelectedIndex = 0;
        }
    }
}
