/*
 * A wizard page that lets the user choose between a dry and a wet ridge and pick comb accessories
 * for the order. PagePreparation binds the dry radio button to Order.DryRidge. Checking or
 * unchecking dry enables or disables the comb panel, and that change in turn selects a default
 * comb or clears every comb row. EssentialRows exposes the accessory rows of both panels to the
 * wizard. Order must be assigned before PagePreparation runs, because the binding and the DryRidge
 * check both read it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using GarbeVia.BusinessLayer;
using GarbeVia.PresentationLayer.Components.WizardPages.Related;
using GarbeVia.PresentationLayer.Windows;

using ESS = GarbeVia.BusinessLayer.Settings;

namespace GarbeVia.PresentationLayer.Components.WizardPages.WizardBase
{
    /// <summary>
    /// Interaction logic for AccessoriesSelection.xaml
    /// </summary>
    public partial class AccessoriesSelection : UserControl, IWizardPage
    {

        #region Attributes


        /// <summary>
        /// Shared with the wizard through the Order property and used as the binding source and as
        /// the target of the comb selections.
        /// </summary>
        private Order _order;

        #endregion

        #region Properties

        #region Public Properties

        #region Order

        /// <summary>
        /// The order.
        /// </summary>
        public Order Order
        {
            get { return this._order; }
            set { this._order = value; }
        }

        #endregion

        /// <summary>
        /// Always true, so this page never blocks forward navigation; IsFilledProperly likewise
        /// always accepts.
        /// </summary>
        public bool CanContinue
        {
            get { return true; }
        }

        public bool CanReturn
        {
            get { return true; }
        }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// The default Constructor.
        /// </summary>
        public AccessoriesSelection()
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

      
        #region User Interaction

        public void PagePreparation()
        {

            // IsChecked binds two-way by default, and the PropertyChanged trigger writes each
            // change of the dry button straight into Order.DryRidge.
            Binding bindingAccessDry = new Binding("DryRidge") { Source = Order, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
            this.rbDry.SetBinding(RadioButton.IsCheckedProperty, bindingAccessDry);

            // When DryRidge is false the binding only leaves dry unchecked, so wet is checked
            // explicitly so that the page does not show neither option selected.
            if (!Order.DryRidge)
                this.rbWet.IsChecked = true;

        }

        /// <summary>
        /// Builds a new list on each read, taking the basic comb panel's rows first and then the
        /// advanced panel's, and skipping any child that is not an IEssentialRow.
        /// </summary>
        public List<IEssentialRow> EssentialRows
        {
            get
            {
                List<IEssentialRow> rows = new List<IEssentialRow>();

                foreach (var comb in this.stpCombs.Children)
                    if (comb is IEssentialRow) rows.Add((IEssentialRow)comb);

                foreach (var comb in this.stpCombsAdvanced.Children)
                    if (comb is IEssentialRow) rows.Add((IEssentialRow)comb);

                return rows;
            }
        }
        #endregion


        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.rbWet.Focus();
        }

        /// <summary>
        /// Enabling the panel raises stpCombs_IsEnabledChanged, which picks a default comb.
        /// </summary>
        private void rbDry_Checked(object sender, RoutedEventArgs e)
        {
            this.stpCombs.IsEnabled = true;
        }

        private void rbDry_Unchecked(object sender, RoutedEventArgs e)
        {
            this.stpCombs.IsEnabled = false;
        }

       

        /// <summary>
        /// Runs each time the comb panel is enabled or disabled, for example when the dry or wet
        /// choice changes.
        /// </summary>
        private void stpCombs_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Wizard parentWizard = UIHelper.TryFindParent<Wizard>(this);
            if (parentWizard == null) return;
            // Stops here while the wizard is still loading an order read from a file, so the comb
            // choices stored in that file are not replaced.
            if (parentWizard.IsLoaded == false && parentWizard.IsOrderLoadedFromFile == true) return;
            try
            {
                if ((bool)e.NewValue)
                {
                    // The candidates are checked in this order, and only the first one the default
                    // order wants is applied. If the defaults want 3.13 and 3.18, only 3.13 is
                    // set, and the method returns even when the current order has no 3.13 entry.
                    // When the defaults want none of them, 3.19 is chosen.
                    string[] validComb = { "3.12", "3.13", "3.14", "3.18", "3.19" };
                    foreach (var vc in validComb)
                    {
                        if (Settings.DefaultOrder.GetProductReferenceByCatalogNumber(vc) != null && Settings.DefaultOrder.GetProductReferenceByCatalogNumber(vc).DoesWant == true)
                        {
                            var oProd = this.Order.GetProductReferenceByCatalogNumber(vc);
                            if (oProd != null) oProd.DoesWant = true;
                            return;
                        }
                    }
                    this.Order.SetDoesWantForProductByCatalogNumber("3.19", true);
                }
                else
                {
                    // Each child is cast to EssentialSimpleRadioRow, and its include option is
                    // cleared. The empty catch below swallows any exception from either branch, so
                    // this handler never throws.
                    foreach (var c in this.stpCombs.Children)
                    {
                        ((EssentialSimpleRadioRow)c).rbIncludeInOrder.IsChecked = false;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
