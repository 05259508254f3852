using System;
using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.PresentationLayer.Components.WizardPages.Related
{
    /// <summary>
    /// A product with its quantity that only some orders may have: the page disables the row for
    /// the others, and a disabled row marks its product as not wanted, so it is never calculated.
    /// </summary>
    public partial class EssentialSpecialRow : UserControl, IEssentialRow
    {
        private Order order;

        public EssentialSpecialRow()
        {
            InitializeComponent();
        }

        public string ProductCatalogNumber { get; set; }

        public Product Product { get; set; }

        /// <summary>
        /// The page may disable the row before the wizard hands it the order, so the rule is also
        /// applied here.
        /// </summary>
        public Order Order
        {
            get { return order; }
            set
            {
                order = value;
                Product = order == null ? null : order.GetProductReferenceByCatalogNumber(ProductCatalogNumber);
                if (Product != null && !IsEnabled) Product.DoesWant = false;
                EssentialRowBinding.Bind(this, Product, order, chbIncludeInOrder, tblProductName, tbValue, tblUnit);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            EssentialRowBinding.Refresh(chbIncludeInOrder, tbValue);
        }

        private void UserControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(bool)e.NewValue && Product != null) Product.DoesWant = false;
            // Deferred until the page's own IsEnabledChanged handlers have changed the products.
            Dispatcher.BeginInvoke(new Action(() => EssentialRowBinding.Refresh(chbIncludeInOrder, tbValue)));
        }
    }
}
