using System;
using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.PresentationLayer.Components.WizardPages.Related
{
    /// <summary>
    /// One product of the order whose quantity is calculated: only whether it is ordered is chosen.
    /// </summary>
    public partial class EssentialSimpleRow : UserControl, IEssentialRow
    {
        private Order order;

        public EssentialSimpleRow()
        {
            InitializeComponent();
        }

        public string ProductCatalogNumber { get; set; }

        public Product Product { get; set; }

        public Order Order
        {
            get { return order; }
            set
            {
                order = value;
                Product = order == null ? null : order.GetProductReferenceByCatalogNumber(ProductCatalogNumber);
                EssentialRowBinding.Bind(this, Product, order, chbIncludeInOrder, tblProductName, null, null);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            EssentialRowBinding.Refresh(chbIncludeInOrder, null);
        }

        private void UserControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Deferred until the page's own IsEnabledChanged handlers have changed the products.
            Dispatcher.BeginInvoke(new Action(() => EssentialRowBinding.Refresh(chbIncludeInOrder, null)));
        }
    }
}
