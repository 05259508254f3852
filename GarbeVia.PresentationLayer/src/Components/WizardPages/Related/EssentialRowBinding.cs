using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using GarbeVia.BusinessLayer;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Services;
using GarbeVia.PresentationLayer.Validators;

namespace GarbeVia.PresentationLayer.Components.WizardPages.Related
{
    /// <summary>
    /// Shared work of the essential rows: ties a row's controls to one product of the order's price
    /// list. The include box edits Product.DoesWant and the value box Product.UnitCount.
    /// </summary>
    internal static class EssentialRowBinding
    {
        /// <summary>
        /// A product the price list does not hold cannot be ordered, so its row is collapsed.
        /// value and unit may be null for rows that show no quantity.
        /// </summary>
        internal static void Bind(UserControl row, Product product, Order order, ToggleButton include, TextBlock name, TextBox value, TextBlock unit)
        {
            if (product == null || order == null)
            {
                row.Visibility = Visibility.Collapsed;
                return;
            }
            row.Visibility = Visibility.Visible;

            // Falls back to any localization, so a name is always shown.
            ProductLocalization localization = ServicesRepository.Current.GetService<IProductService>().GetProductLocalization(product, order.InterfaceCulture);
            name.Text = localization.ProductName;
            if (unit != null) unit.Text = localization.ProductUnit;

            include.SetBinding(ToggleButton.IsCheckedProperty, new Binding("DoesWant") { Source = product, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

            if (value != null)
            {
                // Text the validator rejects stays in Validation errors, which the wizard checks
                // before it leaves the page.
                Binding valueBinding = new Binding("UnitCount") { Source = product, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
                valueBinding.ValidationRules.Add(new ProductUnitCountValidator());
                value.SetBinding(TextBox.TextProperty, valueBinding);
            }
        }

        /// <summary>
        /// The product raises no change notifications, so choices the pages make in code (for
        /// example when a panel is enabled) are read again from the product here.
        /// </summary>
        internal static void Refresh(ToggleButton include, TextBox value)
        {
            BindingExpression includeExpression = include.GetBindingExpression(ToggleButton.IsCheckedProperty);
            if (includeExpression != null) includeExpression.UpdateTarget();

            if (value != null && !Validation.GetHasError(value))
            {
                BindingExpression valueExpression = value.GetBindingExpression(TextBox.TextProperty);
                if (valueExpression != null) valueExpression.UpdateTarget();
            }
        }

        /// <summary>
        /// Radio rows standing in one panel form one choice, whatever their row type.
        /// </summary>
        internal static void GroupByParent(UserControl row, RadioButton include)
        {
            DependencyObject parent = System.Windows.Media.VisualTreeHelper.GetParent(row);
            include.GroupName = parent == null ? string.Empty : "EssentialRadioRows" + parent.GetHashCode();
        }
    }
}
