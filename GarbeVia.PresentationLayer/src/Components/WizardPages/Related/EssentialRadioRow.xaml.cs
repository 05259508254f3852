using System;
using System.Windows;
using System.Windows.Controls;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Model;

namespace GarbeVia.PresentationLayer.Components.WizardPages.Related
{
    /// <summary>
    /// One product of a choice with its quantity: the radio rows of one panel exclude each other,
    /// so choosing this product marks the others as not wanted.
    /// </summary>
    public partial class EssentialRadioRow : UserControl, IEssentialRow
    {
        private Order order;

        public EssentialRadioRow()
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
                EssentialRowBinding.Bind(this, Product, order, rbIncludeInOrder, tblProductName, tbValue, tblUnit);
            }
        }

        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);
            EssentialRowBinding.GroupByParent(this, rbIncludeInOrder);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            EssentialRowBinding.Refresh(rbIncludeInOrder, tbValue);
        }

        private void UserControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Deferred until the page's own IsEnabledChanged handlers have changed the products.
            Dispatcher.BeginInvoke(new Action(() => EssentialRowBinding.Refresh(rbIncludeInOrder, tbValue)));
        }
    }
}
