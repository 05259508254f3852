/*
 * A wizard page for the order's air-conditioning choices: access products and lighting rows, plus
 * a manual value entered in a text box. PagePreparation checks the access option when the order
 * already wants any of products 8.1 to 8.4. Enabling the access panel adds two foot bricks and one
 * foot grid to the order, and disabling it clears every product in that panel. Order must be set
 * before PagePreparation runs, because it is read there without a null check.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using GarbeVia.BusinessLayer;
using GarbeVia.PresentationLayer.Components.WizardPages.Related;

using ESS = GarbeVia.BusinessLayer.Settings;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    /// <summary>
    /// Interaction logic for AirCondition.xaml
    /// </summary>
    public partial class AirCondition : UserControl, IWizardPage
    {

        #region Attributes
        #region Private

        /// <summary>
        /// Exposed through Order and changed directly by the handlers when panels are enabled or
        /// disabled.
        /// </summary>
        private Order _order;

        #endregion

        #endregion

        #region Properties

        #region Public Properties
        /// <summary>
        /// Always true, and IsFilledProperly always returns true too, so this page never stops
        /// navigation.
        /// </summary>
        public bool CanContinue
        {
            get { return true; }
        }

        public bool CanReturn
        {
            get { return true; }
        }

        #region Order
        /// <summary>
        /// The Order
        /// </summary>
        public Order Order
        {
            get { return this._order; }
            set { this._order = value; }
        }

        #endregion

        #endregion

        #endregion

        #region Constructors


        /// <summary>
        /// The default Constructor.
        /// </summary>
        public AirCondition()
        {
            InitializeComponent();
        }

        #endregion

        #region IWizardPage Membres

        public bool IsFilledProperly()
        {
            return true;
        }

        public void PageRefresh()
        {
        }

        #endregion

        #region Events

        #region Public

        #region User Interaction

        public void PagePreparation()
        {
            // Uses short-circuit evaluation: the lookups stop at the first of 8.1 to 8.4 that is
            // wanted.
            this.rbAccessAllow.IsChecked = Order.GetProductReferenceByCatalogNumber("8.1").DoesWant == true ||
                Order.GetProductReferenceByCatalogNumber("8.2").DoesWant == true ||
                Order.GetProductReferenceByCatalogNumber("8.3").DoesWant == true ||
                Order.GetProductReferenceByCatalogNumber("8.4").DoesWant == true;
        }

        /// <summary>
        /// Builds a fresh list from the access panel's rows first and then the lighting panel's,
        /// and ignores other children.
        /// </summary>
        public List<IEssentialRow> EssentialRows
        {
            get
            {
                List<IEssentialRow> rows = new List<IEssentialRow>();

                foreach (var comb in this.stpAccess.Children)
                    if (comb is IEssentialRow) rows.Add((IEssentialRow)comb);

                foreach (var comb in this.stpEnlightement.Children)
                    if (comb is IEssentialRow) rows.Add((IEssentialRow)comb);

                return rows;
            }
        }

        #endregion
        #endregion

        #region Private

        /// <summary>
        /// Fires on both enabling and disabling. The branch depends on Order.AirConditionManual and
        /// not on the new IsEnabled value, so the manual text is cleared whenever manual mode is
        /// off.
        /// </summary>
        private void TextBox_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender != null && Order != null)
            {
                if (Order.AirConditionManual)
                    ((TextBox)sender).Focus();
                else
                    this.Order.AirConditionManualValue = string.Empty;
            }
        }

        #endregion

        #endregion

        private void stpAccess_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The foot rows can still be null while the XAML is being built. In that case, or when
            // the panel is disabled, the else branch runs and clears the panel's products.
            if (erFootBrick != null && erFootGrid != null && (bool)e.NewValue)
            {
                // DoesWant is set before the count, so the reference fetched on the next line is
                // the one the order now wants; the result is 2 bricks and 1 grid.
                Order.SetDoesWantForProductByCatalogNumber(erFootBrick.ProductCatalogNumber, true);
                Order.GetProductReferenceByCatalogNumber(erFootBrick.ProductCatalogNumber).UnitCount = 2;
                Order.SetDoesWantForProductByCatalogNumber(erFootGrid.ProductCatalogNumber, true);
                Order.GetProductReferenceByCatalogNumber(erFootGrid.ProductCatalogNumber).UnitCount = 1;
            }
            else
            {
                // Only rows that carry a product are changed; the other children are skipped.
                foreach (var child in this.stpAccess.Children)
                {
                    if (child is IEssentialRow)
                    {
                        if (((IEssentialRow)child).Product != null)
                        {
                            ((IEssentialRow)child).Product.DoesWant = false;
                        }
                    }
                }
            }
        }
    }
}
