using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GarbeVia.BusinessLayer;
using GarbeVia.PresentationLayer.Validators;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    /// <summary>
    /// Wizard page 6: the self-adhesive foil strip (13.10), calculated from the gutter length plus
    /// the additional strip length entered here (Order.AdditionalFoilStripe), and the foil tape
    /// (13.11), counted as entered.
    /// </summary>
    public partial class AdditionalRoofFoil : UserControl, IWizardPage
    {
        Order order;

        public AdditionalRoofFoil()
        {
            InitializeComponent();
        }

        public bool CanContinue
        {
            get { return IsFilledProperly(); }
        }

        public bool CanReturn { get { return true; } }

        /// <summary>
        /// Text the validator rejects never reaches the order, so it must not pass unnoticed.
        /// </summary>
        public bool IsFilledProperly()
        {
            if (Validation.GetErrors(tbAdditionalStripe).Count > 0)
            {
                MessageBox.Show(FindResource("PageContainsErrors").ToString(), FindResource("PageContainsErrorsHeader").ToString(), MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            return true;
        }

        public void PageRefresh()
        {
        }

        public Order Order
        {
            get { return order; }
            set { order = value; }
        }

        public void PagePreparation()
        {
            Binding stripeBinding = new Binding("AdditionalFoilStripe") { Source = Order, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            stripeBinding.ValidationRules.Add(new ProductUnitCountValidator());
            tbAdditionalStripe.SetBinding(TextBox.TextProperty, stripeBinding);

            // The extra length only counts while the strip is ordered; a strip nobody chose yet
            // (null) is calculated, so it counts too.
            esrFoilStripe.chbIncludeInOrder.Checked += chbIncludeInOrder_Changed;
            esrFoilStripe.chbIncludeInOrder.Unchecked += chbIncludeInOrder_Changed;
            esrFoilStripe.chbIncludeInOrder.Indeterminate += chbIncludeInOrder_Changed;
        }

        private void chbIncludeInOrder_Changed(object sender, RoutedEventArgs e)
        {
            stpAdditionalStripe.IsEnabled = esrFoilStripe.chbIncludeInOrder.IsChecked != false;
        }

        public List<IEssentialRow> EssentialRows
        {
            get
            {
                var essentialRows = new List<IEssentialRow>();

                essentialRows.AddRange(stpFoilStripes.Children.OfType<IEssentialRow>());
                essentialRows.AddRange(stpFoilTapes.Children.OfType<IEssentialRow>());

                return essentialRows;
            }
        }
    }
}
