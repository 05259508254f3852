/*
 * A wizard page that shows the order's pricelist products in a data grid grouped by catalog
 * number, and opens an edit dialog when a read-only cell is double-clicked. PagePreparation must
 * run before PageRefresh or any double-click, because it builds the collection view that both of
 * them refresh. When unit counts are not manual, PageRefresh runs the calculation service over the
 * order and lists any products it failed on. A button, shown only while counts are manual, lets
 * the user switch calculations back on. The navigation checks on this page return true
 * unconditionally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Exceptions;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.PresentationLayer.Windows;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    /// <summary>
    /// Interaction logic for BrickAccessoriesSummary.xaml
    /// </summary>
    public partial class BrickAccessoriesSummary : UserControl, IWizardPage
    {
        /// <summary>
        /// View over the pricelist's product list that carries the grouping; it stays null until
        /// PagePreparation calls SetCollectionView.
        /// </summary>
        private ListCollectionView grdContentItemsSource;

        #region Constructor

        public BrickAccessoriesSummary()
        {
            InitializeComponent();            
        }

        #endregion 

        #region IWizardPage implementation

        /// <summary>
        /// Gets or Sets boolean value indicating if this page allows the user to continue
        /// </summary>
        public bool CanContinue
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Gets or Sets boolean value indicating if this page allows the user to return
        /// </summary>
        public bool CanReturn
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Tells user control that the parent is about to go next or previous
        /// </summary>
        public bool IsFilledProperly()
        {
            return true;
        }
        /// <summary>
        /// Refreshes page elements
        /// </summary>
        public void PageRefresh()
        {
            // With manual unit counts no calculation runs and only the grid view is refreshed.
            if (!Order.ManualUnitCounts)
            {
                var calculationService = ServicesRepository.Current.GetService<ICalculationService>();
                // A property cannot be passed by ref, so the order goes through a local, and the
                // finally block writes back whatever the service left in it, even after a
                // CalculationException.
                Order oOrder = Order;
                try
                {
                    calculationService.PerformCalculations(ref oOrder, false);
                }
                catch (CalculationException ex)
                {
                    StringBuilder failures = new StringBuilder();
                    failures.Append(this.GetLiteral("BrickAccessoriesCalculationErrorPrompt"));
                    failures.Append("\n");
                    // Each failed product adds one formatted line, so two failures give the prompt
                    // line followed by two catalog-number lines.
                    foreach (var failedProduct in ex.FailedProducts)
                    {
                        failures.AppendFormat(this.GetLiteral("BrickAccessoriesCalculationErrorPromptFormat"), failedProduct.CatalogNumber);
                        failures.Append("\n");
                    }

                    MessageBox.Show(failures.ToString(), this.GetLiteral("BrickAccessoriesCalculationErrorPromptHeader"), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
                finally
                {
                    Order = oOrder;
                }
            }

            // Re-reads the underlying list so recalculated values show; this needs PagePreparation
            // to have created the view first.
            this.grdContentItemsSource.Refresh();
        }

        /// <summary>
        /// Prepares page elements
        /// </summary>
        public void PagePreparation()
        {
            ((Converters.ProductToColumnValueConverter)FindResource("columnValueConverter")).Order = this.Order;
            // Sort reorders this list in place with the catalog-number comparer before the view
            // wraps it.
            List<Product> productsource = this.Order.Pricelist.Products;
            productsource.Sort(new GarbeVia.BusinessLayer.Comparers.ProductCatalogNumberComparer());
            SetCollectionView(productsource);
            this.grdContent.ItemsSource = this.grdContentItemsSource;
            RefreshCalculationButton();
        }

        private void SetCollectionView(List<Product> products)
        {
            this.grdContentItemsSource = new ListCollectionView(products);
            // Items are grouped by their CatalogNumber property, localized with the order's
            // interface culture.
            this.grdContentItemsSource.GroupDescriptions.Add(new GarbeVia.BusinessLayer.EnhancedPropertyGroupDescription("CatalogNumber") { LocalizationCulture = Order.InterfaceCulture });
            this.grdContent.ItemsSource = this.grdContentItemsSource;
        }
        #endregion

        #region Class properties
        /// <summary>
        /// Gets or Sets the current Order
        /// </summary>
        public GarbeVia.BusinessLayer.Order Order { get; set; }
        #endregion

        #region Handling datagrid

        private void grdContent_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DependencyObject source = (DependencyObject)e.OriginalSource;

            // Walks up the visual tree from the clicked element until a cell or column header is
            // found, or the tree runs out, so double-clicks on headers or empty space open
            // nothing.
            while (source != null && !(source is DataGridCell) && !(source is DataGridColumnHeader))
            {
                source = VisualTreeHelper.GetParent(source);
            }

            if (source is DataGridCell)
            {
                var cell = source as DataGridCell;
                // Only read-only cells open the dialog; other cells are left to the grid, since
                // the event is not marked handled for them.
                if (cell.IsReadOnly)
                {
                    // The product is taken from the grid's SelectedItem, and the dialog gets the
                    // same Order.
                    WizardBrickSummaryItemEdit wbf = new WizardBrickSummaryItemEdit() { Product = (GarbeVia.BusinessLayer.Model.Product)this.grdContent.SelectedItem,
                        Order = Order
                    };
                    wbf.ShowDialog();
                    // After the modal dialog closes, the view and the button are refreshed so
                    // edits and any change to ManualUnitCounts show up.
                    this.grdContentItemsSource.Refresh();
                    RefreshCalculationButton();                    
                    e.Handled = true;
                }
            } 
        }

        /// <summary>
        /// The button is visible only while the order uses manual unit counts.
        /// </summary>
        private void RefreshCalculationButton()
        {
            if (Order.ManualUnitCounts)
                btnEnableCalculations.Visibility = System.Windows.Visibility.Visible;
            else
                btnEnableCalculations.Visibility = System.Windows.Visibility.Collapsed;

        }
        #endregion

        #region Essential Rows and support
        /// <summary>
        /// Gets a list of row elements which are of type UIElement and implement the ISavable interface
        /// </summary>
        public List<IEssentialRow> EssentialRows
        {
            get
            {
                // This page has no essential rows; each call returns a new empty list.
                return new List<IEssentialRow>();
            }
        }
        #endregion

        private void btnEnableCalculations_Click(object sender, RoutedEventArgs e)
        {
            // On Yes the manual flag is cleared first so that PageRefresh actually recalculates,
            // and the button then collapses; on No nothing changes.
            if (MessageBox.Show(this.GetLiteral("BrickAccessoriesEnableCalculationPrompt"), this.GetLiteral("BrickAccessoriesEnableCalculationPromptHeader") ,MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                Order.ManualUnitCounts = false;
                PageRefresh();
                RefreshCalculationButton();
            }
        }
    }
}
