using System;
using System.Windows.Data;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;

namespace GarbeVia.PresentationLayer.Converters
{
    /// <summary>
    /// One column of a product row on the calculation page: the name or unit of the product's
    /// localization in the order's interface culture, or its price in the order's price list and
    /// display category, per unit or for the row's quantity. The converter parameter names the
    /// column.
    /// </summary>
    public class ProductToColumnValueConverter : IValueConverter
    {
        /// <summary>
        /// Set by the page once it has its order.
        /// </summary>
        public Order Order { get; set; }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            Product product = value as Product;
            if (product == null || Order == null) return string.Empty;

            IProductService service = ServicesRepository.Current.GetService<IProductService>();
            if ((string)parameter == "ProductName") return service.GetProductLocalization(product, Order.InterfaceCulture).ProductName;
            if ((string)parameter == "ProductUnit") return service.GetProductLocalization(product, Order.InterfaceCulture).ProductUnit;

            // A product the price list gives no price for shows none.
            decimal? price = service.GetProductPrice(product, Order.Pricelist, Order.ProductDisplayCategory);
            if (price == null) return string.Empty;
            if ((string)parameter == "TotalPrice") price *= (decimal)product.UnitCount;
            return price.Value.ToString("0.00") + " " + Order.Pricelist.Currency;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
