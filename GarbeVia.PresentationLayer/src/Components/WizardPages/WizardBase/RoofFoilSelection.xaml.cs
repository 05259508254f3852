/*
 * Backs the roof foil wizard page, whose essential rows are the children of stpFoils. It ties the
 * deltaNb and deltaFlex rows to the include choice of the deltaFox row. Once PagePreparation has
 * hooked the deltaFox radio button, unchecking it clears DoesWant for both dependent rows and
 * disables them, and checking it enables them again. Enabling deltaNb is undone whenever the order
 * does not want the deltaFox product. Enabling the foil panel marks product 13.4 as wanted, while
 * disabling it changes nothing in the order.
 */
namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    #region

    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media.Animation;


    using GarbeVia.BusinessLayer;
    using GarbeVia.BusinessLayer.Model;

    #endregion

    /// <summary>
    /// Interaction logic for RoofFoilSelection.xaml
    /// </summary>
    public partial class RoofFoilSelection : IWizardPage
    {
        #region Fields
        private Order order;
        #endregion
        #region Constructors and Destructors
        public bool CanContinue
        {
            get
            {
                return true;
            }
        }
        public bool CanReturn
        {
            get
            {
                return true;
            }
        }
        public RoofFoilSelection()
        {
            InitializeComponent();
        }

        #endregion
        public bool IsFilledProperly()
        {
            return true;
        }

        public void PageRefresh()
        {

        }
        #region Public Properties
        public Order Order
        {
            get
            {
                return this.order;
            }
            set
            {
                this.order = value;
            }
        }

        #endregion

        #region Public Methods
        public void PagePreparation()
        {
            // The handlers are attached here rather than in the constructor, so the radio button
            // affects the order only after Order has been set and the page prepared.
            this.deltaFox.rbIncludeInOrder.Checked += this.rbIncludeInOrder_Checked;
            this.deltaFox.rbIncludeInOrder.Unchecked += this.rbIncludeInOrder_Unchecked;
        }

        private void rbIncludeInOrder_Unchecked(object sender, RoutedEventArgs e)
        {
            // Both products are marked not wanted in the order as well as disabled, so neither
            // dependent row stays selected once deltaFox is excluded.
            Order.SetDoesWantForProductByCatalogNumber(deltaNb.ProductCatalogNumber, false);
            Order.SetDoesWantForProductByCatalogNumber(deltaFlex.ProductCatalogNumber, false);
            this.deltaNb.IsEnabled = false;
            this.deltaFlex.IsEnabled = false;
        }

        private void rbIncludeInOrder_Checked(object sender, RoutedEventArgs e)
        {
            // Only the enabled state changes here; no DoesWant flag is set back to true.
            this.deltaNb.IsEnabled = true;
            this.deltaFlex.IsEnabled = true;
            
        }

        public List<IEssentialRow> EssentialRows
        {
            get
            {
                var list = new List<IEssentialRow>();
                foreach (var child in this.stpFoils.Children)
                {
                    if (child is IEssentialRow) list.Add((IEssentialRow) child);

                }
                return list;
            }
        }

        #endregion
        /// <summary>
        /// Occurs when stpFoils.IsEnabled property changes (Called from XAML)
        /// </summary>
        /// <param name="sender">StackPanel control, who send this event</param>
        /// <param name="e">Arguments</param>
        private void stpFoils_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the change to enabled writes to the order; a false value is ignored.
            if ((bool)e.NewValue)
            {           
                this.Order.SetDoesWantForProductByCatalogNumber("13.4", true);
            }
        }
        /// <summary>
        /// Occurs when deltaNb.IsEnabled property changes.
        /// </summary>
        /// <param name="sender">EssentialRow control, who send this event</param>
        /// <param name="e">Arguments</param>
        private void deltaNb_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                var product = this.Order.GetProductReferenceByCatalogNumber(this.deltaFox.ProductCatalogNumber);
                // The test DoesWant != true covers both null and false. Disabling deltaNb here
                // raises this handler again with false, which the check above ignores, so the
                // handler does not loop.
                if (product == null || product.DoesWant != true)
                {
                    this.deltaNb.IsEnabled = false;
                    this.deltaFlex.IsEnabled = false;
                }
            }
        }
    }

}
