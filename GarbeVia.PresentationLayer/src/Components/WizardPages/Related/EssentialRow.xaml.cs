using System;
using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.PresentationLayer.Components.WizardPages.Related
{
    /// <summary>
    /// One product of the order on a wizard page: whether it is ordered, and its quantity.
    /// </summary>
    public partial class EssentialRow : UserControl, IEssentialRow
    {
        private Order order;

        public EssentialRow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Catalog number of the product, given in the page's XAML.
        /// </summary>
        public string ProductCatalogNumber { get; set; }

        public Product Product { get; set; }

        /// <summary>
        /// Each assignment looks the product up again, so a price list replaced meanwhile (another
        /// display category) is picked up.
        /// </summary>
        public Order Order
        {
            get { return order; }
            set
            {
                order = value;
                Product = order == null ? null : order.GetProductReferenceByCatalogNumber(ProductCatalogNumber);
                EssentialRowBinding.Bind(this, Product, order, chbIncludeInOrder, tblProductName, tbValue, tblUnit);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            EssentialRowBinding.Refresh(chbIncludeInOrder, tbValue);
        }

        private void UserControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Deferred until the page's own IsEnabledChanged handlers have changed the products.
            Dispatcher.BeginInvoke(new Action(() => EssentialRowBinding.Refresh(chbIncludeInOrder, tbValue)));
        }
    }
}
