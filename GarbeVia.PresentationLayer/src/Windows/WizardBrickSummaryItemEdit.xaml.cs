using System.Globalization;
using System.Windows;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.PresentationLayer.Validators;

namespace GarbeVia.PresentationLayer.Windows
{
    /// <summary>
    /// Sets one item's quantity of the order by hand. Once a quantity is entered the order keeps
    /// manual quantities, so the summary page does not calculate them again.
    /// </summary>
    public partial class WizardBrickSummaryItemEdit : Window
    {
        public WizardBrickSummaryItemEdit()
        {
            InitializeComponent();
        }

        public Product Product { get; set; }

        public Order Order { get; set; }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ProductLocalization localization = ServicesRepository.Current.GetService<IProductService>().GetProductLocalization(Product, Order.InterfaceCulture);
            tblProduct.Text = string.Format("{0} - {1}", Product.CatalogNumber, localization.ProductName);
            tblUnit.Text = localization.ProductUnit;
            tbValue.Text = Product.UnitCount.ToString();
            tbValue.SelectAll();
            tbValue.Focus();
        }

        private void btnAccept_Click(object sender, RoutedEventArgs e)
        {
            // The same rule as the wizard's quantity boxes: a number of zero or more, read with the
            // current culture. Anything else keeps the window open.
            if (!new ProductUnitCountValidator().Validate(tbValue.Text, CultureInfo.CurrentCulture).IsValid)
            {
                tbValue.SelectAll();
                tbValue.Focus();
                return;
            }

            Product.UnitCount = double.Parse(tbValue.Text);
            Order.ManualUnitCounts = true;
            Close();
        }

        private void btnStorno_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
